/*
 * Runs a store screen that stays loaded across scenes and gives gems for free actions: a rewarded
 * ad, one-time visits to outside pages, a Facebook login, and each full ten friend invites. Every
 * grant raises SharedCls.Gem, adds the same amount to the GemGain tally, writes the total to
 * ObscuredPrefs and refreshes the gem text under GamePack. One-time offers are destroyed when
 * claimed and flagged in PlayerPrefs, so Start removes them in later sessions. Awake keeps a
 * single StoreGrp alive through scene loads, and Start subscribes to the shared login and invite
 * events that OnDestroy unsubscribes. Panels and popups are found by name under StoreGrp and
 * driven by Animator states, so those names must match the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using RTLTMPro;
using UnityEngine.Advertisements;

using CodeStage.AntiCheat.ObscuredTypes;

public class Store : MonoBehaviour
{
    private bool _isInitialized = false;
    private string QuestSKU1 = "gem_10";
    private string QuestSKU2 = "gem_50";
    private string QuestSKU3 = "gem_100";
    private string QuestSKU4 = "gem_500";
    private string QuestSKU5 = "gem_1000";
    private string QuestSKU6 = "gem_2000";
    public string BackScreen = string.Empty;
    /// <summary>
    /// Set by BtnFbLogin and cleared in FbEvent, so only a login this screen asked for pays the
    /// reward.
    /// </summary>
    private bool Bekliyorum = false;
    /// <summary>
    /// True while the free-gem panel is shown, so the next BtnGeri returns to the paid panel
    /// instead of closing the store.
    /// </summary>
    private bool GeriDon = false;
    private string QuestSKU7 = "android.test.purchased";
    private string _label = string.Empty;
    Color Renk;

    static Action<ShowResult> gd;

    private void Awake()
    {
        // The first StoreGrp becomes the shared instance and survives scene loads, while any
        // StoreGrp a later scene brings in is removed.
        if (SharedCls.Store == null)
        {
            SharedCls.Store = GameObject.Find("StoreGrp").gameObject;
            DontDestroyOnLoad(GameObject.Find("StoreGrp"));
        }
        else
        {
            // Renaming the kept instance first makes GameObject.Find("StoreGrp") match only the
            // newly loaded duplicate, so the duplicate is destroyed and the survivor then gets its
            // name back.
            SharedCls.Store.gameObject.name = "StoreIlk";
            Destroy(GameObject.Find("StoreGrp").gameObject);
            SharedCls.Store.gameObject.name = "StoreGrp";
        }
    }
    void Start()
    {
        // Invites saved from earlier sessions are loaded before FbInviteAnim runs, so any full
        // tens still pending are paid out on startup.
        SharedCls.InviteCount = PlayerPrefs.GetInt("InviteCount", 0);
        StartCoroutine(FbInviteAnim());

        SharedCls.FaceEvent += FbEvent;

        SharedCls.FaceInviteEvent += FbInviteEvent;

        SetLang();
        // A flag value of 1 means that offer was already claimed, so its button is removed from
        // the free list. The Btn* methods set these same keys when an offer is claimed.
        if (PlayerPrefs.GetInt("BtnJeopardy", 0) == 1)
        {
            Destroy(GameObject.Find("StoreGrp").transform.Find("Store").transform.Find("LstVw2").transform.Find("Content").transform.Find("Jeopardy").gameObject);
        }
        if (PlayerPrefs.GetInt("BtnFace", 0) == 1)
        {
            Destroy(GameObject.Find("StoreGrp").transform.Find("Store").transform.Find("LstVw2").transform.Find("Content").transform.Find("Facebook").gameObject);
        }
        if (PlayerPrefs.GetInt("BtnTwitter", 0) == 1)
        {
            Destroy(GameObject.Find("StoreGrp").transform.Find("Store").transform.Find("LstVw2").transform.Find("Content").transform.Find("Twitter").gameObject);
        }
        if (PlayerPrefs.GetInt("BtnYoutube", 0) == 1)
        {
            Destroy(GameObject.Find("StoreGrp").transform.Find("Store").transform.Find("LstVw2").transform.Find("Content").transform.Find("Youtube").gameObject);
        }
        if (PlayerPrefs.GetInt("BtnFbLogin", 0) == 1)
        {
            Destroy(GameObject.Find("StoreGrp").transform.Find("Store").transform.Find("LstVw2").transform.Find("Content").transform.Find("FbLogin").gameObject);
        }
        GameObject.Find("StoreGrp").transform.Find("PopUpList").transform.Find("Ico Kol").GetComponent<Animator>().Play("Kol2");
        StartCoroutine(FbInviteAnim());
        // BtnGel ignores taps until this point, so the store can't open before its labels and
        // claimed offers are set up.
        _isInitialized = true;
    }

    void OnDestroy()
    {
        // The events live on the shared SharedCls, so removing the handlers here keeps them from
        // calling into this destroyed component.
        SharedCls.FaceEvent -= FbEvent;
        SharedCls.FaceInviteEvent -= FbInviteEvent;
    }

    void FbEvent(string pStr)
    {
        if (pStr == "Login" && Bekliyorum)
        {
            Bekliyorum = false;
            // The language entry is split at its first '?' into two lines, so "A?B" shows as "A"
            // and "B". The entry must contain a '?', or index 1 throws.
            GameObject.Find("StoreGrp").transform.Find("PopUpList").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[52].Split('?')[0] + "\n" + SharedCls.LangStr[52].Split('?')[1];
            GameObject.Find("StoreGrp").transform.Find("PopUpList").GetComponent<Animator>().Play("PopUpAnimasyon");
            GameObject.Find("StoreGrp").transform.Find("PopUpList").transform.Find("Ico Kol").GetComponent<Animator>().Play("Kol2");
            GameObject.Find("StoreGrp").transform.Find("PopUpBg").gameObject.SetActive(true);
            SharedCls.Gem = SharedCls.Gem + 2;
            // GemGain adds up all gems ever earned, kept apart from the current balance in "Gem".
            ObscuredPrefs.SetInt("GemGain", ObscuredPrefs.GetInt("GemGain") + 2);
            ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
            GameObject.Find("GamePack").transform.Find("Top").Find("GemBar").Find("Txt").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gem") + string.Empty;
            // Removing the button and setting BtnFbLogin makes the login reward one-time,
            // including in later sessions.
            Destroy(GameObject.Find("StoreGrp").transform.Find("Store").Find("LstVw2").Find("Content").Find("FbLogin").gameObject);
            PlayerPrefs.SetInt("BtnFbLogin", 1);
        }
    }
    public void BtnVideo()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnVideo", SharedCls.UEmail + string.Empty, 1);
        // When no ad is ready, nothing happens and no popup is shown.
        if (Advertisement.IsReady("rewardedVideoZone"))
        {

            Advertisement.Show("rewardedVideoZone", new ShowOptions { resultCallback = result =>
            {
                switch (result)
                {
                    // Only a fully watched ad pays, with 1 gem. Skipped and failed results give
                    // nothing.
                    case ShowResult.Finished:
                        SharedCls.Gem = SharedCls.Gem + 1;

                        ObscuredPrefs.SetInt("GemGain", ObscuredPrefs.GetInt("GemGain") + 1);

                        ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
                        GameObject.Find("StoreGrp").transform.Find("PopUpList").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[51].Split('?')[0] + "\n" + SharedCls.LangStr[51].Split('?')[1];
                        GameObject.Find("StoreGrp").transform.Find("PopUpList").GetComponent<Animator>().Play("PopUpAnimasyon");
                        GameObject.Find("StoreGrp").transform.Find("PopUpList").transform.Find("Ico Kol").GetComponent<Animator>().Play("Kol2");
                        GameObject.Find("StoreGrp").transform.Find("PopUpBg").gameObject.SetActive(true);
                        GameObject.Find("GamePack").transform.Find("Top").Find("GemBar").Find("Txt").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gem") + string.Empty;
                        break;
                    case ShowResult.Skipped:

                        break;
                    case ShowResult.Failed:

                        break;
                }
            }});
        }
    }

    public void BtnJeopardy()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnJeopardy", SharedCls.UEmail + string.Empty, 1);
        // The 10 gems are granted as the page opens, with no check that the app was installed.
        // Destroying the entry and setting BtnJeopardy keeps this a one-time offer.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.jeopardy");
        GameObject.Find("StoreGrp").transform.Find("PopUpList").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[52].Split('?')[0] + "\n" + SharedCls.LangStr[52].Split('?')[1];
        GameObject.Find("StoreGrp").transform.Find("PopUpList").GetComponent<Animator>().Play("PopUpAnimasyon");
        GameObject.Find("StoreGrp").transform.Find("PopUpList").transform.Find("Ico Kol").GetComponent<Animator>().Play("Kol2");
        GameObject.Find("StoreGrp").transform.Find("PopUpBg").gameObject.SetActive(true);

        SharedCls.Gem = SharedCls.Gem + 10;

        ObscuredPrefs.SetInt("GemGain", ObscuredPrefs.GetInt("GemGain") + 10);

        ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
        GameObject.Find("GamePack").transform.Find("Top").Find("GemBar").Find("Txt").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gem") + string.Empty;
        Destroy(GameObject.Find("StoreGrp").transform.Find("Store").Find("LstVw2").Find("Content").Find("Jeopardy").gameObject);
        PlayerPrefs.SetInt("BtnJeopardy", 1);
    }

    /// <summary>
    /// Follows the same claim pattern as BtnJeopardy, but pays 2 gems and uses the BtnFace flag.
    /// </summary>
    public void BtnFacebook()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnFacebookLike", SharedCls.UEmail + string.Empty, 1);
        Application.OpenURL("https://www.facebook.com/examplestudio/?fref=ts");
        GameObject.Find("StoreGrp").transform.Find("PopUpList").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[52].Split('?')[0] + "\n" + SharedCls.LangStr[52].Split('?')[1];
        GameObject.Find("StoreGrp").transform.Find("PopUpList").GetComponent<Animator>().Play("PopUpAnimasyon");
        GameObject.Find("StoreGrp").transform.Find("PopUpList").transform.Find("Ico Kol").GetComponent<Animator>().Play("Kol2");
        GameObject.Find("StoreGrp").transform.Find("PopUpBg").gameObject.SetActive(true);
        SharedCls.Gem = SharedCls.Gem + 2;

        ObscuredPrefs.SetInt("GemGain", ObscuredPrefs.GetInt("GemGain") + 2);

        ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
        GameObject.Find("GamePack").transform.Find("Top").Find("GemBar").Find("Txt").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gem") + string.Empty;
        Destroy(GameObject.Find("StoreGrp").transform.Find("Store").Find("LstVw2").Find("Content").Find("Facebook").gameObject);
        PlayerPrefs.SetInt("BtnFace", 1);
    }
    /// <summary>
    /// Follows the same claim pattern for 2 gems, flagged by BtnTwitter.
    /// </summary>
    public void BtnTwitter()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnTwitter", SharedCls.UEmail + string.Empty, 1);
        Application.OpenURL("https://twitter.com/examplestudio");
        GameObject.Find("StoreGrp").transform.Find("PopUpList").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[52].Split('?')[0] + "\n" + SharedCls.LangStr[52].Split('?')[1];
        GameObject.Find("StoreGrp").transform.Find("PopUpList").GetComponent<Animator>().Play("PopUpAnimasyon");
        GameObject.Find("StoreGrp").transform.Find("PopUpList").transform.Find("Ico Kol").GetComponent<Animator>().Play("Kol2");
        GameObject.Find("StoreGrp").transform.Find("PopUpBg").gameObject.SetActive(true);
        SharedCls.Gem = SharedCls.Gem + 2;

        ObscuredPrefs.SetInt("GemGain", ObscuredPrefs.GetInt("GemGain") + 2);

        ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
        GameObject.Find("GamePack").transform.Find("Top").Find("GemBar").Find("Txt").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gem") + string.Empty;
        Destroy(GameObject.Find("StoreGrp").transform.Find("Store").Find("LstVw2").Find("Content").Find("Twitter").gameObject);
        PlayerPrefs.SetInt("BtnTwitter", 1);
    }
    /// <summary>
    /// Follows the same claim pattern for 2 gems, flagged by BtnYoutube.
    /// </summary>
    public void BtnYoutube()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnYoutube", SharedCls.UEmail + string.Empty, 1);
        Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
        GameObject.Find("StoreGrp").transform.Find("PopUpList").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[52].Split('?')[0] + "\n" + SharedCls.LangStr[52].Split('?')[1];
        GameObject.Find("StoreGrp").transform.Find("PopUpList").GetComponent<Animator>().Play("PopUpAnimasyon");
        GameObject.Find("StoreGrp").transform.Find("PopUpList").transform.Find("Ico Kol").GetComponent<Animator>().Play("Kol2");
        GameObject.Find("StoreGrp").transform.Find("PopUpBg").gameObject.SetActive(true);
        SharedCls.Gem = SharedCls.Gem + 2;

        ObscuredPrefs.SetInt("GemGain", ObscuredPrefs.GetInt("GemGain") + 2);

        ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
        GameObject.Find("GamePack").transform.Find("Top").Find("GemBar").Find("Txt").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gem") + string.Empty;
        Destroy(GameObject.Find("StoreGrp").transform.Find("Store").Find("LstVw2").Find("Content").Find("Youtube").gameObject);
        PlayerPrefs.SetInt("BtnYoutube", 1);
    }
    /// <summary>
    /// Pays nothing directly. The reward comes later, when SharedCls raises FaceEvent with "Login"
    /// and FbEvent sees Bekliyorum set.
    /// </summary>
    public void BtnFbLogin()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnFacebookLogin", SharedCls.UEmail + string.Empty, 1);
        Bekliyorum = true;
        SharedCls.FbLogin();
    }
    /// <summary>
    /// Gems come later, through InviteCount and the "Davet" event that reruns FbInviteAnim.
    /// </summary>
    public void BtnFbInvite()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnFacebookInvite", SharedCls.UEmail + string.Empty, 1);
        SharedCls.FbInvite();
    }

    void FbInviteEvent(string pStr)
    {
        // Only the "Davet" event counts here. Other strings sent on FaceInviteEvent are ignored.
        if (pStr == "Davet")
        {
            StartCoroutine(FbInviteAnim());
        }
    }

    /// <summary>
    /// First pays out all complete groups of ten invites, then fills the invite progress bar one
    /// tenth per leftover invite.
    /// </summary>
    IEnumerator FbInviteAnim()
    {
        yield return new WaitForSeconds(0.1f);
        if (SharedCls.InviteCount >= 10)
        {
            // Example: with InviteCount 23, a is 2, so 20 gems are added and InviteCount becomes
            // 3, which is saved so the same invites aren't paid twice.
            int a = Mathf.FloorToInt(SharedCls.InviteCount / 10f);
            SharedCls.Gem = SharedCls.Gem + (a * 10);
            ObscuredPrefs.SetInt("GemGain", ObscuredPrefs.GetInt("GemGain") + (a * 10));
            SharedCls.InviteCount = SharedCls.InviteCount % 10;
            PlayerPrefs.SetInt("InviteCount", SharedCls.InviteCount);
            ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
            GameObject.Find("GamePack").transform.Find("Top").Find("GemBar").Find("Txt").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gem") + string.Empty;
        }


        // The bar starts empty, with x at 0, and grows along x only.
        Vector3 scale = new Vector3(0, 1, 1);
        GameObject bar = GameObject.Find("StoreGrp").transform.Find("Store").Find("LstVw2").Find("Content").Find("FbDavet").Find("Ico (2)").gameObject;
        float Kalan = 0;
        if (SharedCls.InviteCount > 0)
        {
            // Each leftover invite adds 0.1 to the bar's width, one step every 0.05 seconds. For
            // example, 3 invites reach 0.3 after about 0.15 seconds.
            for (int i = 0; i < SharedCls.InviteCount; i++)
            {
                scale.x += 0.1f;
                bar.transform.localScale = scale;
                Kalan = SharedCls.InviteCount % 10;
                if (Kalan == 0)
                {
                    scale.x = 0;
                    bar.transform.localScale = scale;
                }
                yield return new WaitForSeconds(0.05f);
            }
        }
        yield return new WaitForSeconds(0.001f);
    }
    /// <summary>
    /// Switches the store to the free-gem panel and sets GeriDon, so the next back press only
    /// returns to the paid panel.
    /// </summary>
    public void BtnGetFree()
    {
        GameObject.Find("StoreGrp").transform.Find("Store").GetComponent<Animator>().Play("StoreUcretsize");
        GeriDon = true;
    }

    /// <summary>
    /// The background is shown while the popup's closing animation plays, and BgSay hides it 0.4
    /// seconds later.
    /// </summary>
    public void FreeGemPopUpKapat()
    {
        GameObject.Find("StoreGrp").transform.Find("PopUpList").GetComponent<Animator>().Play("PopUpAnimasyon2");
        GameObject.Find("StoreGrp").transform.Find("PopUpList").transform.Find("Ico Kol").GetComponent<Animator>().Play("Kol2");
        GameObject.Find("StoreGrp").transform.Find("PopUpBg").gameObject.SetActive(true);
        StartCoroutine(BgSay());
    }

    void Update()
    {

    }
    public void SetLang()
    {
        // All six buy buttons get the same label from language entry 38. This looks up "Store" by
        // name directly, not through StoreGrp.
        GameObject.Find("Store").transform.Find("LstVw").Find("Content").Find("Item1").Find("BtnBuy").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[38] + string.Empty;
        GameObject.Find("Store").transform.Find("LstVw").Find("Content").Find("Item2").Find("BtnBuy").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[38] + string.Empty;
        GameObject.Find("Store").transform.Find("LstVw").Find("Content").Find("Item3").Find("BtnBuy").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[38] + string.Empty;
        GameObject.Find("Store").transform.Find("LstVw").Find("Content").Find("Item4").Find("BtnBuy").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[38] + string.Empty;
        GameObject.Find("Store").transform.Find("LstVw").Find("Content").Find("Item5").Find("BtnBuy").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[38] + string.Empty;
        GameObject.Find("Store").transform.Find("LstVw").Find("Content").Find("Item6").Find("BtnBuy").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[38] + string.Empty;
    }
    public void BtnGel()
    {
        // Only works after Start has finished. The Animator is turned on again here because
        // BtnGeri turns it off when closing.
        if (_isInitialized)
        {
            GameObject.Find("StoreGrp").transform.Find("PopUpList").transform.Find("Ico Kol").GetComponent<Animator>().Play("Kol2");
            GetComponent<Animator>().enabled = true;

            GetComponent<Animator>().Play("Store");
        }
    }

    public void BtnGeri()
    {
        if (GeriDon)
        {
            // Second press after BtnGetFree: only slides back to the paid panel and keeps the
            // store open.
            GameObject.Find("StoreGrp").transform.Find("Store").GetComponent<Animator>().Play("StoreUcretliye");
            GeriDon = false;
        }
        else
        {
            GameObject.Find("StoreGrp").transform.Find("Store").GetComponent<Animator>().Play("StoreUcretliye");
            // The Animator is turned off before the store is moved to x 5800, so no animation puts
            // it back on screen.
            GetComponent<Animator>().enabled = false;
            GetComponent<RectTransform>().localPosition = new Vector3(5800, 0, 0);
            // In the WheelPlay scene, closing the store restarts the game timer.
            if (Application.loadedLevelName == "WheelPlay")
            {
                GameObject.Find("GameCode").GetComponent<GameCode>().TimeB.PlayTime();
            }
            GameObject.Find("StoreGrp").transform.Find("PopUpBg").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// BtnItem1 to BtnItem6 only log the tap to analytics. They change no gems and start no
    /// purchase.
    /// </summary>
    public void BtnItem1()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnItem1", SharedCls.UEmail + string.Empty, 1);
    }

    public void BtnItem2()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnItem2", SharedCls.UEmail + string.Empty, 1);
    }

    public void BtnItem3()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnItem3", SharedCls.UEmail + string.Empty, 1);
    }

    public void BtnItem4()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnItem4", SharedCls.UEmail + string.Empty, 1);
    }

    public void BtnItem5()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnItem5", SharedCls.UEmail + string.Empty, 1);
    }

    public void BtnItem6()
    {
        SharedCls.googleAnalytics.LogEvent("FreeGem", "BtnItem6", SharedCls.UEmail + string.Empty, 1);
    }

    /// <summary>
    /// Hides the blocking background 0.4 seconds after FreeGemPopUpKapat starts the close
    /// animation.
    /// </summary>
    IEnumerator BgSay()
    {
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("StoreGrp").transform.Find("PopUpBg").gameObject.SetActive(false);
    }

    public void BtnFace()
    {
        // Cancels a pending BgKapat from BtnPopUp3Close, or that coroutine would hide the
        // background under the reopened popup. Stopping by name works because BgKapat is started
        // by its name string.
        StopCoroutine("BgKapat");
        GameObject.Find("StoreGrp").transform.Find("PopUpBg").gameObject.SetActive(true);
        GameObject.Find("StoreGrp").transform.Find("PopUp3").GetComponent<Animator>().enabled = true;
        GameObject.Find("StoreGrp").transform.Find("PopUp3").GetComponent<Animator>().Play("PopUpAnimasyon");
    }
    /// <summary>
    /// Same 0.4-second delayed hide as BgSay. It is started by name, so BtnFace can cancel it.
    /// </summary>
    IEnumerator BgKapat()
    {
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("StoreGrp").transform.Find("PopUpBg").gameObject.SetActive(false);
    }

    public void BtnPopUp3Close()
    {
        GameObject.Find("StoreGrp").transform.Find("PopUp3").GetComponent<Animator>().Play("PopUpAnimasyon2");
        // Starting the coroutine by its name string is what lets BtnFace stop it with
        // StopCoroutine("BgKapat").
        StartCoroutine("BgKapat");
    }
}
