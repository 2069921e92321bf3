/*
 * Hides an element gradually once baslat sets basla. In light mode it dims isikobje's Light by 10
 * per second, stops the child particles below 2, and deactivates this object at 0. Otherwise it
 * fades the Image alpha by 0.5 per second and then resets it.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeOut : MonoBehaviour {

    public GameObject particlem;

    public GameObject isikobje;
    Color renk;
    Color renkyedek;
    public bool basla;
    public bool isik;
    // Use this for initialization
    void Start () {

        renk = GetComponent<Image>().color;
        renkyedek = renk;
        // Particle effect under GameEnd's gem bar, hidden when the image fade ends.
        particlem = GameObject.Find("GameEnd").transform.Find("Middle").Find("GemBar").transform.Find("Particle System").gameObject;
    }
	
	// Update is called once per frame
	void Update () {

        if (basla)
        {
            if (isik)
            {
                isikobje.GetComponent<Light>().intensity -= Time.deltaTime * 10;
                if(isikobje.GetComponent<Light>().intensity < 2)
                {
                    isikobje.transform.Find("Particle System (1)").GetComponent<ParticleSystem>().Stop();
                }

                if (isikobje.GetComponent<Light>().intensity <= 0)
                {
                    
                    gameObject.SetActive(false);
                }
            }
            else
            {
                renk.a -= Time.deltaTime / 2f;
                GetComponent<Image>().color = renk;

                // From alpha 1 this takes two seconds. The original color is restored but the
                // Image stays disabled, so any later reuse must enable it again.
                if (renk.a <= 0)
                {
                    basla = false;
                    GetComponent<Image>().enabled = false;
                    renk = renkyedek;
                    GetComponent<Image>().color = renk;
                    particlem.SetActive(false);
                    gameObject.SetActive(false);
                }
            }
        }
    }

    public void baslat()
    {
        basla = true;
        if (isik)
        {
            isikobje.transform.Find("Particle System (1)").GetComponent<ParticleSystem>().Play();
        }
    }

}
