/*
 * Spins the game's wheel, either by a mouse drag and flick or by WheelRobot. While WheelStatus is
 * true, Update follows the drag and tracks flick speed in MouseAcclX. On release with a nonzero
 * speed, the wheel starts spinning freely: it raises "Turn" and sets WheelDirection from the sign.
 * In free spin, Update rotates by MouseAcclX each frame and FixedUpdate shrinks it by a random
 * step until it reaches zero, then restores drag mode, clears the lights and raises "TurnStop".
 * WheelSlice is set by WNeedlSlice when the needle enters a slice.
 */
using System.Xml.Serialization;
using UnityEngine; 
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class WheelTurns : MonoBehaviour
{

    public delegate void EventHandler(string param, Object obj);
    public event EventHandler WheelEvent;


   
    public bool WheelStatus = true;

    /// <summary>
    /// A positive value means a left spin and turns the wheel clockwise, because WheelTurn negates
    /// it.
    /// </summary>
    public float MouseAcclX = 0;
    public bool MouseDown = false;


    public string WheelDirection = "Left";
    public string WheelSlice = string.Empty;

    public Animator LightAnim = null;

    float angleOffset;


    public bool WheelLock = false;
    // Use this for initialization
    void Start()
    {

    }






    // Update is called once per frame
    void Update()
    {
        // The collider follows WheelLock every frame, so setting the field is enough to toggle it.
        GetComponent<CircleCollider2D>().enabled = WheelLock;

        if (WheelStatus == true)
        {
            MouseAction();
        }
        else
        {
            WheelTurn();
        }
    }

    public bool Gonderen = false;

    void FixedUpdate()
    {
        if (WheelStatus == false)
        {
            

            if (WheelDirection == "Left")
            {
                if (MouseAcclX > 0)
                {
                    
                    // Slows by 0.01 to 0.05 per physics step, so a speed of 15 stops after roughly
                    // 500 steps.
                    MouseAcclX -= Random.Range(0.01f, 0.05f);
                }
                else
                {
                    // The last step can overshoot below zero, so the value is snapped to 0 before
                    // raising "TurnStop".
                    MouseAcclX = 0;
                    WheelStatus = true;

                    LightAnim.SetBool("Left", false);
                    LightAnim.SetBool("Right", false);

                    EventAction("TurnStop", gameObject);
                }
            }
            else
            {
                
                if (MouseAcclX < 0)
                {
                    MouseAcclX += Random.Range(0.01f, 0.05f);                    
                }
                else
                {
                    MouseAcclX = 0;
                    WheelStatus = true;

                    LightAnim.SetBool("Left", false);
                    LightAnim.SetBool("Right", false);

                    EventAction("TurnStop", gameObject);
                }
            }
        }
    }

    private void EventAction(string param, Object obj)
    {
        if (WheelEvent != null)
        {
            WheelEvent(param, obj);
        }
    }

    void MouseAction()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Dragging starts only when the press lands on the collider named WheelIn.
            MouseDown = MouseObjDetect();

            Vector3 diff = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;

            // Stores the angle between the wheel and the grab point so the wheel does not jump to
            // the cursor when the drag starts.
            angleOffset = (Mathf.Atan2(transform.right.y, transform.right.x) - Mathf.Atan2(diff.y, diff.x)) * Mathf.Rad2Deg;

        }

        if (Input.GetMouseButtonUp(0))
        {
            
            MouseDown = false;
            // A release after a slow drag leaves MouseAcclX at 0, so the wheel stays in drag mode
            // and no spin starts.
            if (MouseAcclX != 0)
            {
                WheelStatus = false;
                EventAction("Turn", gameObject);


                if (MouseAcclX > 0)
                {
                    WheelDirection = "Left";
                }
                else if (MouseAcclX < 0)
                {
                    WheelDirection = "Right";
                }
            }
        }


        if (MouseDown == true)
        {
            Vector3 diff = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
            float rotateDegree = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg;

            transform.eulerAngles = new Vector3(0, 0, rotateDegree + angleOffset);
            float TmpXAxis = MouseXAccleration();

            // A flick past the current value replaces it, and a flick the other way switches the
            // sign; for example 12 becomes -10 after a leftward flick of -10.
            if (TmpXAxis < 0)
            {
                
                if (MouseAcclX > TmpXAxis)
                {
                    MouseAcclX = MouseXAccleration();
                }               
            }
            else
            {
                if (MouseAcclX < TmpXAxis)
                {
                    MouseAcclX = MouseXAccleration();                    
                }

            }
        }
    }

    bool MouseObjDetect()
    {
        RaycastHit2D[] ray = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
        for (int i = 0; i < ray.Length; i++)
        {
            if (ray[i].collider != null)
            {
                if (ray[i].collider.name == ("WheelIn"))
                {
                    return true;
                }
            }
        }
        return false;
    }

    float MouseXAccleration()
    {

        float TmpMouseXAxis = Input.GetAxisRaw("Mouse X");
        float TmpMouseYAxis = Input.GetAxisRaw("Mouse Y");

        var gCc = 2;
        var gCf = 0.3f;

        // Squares the raw axis but keeps its sign, scaled by 2 / 2.3; a raw 4 gives about 13.9 and
        // a raw 2 gives about 3.5.
        TmpMouseXAxis = 1f / (gCf + gCc) * TmpMouseXAxis * (Mathf.Abs(TmpMouseXAxis) * gCc);
        TmpMouseYAxis = 1f / (gCf + gCc) * TmpMouseYAxis * (Mathf.Abs(TmpMouseYAxis) * gCc);
        TmpMouseXAxis = Mathf.Clamp(TmpMouseXAxis, -20f, 20f);
        TmpMouseYAxis = Mathf.Clamp(TmpMouseYAxis, -20f, 20f);


        if (TmpMouseXAxis == 6)
        {
            TmpMouseXAxis = Random.Range(18f, 20f);
        }
        else if (TmpMouseXAxis == -6)
        {
            TmpMouseXAxis = Random.Range(-18f, -20f);
        }

        // Values between -9 and 9 count as no flick, so a raw axis of about 3.2 or more is needed.
        if (TmpMouseXAxis > -9 && TmpMouseXAxis < 9)
        {
            
            return 0;
        }
        else
        {
            return TmpMouseXAxis;
           
        }

    }


    void WheelTurn()
    {
        if (WheelDirection == "Right")
        {
            LightAnim.SetBool("Right", true);
        }
        else
        {
            LightAnim.SetBool("Left", true);
        }

        // Degrees per frame equal -MouseAcclX * 7 * deltaTime; a speed of 15 turns the wheel 105
        // degrees per second clockwise.
        float a = Time.deltaTime * (MouseAcclX *-1);
        transform.RotateAround(transform.position, Vector3.forward, a * 7);


    }

    public void WheelRobot()
    {
        MouseDown = false;
        // The robot always spins left, with 9 to 20, the same range a player's flick gives past
        // the no-flick band.
        MouseAcclX = Random.Range(9f, 20f);

        WheelStatus = false;
        EventAction("Turn", gameObject);
        WheelDirection = "Left";
    }
}
