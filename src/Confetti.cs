/*
 * Animates one confetti piece. It falls in a straight line from where it was placed down to local
 * y -840 at 400 units per second while spinning, then destroys itself. Its look is chosen once in
 * Start from ConfettiIndex, which the spawner sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class Confetti : MonoBehaviour {

	private Vector3 startMarker;
	private Vector3 endMarker;
	public float speed;
	private float startTime;
    private float journeyLength;
	private int RotateSpeed;
    public int ConfettiIndex;
    public Sprite[] ImgList;

    void Start() {
		// Overwrites any Inspector value, so every piece falls at 400.
		speed = 400f;
		// Spin rate in degrees per second, from -1000 to 999, so pieces turn either way.
		RotateSpeed = Random.Range(-1000, 1000);
		startTime = Time.time;
        startMarker = transform.localPosition;
        // Only y changes. A piece spawned at y 857 travels 1697 units, about 4.2 seconds at 400.
        endMarker = new Vector3(transform.localPosition.x, -840f, 0f);
		

        // Calculate the journey length.
        journeyLength = Vector3.Distance(startMarker, endMarker);

        // Index 0 keeps its sprite and gets one of five tints, since Range(1, 6) yields 1-5. Any
        // other index keeps its color and takes one of the first four ImgList sprites, so ImgList
        // needs four entries.
        if (ConfettiIndex == 0)
        {
            int LImgListNumber = Random.Range(1, 6);

            if (LImgListNumber == 1)
            {
                GetComponent<Image>().color = new Color32(240, 93, 127, 255);
            }
            else if (LImgListNumber == 2)
            {
                GetComponent<Image>().color = new Color32(240, 224, 135, 255);
            }
            else if (LImgListNumber == 3)
            {
                GetComponent<Image>().color = new Color32(47, 189, 189, 255);
            }
            else if (LImgListNumber == 4)
            {
                GetComponent<Image>().color = new Color32(242, 145, 50, 255);
            }
            else if (LImgListNumber == 5)
            {
                GetComponent<Image>().color = new Color32(184, 215, 113, 255);
            }
        }
        else
        {
            int LImgListNumber = Random.Range(1, 5);
            if (LImgListNumber == 1)
            {
                Sprite LIcon = ImgList[0];
                GetComponent<Image>().sprite = LIcon;
            }
            else if (LImgListNumber == 2)
            {
                Sprite LIcon = ImgList[1];
                GetComponent<Image>().sprite = LIcon;
            }
            else if (LImgListNumber == 3)
            {
                Sprite LIcon = ImgList[2];
                GetComponent<Image>().sprite = LIcon;
            }
            else if (LImgListNumber == 4)
            {
                Sprite LIcon = ImgList[3];
                GetComponent<Image>().sprite = LIcon;
            }
        }
    }

    void Update() {
        float distCovered = (Time.time - startTime) * speed;
        float fracJourney = distCovered / journeyLength;
        // Lerp clamps fracJourney to 1, so the piece stops at the end point and is destroyed there.
        transform.localPosition = Vector3.Lerp(startMarker, endMarker, fracJourney);
        if (fracJourney >= 1)
        {
            Destroy(gameObject);
        }

		transform.Rotate(Vector3.forward * RotateSpeed * Time.deltaTime);
    }
}
