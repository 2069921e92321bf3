/*
 * Swings the wheel's needle while the wheel spins fast and plays a sound when it is struck. Each
 * frame it reads the WheelTurns on Wheel, and while MouseAcclX is past 5.5 in the spin's direction
 * it eases its rotation toward -260 degrees for a left spin or 260 for a right spin. Each trigger
 * entry plays the "Wheel" sound.
 */
using UnityEngine;

public class WNeedl : MonoBehaviour
{
    public GameObject Wheel = null;
    public WNeedl() { }


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
        if (Wheel.GetComponent<WheelTurns>().WheelDirection == "Left")
        {
            if (Wheel.GetComponent<WheelTurns>().MouseAcclX > 5.5f)
            {
                // Slerp covers a fraction of the remaining angle each frame, so the needle slows
                // as it nears the target.
                GetComponent<Transform>().rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, -260), Time.deltaTime * 2);
            }
        }
        else
        {
            if (Wheel.GetComponent<WheelTurns>().MouseAcclX < -5.5f)
            {
                GetComponent<Transform>().rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, 260), Time.deltaTime * 2);
            }
        }
    }



        void OnCollisionEnter2D(Collision2D coll)
        {

        }

        void OnTriggerEnter2D(Collider2D other)
        {
            // Needs an object named Sound with a child named Wheel that has an AudioSource.
            GameObject.Find("Sound").transform.Find("Wheel").GetComponent<AudioSource>().Play();
        }
    }
