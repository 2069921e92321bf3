using UnityEngine;

public class testpoint : MonoBehaviour {
    public testpoint() { }

    // Use this for initialization
    void Start () {
	
	}

    void FixedUpdate()
    {
    }

    // Update is called once per frame
    void Update () {
	
	}

    /// <summary>
    /// Prints a marker to the console on any 2D collision or trigger contact.
    /// </summary>
    void OnCollisionEnter2D(Collision2D coll)
    {
        print(1453);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        print(1453);
    }
}
