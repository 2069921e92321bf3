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
        }
	}


    public void PlayTime()
    {
       
    }

    public void StopTime()
    {
         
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
        
    }
}
