/*
 * Runs the in-app store popup, which grants purchased rewards, logs store analytics and starts
 * rewarded video ads. The BtnComplated handlers grant rewards: the first records ad removal both
 * in ObscuredPrefs and on the scene's NAds object, and the other five add a fixed gem amount to
 * the shared SharedCls.Gem balance, add the same amount to a running "GemGain" total and save the
 * new balance. BtnItem handlers only send analytics on Android and grant nothing. BtnFailed logs
 * the failed product's localized title. Start hides the no-ads button once ad removal has been
 * stored.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Advertisements;
 
using UnityEngine.Purchasing;

using Analytics;

using Firebase.Analytics;


public class StorePop : MonoBehaviour
{
	private bool _isInitialized;
    bool Bekliyorum = false;
    bool GeriDon = false;
	public GameObject BtnNoAds;  


	Color Renk;

    /// <summary>
    /// Product identifiers kept as fields; the numbers in the gem entries match the amounts granted
    /// by BtnComplated2 to BtnComplated6.
    /// </summary>
    string QuestSKU1 = "reklam_kaldir";
    string QuestSKU2 = "gem_50";
    string QuestSKU3 = "gem_100";
    string QuestSKU4 = "gem_500";
    string QuestSKU5 = "gem_1000";
    string QuestSKU6 = "gem_2000";
    string QuestSKU7 = "android.test.purchased";

    string _label = string.Empty;
    public string BackScreen = string.Empty;

	// Use this for initialization
	void Start () {
		Debug.Log ("Store pop start eventi çalıştı");

		// BtnComplated1 writes this flag, so once ad removal has been granted the button is hidden
		// each time the popup starts.
		if (ObscuredPrefs.GetBool ("ReklamKaldir")) {
            BtnNoAds.gameObject.SetActive(false);
		} 
	}


	// Update is called once per frame
	void Update () {		
	}
 
		//Business kısmı
    public void BtnComplated1()
    {
        // The stored flag keeps ad removal across restarts, while setting RemoveAds on NAds
        // applies it to the running session.
        ObscuredPrefs.SetBool("ReklamKaldir", true);
        // Needs an active object named NAds that carries an NAds component, or this line throws
        // and the button is not hidden.
        GameObject.Find("NAds").GetComponent<NAds>().RemoveAds = true;
        BtnNoAds.gameObject.SetActive(false);
        FirebaseAnalytics.LogEvent("InApp", "Complated", "NoAds");
    }

    public void BtnComplated2()
    {
        // The in-memory balance is raised first and that value is then saved, so "Gem" holds the
        // new total; for example 120 gems plus 50 stores 170.
        SharedCls.Gem += 50;
		// GemGain is a separate cumulative total, read from prefs and written back with the same
		// amount added.
		ObscuredPrefs.SetInt ("GemGain", ObscuredPrefs.GetInt ("GemGain") + 50);
        ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
        FirebaseAnalytics.LogEvent("InApp", "Complated", "50");
    }

    public void BtnComplated3()
    {
		SharedCls.Gem += 100;
		ObscuredPrefs.SetInt ("GemGain", ObscuredPrefs.GetInt ("GemGain") + 100);
        ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
        FirebaseAnalytics.LogEvent("InApp", "Complated", "100");
    }

    public void BtnComplated4()
    {
		SharedCls.Gem += 500;
		ObscuredPrefs.SetInt ("GemGain", ObscuredPrefs.GetInt ("GemGain") + 500);
        ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
        FirebaseAnalytics.LogEvent("InApp", "Complated", "500");
    }

    public void BtnComplated5()
    {
		SharedCls.Gem += 1000;
		ObscuredPrefs.SetInt ("GemGain", ObscuredPrefs.GetInt ("GemGain") + 1000);
        ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
        FirebaseAnalytics.LogEvent("InApp", "Complated", "1000");
    }

    public void BtnComplated6()
    {
		SharedCls.Gem += 2000;
		ObscuredPrefs.SetInt ("GemGain", ObscuredPrefs.GetInt ("GemGain") + 2000);
        ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
        FirebaseAnalytics.LogEvent("InApp", "Complated", "2000");
    }

    public void BtnFailed(Product pItem, PurchaseFailureReason pErr)
    {
        // Only the product title is logged; the failure reason is not recorded.
        FirebaseAnalytics.LogEvent("InApp", "Failed", pItem.metadata.localizedTitle);
    }

    public void BtnItem1()
    {
        // On other platforms the button does nothing; the empty-string concatenation turns the
        // user email into a string for the event label.
        if (UnityEngine.Application.platform == RuntimePlatform.Android)
        {
            SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnItem1", "" + SharedCls.UEmail, 1);

			FirebaseAnalytics.LogEvent("InApp", "NoAds", 1);
        }
    }

    public void BtnItem2()
    {
        if (UnityEngine.Application.platform == RuntimePlatform.Android)
        {
            SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnItem2", "" + SharedCls.UEmail, 1);

			FirebaseAnalytics.LogEvent("InApp", "50", 1);
        }
    }

    public void BtnItem3()
    {
        if (UnityEngine.Application.platform == RuntimePlatform.Android)
        {
            SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnItem3", "" + SharedCls.UEmail, 1);

			FirebaseAnalytics.LogEvent("InApp", "100", 1);
        }
    }

    public void BtnItem4()
    {
        if (UnityEngine.Application.platform == RuntimePlatform.Android)
        {
            SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnItem4", "" + SharedCls.UEmail, 1);

			FirebaseAnalytics.LogEvent("InApp", "500", 1);
        }
    }

    public void BtnItem5()
    {
        if (UnityEngine.Application.platform == RuntimePlatform.Android)
        {
            SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnItem5", "" + SharedCls.UEmail, 1);

			FirebaseAnalytics.LogEvent("InApp", "1000", 1);
        }
    }

    public void BtnItem6()
    {
        if (UnityEngine.Application.platform == RuntimePlatform.Android)
        {
            SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnItem6", "" + SharedCls.UEmail, 1);

			FirebaseAnalytics.LogEvent("InApp", "2000", 1);
		}
	}


	/// <summary>
	/// The two analytics calls are Android-only, but the rewarded ad below is requested on every
	/// platform.
	/// </summary>
	public void BtnVideo()
    {
        if (UnityEngine.Application.platform == RuntimePlatform.Android)
        {
            SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnVideo", "" + SharedCls.UEmail, 1);  
            Flurry.Instance.LogEvent("BtnVideo");
        }

        GameObject.Find("NAds").GetComponent<NAds>().ShowRewardAds();
	}


}
