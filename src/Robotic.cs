/*
 * Plays a computer-controlled turn: after random delays it spins the wheel, presses a consonant
 * key, or, once the word is fully open, ends the round as a loss. RobotWheel and RobotLetter are
 * the entry points, and each starts a coroutine. LetterSelect either clicks a random eligible key
 * or hands off to WordKnow. WordKnow reveals the remaining boxes, bumps stored counters, fills and
 * plays the end screen, and posts the result through KayitWeb. Shared game state is reached
 * through the GameCode reference and static SharedCls fields.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Robotic : MonoBehaviour
{
    public GameCode GameC;
    /// <summary>
    /// Read from PlayerPrefs "RobotLevel" in Start, or set to 1 when that key is absent; nothing
    /// else here reads it.
    /// </summary>
    public int RobotLevel;

    void Start()
    {
        if (PlayerPrefs.HasKey("RobotLevel"))
        {
            RobotLevel = PlayerPrefs.GetInt("RobotLevel");
        }
        else
        {
            RobotLevel = 1;
        }
    }
    void Update()
    {
    }
    public void RobotWheel()
    {
        StartCoroutine(WheelTurn());
    }
    IEnumerator WheelTurn()
    {
        // The delay is drawn between 1 and 3 seconds before the wheel is spun through WheelTrn.
        yield return new WaitForSeconds(UnityEngine.Random.Range(1.0f, 3.0f));
        GameC.WheelTrn.WheelRobot();
    }
    public void RobotLetter()
    {
        StartCoroutine(LetterSelect());
    }
    IEnumerator LetterSelect()
    {
        this.transform.Find("Avatar").GetComponent<Avatars>().Zorlama();
        yield return new WaitForSeconds(UnityEngine.Random.Range(2.0f, 3.0f));
        // A WordOpenRate of 100 or more stops the timer and ends the round through WordKnow; any
        // lower rate makes the robot try a consonant instead.
        if (GameC.TopQT.WordOpenRate >= 100)
        {
            GameC.TimeB.StopTime();
            StartCoroutine(WordKnow());
        }
        else
        {
            GameC.KeyB.ConsKey();
            // A key is chosen and clicked only when CheckPressedConsAll returns false.
            if (GameC.KeyB.CheckPressedConsAll() == false)
            {
                SelectKey().ClickPress();
            }
        }
    }
    /// <summary>
    /// Each call makes a fresh random draw among objects tagged "Key" and recurses until one is
    /// visible, not pressed and has LetterType 2; that key is returned.
    /// </summary>
    KeyBox SelectKey()
    {
        GameObject[] names = GameObject.FindGameObjectsWithTag("Key");
        GameObject Key = names[UnityEngine.Random.Range(0, names.Length)];
        KeyBox CheckK = Key.GetComponent<KeyBox>();
        if (CheckK.Visibled == true && CheckK.Pressed == false && CheckK.LetterType == 2)
        {
            return CheckK;
        }
        else
        {
            return SelectKey();
        }
    }
    IEnumerator WordKnow()
    {
        GameObject.Find("NAds").GetComponent<NAds>().ShowAdsCount();
        GameC.UserMoney1 = 0;
        // Walks LBox1 through LBox40 under TopQTable; each yellow box that is not yet open is lit,
        // then turned, with half a second after each step, so three hidden boxes take three
        // seconds.
        for (int i = 0; i < 40; i++)
        {
            LBox TmpL = GameObject.Find("TopQTable").transform.Find("LBox" + (i + 1).ToString()).GetComponent<LBox>();
            if (TmpL.YellowBox == true && TmpL.OpenBox == false)
            {
                TmpL.LightBox();
                yield return new WaitForSeconds(0.5f);
                TmpL.TurnBox();
                yield return new WaitForSeconds(0.5f);
            }
        }
        // Both stored counters grow by one on every robot-finished round.
        ObscuredPrefs.SetInt("OynanmaSayisi", ObscuredPrefs.GetInt("OynanmaSayisi") + 1);
        ObscuredPrefs.SetInt("KaybetmeOrani", ObscuredPrefs.GetInt("KaybetmeOrani") + 1);
        GameObject.Find("GameEnd").transform.Find("Middle").Find("GemTxt").GetComponent<Text>().text = "" + ObscuredPrefs.GetInt("Gem");
        GameObject.Find("GameEnd").transform.Find("Top").Find("Board").Find("Txt").GetComponent<Text>().text = "" + SharedCls.LangStr[28];
        GameObject.Find("GameEnd").transform.Find("Middle").Find("Item1").Find("Title").GetComponent<Text>().text = ObscuredPrefs.GetInt("OynanmaSayisi").ToString() + "/ 600";
        GameObject.Find("GameEnd").transform.Find("Middle").Find("Item2").Find("Value").GetComponent<Text>().text = "" + ObscuredPrefs.GetInt("ToplamPara");
        GameObject.Find("GameEnd").transform.Find("Middle").Find("GemBar").Find("Progress").GetComponent<Image>().fillAmount = 0;
        GameObject.Find("GameEnd").GetComponent<Animator>().Play("GameEnd");
        GameObject.Find("GameEnd").GetComponent<Animator>().Play("GameEnd");
        GameObject.Find("Sound").transform.Find("Lose").GetComponent<AudioSource>().Play();
        GameC.GameEnded = true;
        // Posts score 0 and PuanTip 0 for the current pack; this request is not awaited.
        StartCoroutine(KayitWeb(SharedCls.UEmail, SharedCls.FaceId, 0, SharedCls.PlayPackIndex, 0, SharedCls.FaceName));
        if (Application.platform == RuntimePlatform.Android)
        {
            SharedCls.googleAnalytics.LogEvent("GameAction", "WinLose", "Lose", 1);
            Firebase.Analytics.FirebaseAnalytics.LogEvent("GameAction", "WinLose", "Lose");
        }
        // The reward popup appears only when a rewarded ad is loaded; its button text replaces
        // "{0}" in LangStr[230] with "+10.000".
        if (GameObject.Find("NAds").GetComponent<NAds>().IsLoadedAdMobReward() == true)
        {
            GameObject.Find("Game").transform.Find("RewardPopUp").Find("Btn").Find("Txt").GetComponent<Text>().text = "" + SharedCls.LangStr[230].Replace("{0}", "+10.000");
            GameC.PopUpGel(GameObject.Find("Game").transform.Find("RewardPopUp").gameObject);
        }
        yield return null;
    }
    /// <summary>
    /// Sends the round result as form fields, with Oyun built as "HappyWheel" plus the language
    /// code; the response is not read.
    /// </summary>
    IEnumerator KayitWeb(string pEmail, string pFaceId, int pScore, int pLevel, int pPuanTip, string pName)
    {
        WWWForm form = new WWWForm();
        form.AddField("Tip", "KayitHappy");
        form.AddField("Oyun", "HappyWheel" + SharedCls.Lang);
        form.AddField("Email", pEmail);
        form.AddField("FaceId", pFaceId);
        form.AddField("Score", pScore);
        form.AddField("Level", pLevel);
        form.AddField("PuanTip", pPuanTip);
        form.AddField("Name", pName);
        WWW www = new WWW("http://scores.example/Service/GameScore/GameScore.aspx", form);
        yield return www;
    }
}
