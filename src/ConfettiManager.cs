/*
 * While StartConfetti is true, spawns one confetti piece every frame under this object. It picks
 * either prefab with equal odds and places the piece along the top.
 */
using UnityEngine;

public class ConfettiManager : MonoBehaviour {
	public GameObject Confetti1, Confetti2;
	public bool StartConfetti;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (StartConfetti) {
            GameObject NewConfetti;
            if (Random.Range(1, 3) == 1)
            {
                NewConfetti = (GameObject)Instantiate(Confetti1, Vector3.zero, Quaternion.identity);
                // Set before the piece's Start runs, so Confetti reads it when picking a tint or
                // sprite.
                NewConfetti.GetComponent<Confetti>().ConfettiIndex = 0;
            }
            else
            {
                NewConfetti = (GameObject)Instantiate(Confetti2, Vector3.zero, Quaternion.identity);
                NewConfetti.GetComponent<Confetti>().ConfettiIndex = 1;
            }
            NewConfetti.transform.parent = transform;
            // x is an integer from -465 to 599.
            NewConfetti.transform.localPosition = new Vector3(Random.Range(-465, 600), 857, 0f);
            NewConfetti.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        }
    }
}
