/*
 * Drives an avatar's Animator. While State is true, Update starts one idle cycle that plays a
 * random idle clip and re-arms after 1.5 to 2.5 seconds. The reaction methods stop that cycle and
 * play a fixed or random clip, and idle resumes only after StateTrue sets State again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Avatars : MonoBehaviour {
    public GameCode GameC;
    public GameCode C;
    public bool State=true;
	public int AvatarType=1;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(State){
			StartCoroutine(StandWait());
		}
	}

	IEnumerator StandWait(){
		// Cleared first so later frames do not start a second cycle while this one waits.
		State = false;
		// Random.Range with ints excludes 10, so TmpR is 1 to 9: 2-6 laugh, 8-9 sing, and 1 or 7
		// leave the current clip playing.
		int TmpR = Random.Range(1,10);

		if(TmpR > 1 && TmpR < 7){
			GetComponent<Animator>().Play("AvGulme");
		}else if(TmpR > 7 && TmpR < 10){
			GetComponent<Animator>().Play("AvSarki");
		}

		yield return new WaitForSeconds(Random.Range(1.5f, 2.5f));

		State = true;
	}

	public IEnumerator ResetAnim(){
		yield return new WaitForSeconds(0.1f);
		GetComponent<Animator>().StopPlayback();
	}

	public void Uyku(){
		GetComponent<Animator>().Play("AvUyku");
	}

    public void Zorlama()
    {
        StopAllCoroutines();
        GetComponent<Animator>().Play("AvZorlama");
    }

	public void TrueAnim(){
		StopAllCoroutines();
		int TmpR = Random.Range(1,10);

		if(TmpR >= 1 && TmpR <= 5){
			GetComponent<Animator>().Play("AvKahkaha");
		}else if(TmpR >= 6 && TmpR <= 10){
			GetComponent<Animator>().Play("AvSasirma");
		}
	}

	public void FalseAnim(){
		StopAllCoroutines();
		int TmpR = Random.Range(1,15);

		if(TmpR >= 1 && TmpR <= 5){
			GetComponent<Animator>().Play("AvUzgun");
		}else if(TmpR >= 6 && TmpR <= 10){
			GetComponent<Animator>().Play("AvSomurtkan");
		}else if(TmpR >= 11 && TmpR <= 15){
			GetComponent<Animator>().Play("AvSikilma");
		}
	}

	public void MoneyAnim(){
		StopAllCoroutines();
		GetComponent<Animator>().Play("AvDolar");
	}

    public void CoolAnim()
    {
        StopAllCoroutines();
        GetComponent<Animator>().Play("AvCool");
    }

    public void StateFalse()
    {
        State = false;
    }

    public void StateTrue()
    {
        State = true;
    }
}
