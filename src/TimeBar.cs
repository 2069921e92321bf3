/*
 * Counts down TimeSecond seconds and shows the time left as the fill of this object's Image.
 * PlayTime records the start time and arms the timer. Update then sets the fill to the fraction
 * left, plays the "Time" sound each time the rounded-up second changes, and at zero stops the
 * timer and raises TimeEvent with "TimeUp". GameC must be assigned before the timer runs.
 */
using UnityEngine;  

public class TimeBar : MonoBehaviour {
    public delegate void EventHandler(string param, Object obj);
    public event EventHandler TimeEvent;
    public bool TimeStartStatus = false;
    public float Width = 0;
    public GameCode GameC = null;
    
    private Robotic c;
     
    private float StartTime = 0;
    public float Seconds = 0;
    private int SaniyeYedek = 0;
    public int TimeSecond = 10;


    // Use this for initialization
    void Start () {
        StartTime = Time.time;
    }

    // Update is called once per frame
	void Update () {
	    
        if (TimeStartStatus == true)
        {
            // With TimeSecond 10 and 3.2 s elapsed, Seconds is 6.8, the fill is 0.68 and the
            // rounded-up second is 7.
            Seconds = TimeSecond - (Time.time - StartTime);
            ResimGuncelle(Seconds / TimeSecond);
            if (Mathf.CeilToInt(Seconds) != SaniyeYedek)
            {
                SaniyeYedek = Mathf.CeilToInt(Seconds);
                GameC.Sound("Time");
            }
            if (Seconds <= 0)
            {
                // Stopping before the event fires means "TimeUp" is raised once, and a handler can
                // call PlayTime again without being cancelled.
                StopTime();
                EventAction("TimeUp", gameObject);
            }
        }
	}


    public void PlayTime()
    {
        StartTime = Time.time;
        // Seeding with TimeSecond keeps the first tick silent until the count drops below the full
        // value.
        SaniyeYedek = TimeSecond;
        TimeStartStatus = true;
    }

    public void StopTime()
    {
        TimeStartStatus = false;
    }
 
    private void EventAction(string param, Object obj)
    {
        if (TimeEvent != null)
        {
            TimeEvent(param, obj);
        }
    }

    public void ResimGuncelle(float pFloat)
    {
        GetComponent<UnityEngine.UI.Image>().fillAmount = pFloat;
    }
}
