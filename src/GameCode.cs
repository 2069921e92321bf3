/*
 * Runs one round of a letter-guessing wheel game between the player and a robot opponent, wiring
 * the wheel, keyboard, timer and letter board together through events subscribed in Start. The
 * turn moves between the two sides through RobotStart and PlayerStart, which set UserOrder to 2 or
 * 1. WheelEvents handles spin results, WordStateEvents handles letter results and TimeEvents
 * handles timeouts, and each decides who plays next and how money moves. Typed solutions fill the
 * hidden boxes LBox1 to LBox40 through KeyEvents. A correct or failed board leads to the GameEnd
 * coroutine, which records the result in prefs, uploads the score and chains the end-screen
 * tallies.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine.SocialPlatforms;
using UnityEngine.Networking;
using UnityEngine.Purchasing;

/// <summary>
/// UI is reached on each call with GameObject.Find and transform.Find on fixed object names.
/// Renaming a scene object makes the matching Find return null, and the GetComponent or member
/// access that follows then throws at runtime instead of failing quietly.
/// </summary>
public class GameCode : MonoBehaviour
{
    /// <summary>
    /// Pictures shown on the slot reels. LuckyAnim indexes this array with a value from
    /// Random.Range(0, 4), so it needs at least four entries, and entry n is the picture shown
    /// while reward case n of LuckyAnim's switch is granted.
    /// </summary>
    public Sprite[] jokerler;
    public WheelTurns WheelTrn;
    public BottomBar BottomBr;
    public Keyboard KeyB;
    public TimeBar TimeB;
    public TopQTable TopQT;
    public Robotic Robot;
    public TextBoard TextB;
    public LBox secilen;
    public LBox syedek;
    /// <summary>
    /// Whose turn it is: 1 while the player acts and 2 after RobotStart has handed control to the
    /// robot. Almost every handler below branches on this value, so changing it outside RobotStart
    /// and PlayerStart leaves the wheel lock and the lit money bars out of step with it.
    /// </summary>
    public int UserOrder = 1;
    /// <summary>
    /// Player's money for this round. It is zeroed on a loss or when BtnSkip runs on a bankrupt
    /// slice, set to 10000 by a completed reward ad after a loss, and finally added to the lifetime
    /// "ToplamPara" total and to the gem pool by GameEndMoneyAnim.
    /// </summary>
    public ObscuredInt UserMoney1 = 0;
    /// <summary>
    /// Robot's money for this round. It is only shown on the P2 bar and wiped by an unprotected
    /// robot bankrupt, and nothing here saves it.
    /// </summary>
    private int UserMoney2 = 0;
    /// <summary>
    /// Player's count of the joker that BtnJoker spends. It grows from a wheel "Joker" slice, from
    /// slot reward case 1 and from the "jokerver:joker" command.
    /// </summary>
    public int UserJoker1 = 0;
    /// <summary>
    /// Owned vowel jokers. BtnVowel spends one before it would spend any gems, and slot reward case
    /// 0 adds one.
    /// </summary>
    public int VowelJoker = 0;
    /// <summary>
    /// Owned respin jokers, spent by BtnRespin before gems and raised by slot reward case 2.
    /// </summary>
    public int ReSpinJoker = 0;
    /// <summary>
    /// Owned random jokers, spent by BtnRandom before gems and raised by slot reward case 3.
    /// </summary>
    public int RandomJoker = 0;
    /// <summary>
    /// Robot's joker count. A robot bankrupt spends one of these instead of setting UserMoney2 to
    /// 0.
    /// </summary>
    private int UserJoker2 = 0;
    /// <summary>
    /// Set when Enter confirms a correct board. GameEnd(1) ignores it, but a GameEnd(0) started
    /// afterwards skips the whole result block, so the outcome is decided by the Enter path alone.
    /// </summary>
    private bool enterbasildi = false;
    public GameObject KlavyeTut, SkipTut;
    private GameObject StoreGrp;
    private GameObject Canvas;
    private bool GemAnimDurum=false;
    /// <summary>
    /// Set by BtnLucky. LuckySay checks it after its 4-second wait so that the slot does not spin a
    /// second time once the player has pressed the green button.
    /// </summary>
    private bool BtnYesil = false;
    /// <summary>
    /// When true, every joker button goes ahead without spending an owned count or gems. Only the
    /// "joker" command in BtnHile sets it, and nothing here clears it again.
    /// </summary>
    private bool SinirsizJoker = false;
    /// <summary>
    /// Set when the Hile panel is opened through BtnHileGel. While it is true, KayitWeb sends
    /// nothing, so no round from that scene reaches the score service.
    /// </summary>
    private bool HileVar = false;
    /// <summary>
    /// Set together with IstenilenDilim by the "cark" command. Update then compares the wheel slice
    /// with IstenilenDilim on every frame.
    /// </summary>
    private bool CarkHileBekleme = false;
    private string IstenilenDilim = "";
    /// <summary>
    /// True from a Lucky slice until BtnCollect. While it is set, RobotWaitAlert and
    /// PlayerWaitAlert reset the timer value but do not start the timer, so the clock stays paused
    /// behind the slot popup.
    /// </summary>
    private bool LuckyDurum = false;
    /// <summary>
    /// Marks that BtnRandom produced the next key event. KeyEvents then clears the flag instead of
    /// sliding the keyboard away for the player, exactly once.
    /// </summary>
    private bool RandomKullandim = false;
    private Color Renk;
    /// <summary>
    /// Round result from GameEnd. The reward ad callbacks read it after the round to choose between
    /// adding 10000 and setting 10000.
    /// </summary>
    private bool Win;
    public GameObject[] Sounds;
    /// <summary>
    /// Set at the start of GameEnd. It switches a completed reward ad from a 2-gem bonus during
    /// play to round money after the round.
    /// </summary>
    public bool GameEnded = false;
    private string StatusWeb="";
    private string AdsAdi="";
    private string AdsImg="";
    private string AdsLink="";
    /// <summary>
    /// Set when a reward ad completes. BtnHome and BtnNext then skip NAds.ShowAdsCount for this
    /// scene.
    /// </summary>
    private bool Rewarded;
    /// <summary>
    /// Limits the gem campaign popup in BtnNext to one showing per loaded game scene.
    /// </summary>
    private bool CampaingPopUpShow = false;


    static Dictionary<string, int> gb;

    /// <summary>
    /// Prepares the round once: it seeds the rating threshold, advances the keyboard tutorial
    /// counter, subscribes to the component events, sets the keyboard language and opens on the
    /// player's turn. Without the subscriptions below, wheel stops, key presses, timeouts and board
    /// results would change nothing in this component.
    /// </summary>
    void Start()
    {
        Canvas = GameObject.Find("Game");
        StoreGrp = GameObject.Find("StoreGrp").gameObject;
        // RateIstenilen is seeded with 3 only when the key is missing. BtnHome and BtnNext raise
        // it to 5 once they have shown the rating popup.
        if (!ObscuredPrefs.HasKey("RateIstenilen"))
        {
            ObscuredPrefs.SetInt("RateIstenilen", 3);
        }
        SharedCls.GetPackMoney();

        // A sleep timeout of -1 equals SleepTimeout.NeverSleep, so the screen stays on during
        // play; the frame rate is capped at 30.
        Screen.sleepTimeout = -1;
        Application.targetFrameRate = 30;
        if (PlayerPrefs.HasKey("GameTutorial"))
        {
            SharedCls.GameTutorial = PlayerPrefs.GetInt("GameTutorial");
        }
        // PlayerPrefs.GetInt returns 0 for a missing key, so the counter counts starts. Values 0
        // to 3 are incremented; on the fifth start the stored value is 4, which is above 3, so
        // both tutorial hint objects are destroyed and the counter stops growing.
        if (PlayerPrefs.GetInt("KlavyeTutorial") > 3)
        {
            Debug.Log(PlayerPrefs.GetInt("KlavyeTutorial"));
             Destroy(GameObject.Find("Game").transform.Find("BottomBar").Find("Joker").Find("TopJoker").Find("Keyboard").Find("Tutorial").gameObject);
             Destroy(GameObject.Find("Game").transform.Find("BottomBar").Find("Joker").Find("TopJoker").Find("Skip").Find("Tutorial").gameObject);
        }
        else
        {
            PlayerPrefs.SetInt("KlavyeTutorial", PlayerPrefs.GetInt("KlavyeTutorial") + 1);
        }

        {
            // These four subscriptions drive every turn change in the round. OnDestroy removes
            // only the NAds subscription added further down.
            WheelTrn.WheelEvent += new WheelTurns.EventHandler(WheelEvents);
            KeyB.KeysEvent += new Keyboard.EventHandler(KeyEvents);
            TimeB.TimeEvent += new TimeBar.EventHandler(TimeEvents);
            TopQT.WordStateEvent += new TopQTable.EventHandler(WordStateEvents);
        }
        // The language is assigned to TopQT and KeyB before Setup, ConsKey and AllKey are called,
        // so moving the assignment below those calls would leave them seeing the previous value.
        TopQT.GameLang = SharedCls.Lang;
        KeyB.Lang = SharedCls.Lang;
        KeyB.Setup();
        KeyB.ConsKey();
        KeyB.AllKey();
        SetLang();
        // The round opens on the player's side with UserOrder 1, WheelLock true and the P1 money
        // bar lit. This is the same state PlayerStart sets, except that the tutorial hints are not
        // touched here.
        UserOrder = 1;
        WheelTrn.WheelLock = true;
        GameObject.Find("P1MoneyBar").GetComponent<Animator>().SetBool("Light",true);
        GameObject.Find("P2MoneyBar").GetComponent<Animator>().SetBool("Light",false);
        // SettingsSet can mute every effect source before play starts if sound was turned off in
        // an earlier session.
        SettingsSet();

        ((Text)GameObject.Find("Game").transform.Find("TopBar").Find("Gem").Find("Txt").GetComponent<Text>()).text = "" + ObscuredPrefs.GetInt("Gem");

        // The banner is removed for gameplay, and reward ad results reach this component through
        // NAdsEvents from here on.
        GameObject.Find("NAds").GetComponent<NAds>().BannerDestroy();
        GameObject.Find("NAds").GetComponent<NAds>().NAdsEvents += new NAds.EventHandler(NAdsEvents);

        ((Text)GameObject.Find("Game").transform.Find("Store").Find("LstVw").Find("Content").Find("Video").Find("Btn").Find("Txt").GetComponent<Text>()).text = ""+SharedCls.LangStr[42];
    }

    /// <summary>
    /// Rewrites both money labels on every frame, so any change to UserMoney1 or UserMoney2 shows
    /// up without extra UI calls.
    /// </summary>
    void Update()
    {
        ((Text)GameObject.Find("P1MoneyBar").transform.Find("Txt").GetComponent<Text>()).text = "$" + UserMoney1;
        ((Text)GameObject.Find("P2MoneyBar").transform.Find("Txt").GetComponent<Text>()).text = "$" + UserMoney2;
        // syedek remembers the box that was selected on the previous frame. When secilen moves on,
        // a "?" marker left on the old box is hidden and emptied, so only the current box shows
        // "?". Boxes that already hold a typed letter keep it.
        if (syedek != secilen)
        {
            if (syedek != null && ((Text)syedek.transform.Find("Txt2").GetComponent<Text>()).text == "?")
            {
                ((Text)syedek.transform.Find("Txt2").GetComponent<Text>()).text = "";
                ((Text)syedek.transform.Find("Txt2").GetComponent<Text>()).enabled = false;
            }
            syedek = secilen;
        }

        // While CarkHileBekleme is set, each frame compares the current wheel slice with
        // IstenilenDilim. On the first match it zeroes MouseAcclX and clears the flag, so one
        // request acts only once.
        if (CarkHileBekleme)
        {
            if (WheelTrn.WheelSlice == IstenilenDilim)
            {
                CarkHileBekleme = false;
                WheelTrn.MouseAcclX = 0.0f;
            }
        }
    }

    /// <summary>
    /// Reacts to reward ad status strings raised by NAds. A completed ad after the round adds round
    /// money and starts the end tallies, while during play it grants 2 gems. The loaded and failed
    /// events only enable or disable the store's video button according to IsLoadedAdMobReward.
    /// </summary>
    private void NAdsEvents(string param, UnityEngine.Object obj)
    {
        if (param == "RewardAdsComplate")
        {
            Rewarded = true;
            // After the round, a win adds 10000 to UserMoney1 while a loss replaces the zeroed
            // amount with 10000. For example, a 3500 win becomes 13500 and any loss becomes 10000,
            // and GameEndMoneyAnim then banks that amount.
            if (GameEnded)
            {
                if (Win)
                {
                    UserMoney1 += 10000;
                }
                else
                {
                    UserMoney1 = 10000;
                }
                if (Application.platform == RuntimePlatform.Android)
                {
                    SharedCls.googleAnalytics.LogEvent("Reward", "PopUp", "Complate", 1);
                    Firebase.Analytics.FirebaseAnalytics.LogEvent("Reward", "PopUp", "Complate");
                }
                PopUpGit(Canvas.transform.Find("RewardPopUp").gameObject);
                GameEndMoneyAnim(Win);
            }
            else
            {
                // A reward during play adds 2 gems to SharedCls.Gem and stores the total under
                // "Gem". The top bar label is then read back from prefs, so it shows the stored
                // value.
                GameObject.Find("Game").transform.Find("GemPopUp").Find("Img").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr[187].Replace("{0}", "2");
                PopUpGel(Canvas.transform.Find("GemPopUp").gameObject);
                SharedCls.Gem = SharedCls.Gem + 2;
                ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
                ((Text)GameObject.Find("Game").transform.Find("TopBar").Find("Gem").Find("Txt").GetComponent<Text>()).text = "" + ObscuredPrefs.GetInt("Gem");
                Sound("GemWin");
            }
        }
        else if (param == "RewardAdsLoaded")
        {
            ((Button)GameObject.Find("Game").transform.Find("Store").Find("LstVw").Find("Content").Find("Video").Find("Btn").GetComponent<Button>()).enabled = GameObject.Find("NAds").GetComponent<NAds>().IsLoadedAdMobReward();
            ((Text)GameObject.Find("Game").transform.Find("Store").Find("LstVw").Find("Content").Find("Video").Find("Btn").Find("Txt").GetComponent<Text>()).text = ""+SharedCls.LangStr[42];
        }
        else if (param == "RewardAdsLoadFailed")
        {
            ((Button)GameObject.Find("Game").transform.Find("Store").Find("LstVw").Find("Content").Find("Video").Find("Btn").GetComponent<Button>()).enabled = GameObject.Find("NAds").GetComponent<NAds>().IsLoadedAdMobReward();
        }
        else if (param == "RewardAdsClosed")
        {
            // Closing the reward ad after the round also runs GameEndMoneyAnim with the stored Win
            // result.
            if (GameEnded)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    SharedCls.googleAnalytics.LogEvent("Reward", "PopUp", "Closed", 1);
                    Firebase.Analytics.FirebaseAnalytics.LogEvent("Reward", "PopUp", "Closed");
                }
                GameEndMoneyAnim(Win);
            }
        }
    }

    /// <summary>
    /// Banks the round money. UserMoney1 is added to the lifetime "ToplamPara" total, and each full
    /// 10000 of SharedCls.GemMoney plus UserMoney1 becomes one gem, also saved as "YedekGem". The
    /// remainder is written to GemMoney only when TotalWonMoneyAnim finishes, so that chain has to
    /// keep running after this call. Example: a pool of 4000 plus 21000 gives 25000, which adds 2
    /// gems and leaves 5000.
    /// </summary>
    public void GameEndMoneyAnim(bool pWin)
    {
        ObscuredPrefs.SetInt("ToplamPara", ObscuredPrefs.GetInt("ToplamPara") + UserMoney1);
        // Both branches bank gems the same way and start TotalMoneyAnim(true); the win branch adds
        // only the score analytics.
        if (pWin)
        {
            if (SharedCls.GemMoney + UserMoney1 >= 10000)
            {
                int yenilenenGemPara = ((int)SharedCls.GemMoney + (int)UserMoney1) % 10000;
                ObscuredPrefs.SetInt("YedekGem", ((int)SharedCls.GemMoney + (int)UserMoney1) / 10000);
                SharedCls.Gem = SharedCls.Gem + ((int)SharedCls.GemMoney + (int)UserMoney1) / 10000;
                ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                SharedCls.googleAnalytics.LogEvent("Game", "Score", "", UserMoney1);
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Game", new Dictionary<string, string>()
                {
                    { "Score", UserMoney1.ToString() },
                });
            }
            StartCoroutine(TotalMoneyAnim(true));
        }
        else
        {
            if (SharedCls.GemMoney + UserMoney1 >= 10000)
            {
                int yenilenenGemPara = ((int)SharedCls.GemMoney + (int)UserMoney1) % 10000;
                ObscuredPrefs.SetInt("YedekGem", ((int)SharedCls.GemMoney + (int)UserMoney1) / 10000);
                SharedCls.Gem = SharedCls.Gem + ((int)SharedCls.GemMoney + (int)UserMoney1) / 10000;
                ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
            }
            StartCoroutine(TotalMoneyAnim(true));
        }
    }

    /// <summary>
    /// Logs the press on Android and asks NAds to show a reward ad. The result arrives later as a
    /// status string in NAdsEvents.
    /// </summary>
    public void BtnVideo()
    {
        if(Application.platform==RuntimePlatform.Android)
        {
            SharedCls.googleAnalytics.LogEvent("Reward", "PopUp", "Push", 1);
            Firebase.Analytics.FirebaseAnalytics.LogEvent("Reward", "PopUp", "Push");
            Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("BtnVideo");
        }
        GameObject.Find("NAds").GetComponent<NAds>().ShowRewardAds();
    }

    /// <summary>
    /// Removes the handler added in Start. Unsubscribing with a new delegate works because
    /// delegates compare equal by target and method. Without it, NAds could keep invoking this
    /// component after it is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        GameObject.Find("NAds").GetComponent<NAds>().NAdsEvents -= new NAds.EventHandler(NAdsEvents);
    }

    public void BtnGemBarAnim()
    {

    }

    /// <summary>
    /// Moves the score list panel to its local origin and asks its ScoreCode to load the list.
    /// </summary>
    public void SkoraGit()
    {
        GameObject.Find("StoreGrp").transform.Find("List").transform.localPosition = new Vector3(0, 0, 0);
        GameObject.Find("StoreGrp").transform.Find("List").GetComponent<ScoreCode>().SkorListGetir();
    }

    /// <summary>
    /// Fills the scene labels from SharedCls.LangStr by fixed index, so the table needs entries up
    /// to index 230. The rating button text is split at '?' into two lines, so LangStr[74] must
    /// contain at least one '?' or the [1] index throws.
    /// </summary>
    private void SetLang()
    {
        ((Text)GameObject.Find("P1Name").transform.Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[0];
        ((Text)GameObject.Find("BottomBar").transform.Find("Joker").Find("BtnSolve").Find("Txt").GetComponent<Text>()).text = SharedCls.LangStr[1];
        ((Text)GameObject.Find("BottomBar").transform.Find("Joker").transform.Find("TopJoker").Find("Keyboard").Find("Txt").GetComponent<Text>()).text = SharedCls.LangStr[2];
        ((Text)GameObject.Find("P2Name").transform.Find("Txt").GetComponent<Text>()).text = SharedCls.LangStr[10];
        ((Text)GameObject.Find("BottomBar").transform.Find("Joker").transform.Find("BtnVowel").Find("Txt").GetComponent<Text>()).text = SharedCls.LangStr[15];
        ((Text)GameObject.Find("BottomBar").transform.Find("Joker").transform.Find("BtnRespin").Find("Txt").GetComponent<Text>()).text = SharedCls.LangStr[16];
        ((Text)GameObject.Find("BottomBar").transform.Find("Joker").transform.Find("BtnRandom").Find("Txt").GetComponent<Text>()).text = SharedCls.LangStr[17];
        string[] bName = SharedCls.LangStr[19].Split('?');
        ((Text)GameObject.Find("Game").transform.Find("DiamondPopUp").Find("Txt2").GetComponent<Text>()).text = "" + SharedCls.LangStr[190];
        ((Text)GameObject.Find("Game").transform.Find("DiamondPopUp").Find("Txt3").GetComponent<Text>()).text = "" + SharedCls.LangStr[191];
        ((Text)GameObject.Find("Game").transform.Find("DiamondPopUp").Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[19];
        ((Text)GameObject.Find("Game").transform.Find("DiamondPopUp").Find("BtnStore").Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[192];
        ((Text)GameObject.Find("GameEnd").transform.Find("Top").Find("Txt").GetComponent<Text>()).text = SharedCls.LangStr[186];
        ((Text)GameObject.Find("GameEnd").transform.Find("Top").Find("Board").Find("Txt").GetComponent<Text>()).text = SharedCls.LangStr[21];
        ((Text)GameObject.Find("GameEnd").transform.Find("BtnNext").Find("Txt").GetComponent<Text>()).text = SharedCls.LangStr[3];
        ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("Item1").Find("Title").GetComponent<Text>()).text = ObscuredPrefs.GetInt("OynanmaSayisi").ToString() + " / 600";
        ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("Item2").Find("Title").GetComponent<Text>()).text = SharedCls.LangStr[34];
        ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("GemTitle").GetComponent<Text>()).text = SharedCls.LangStr[229];
        ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("WonMoneyTitle").GetComponent<Text>()).text = SharedCls.LangStr[33];
        ((Text)GameObject.Find("GameEnd").transform.Find("BtnHome").Find("Txt").GetComponent<Text>()).text = SharedCls.LangStr[202];
        ((Text)GameObject.Find("BottomBar").transform.Find("Joker").transform.Find("TopJoker").Find("Skip").Find("Txt").GetComponent<Text>()).text = SharedCls.LangStr[36];
        ((Text)GameObject.Find("Game").transform.Find("RatePopUp").transform.Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[50];
        ((Text)GameObject.Find("Game").transform.Find("RatePopUp").transform.Find("Rate").Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[74].Split('?')[0]+"\n"+ SharedCls.LangStr[74].Split('?')[1];
        ((Text)Canvas.transform.Find("GameSettings").transform.Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[147];
        ((Text)Canvas.transform.Find("GameSettings").transform.Find("Txt2").GetComponent<Text>()).text = "" + SharedCls.LangStr[161];
        ((Text)Canvas.transform.Find("GameSettings").transform.Find("Txt3").GetComponent<Text>()).text = "" + SharedCls.LangStr[162];
        ((Text)Canvas.transform.Find("GameSettings").transform.Find("Txt4").GetComponent<Text>()).text = "" + SharedCls.LangStr[4];
        ((Text)Canvas.transform.Find("Store").transform.Find("TitleTxt").GetComponent<Text>()).text = "" + SharedCls.LangStr[157];
        ((Text)Canvas.transform.Find("BottomBar").Find("Joker").Find("TopJoker").Find("Keyboard").Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[2];
        ((Text)Canvas.transform.Find("BottomBar").Find("Joker").Find("TopJoker").Find("Skip").Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[36];
        ((Text)GameObject.Find("Game").transform.Find("OyunDavetPopUp").Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[23];
        ((Text)GameObject.Find("Game").transform.Find("OyunDavetPopUp").Find("BtnOnay").Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[223];
        ((Text)GameObject.Find("Game").transform.Find("OyunDavetPopUp").Find("BtnRed").Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[224];
        ((Text)GameObject.Find("Game").transform.Find("OyunDavetPopUp").Find("BtnRedAll").Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[220];
        ((Text)GameObject.Find("Game").transform.Find("RewardPopUp").Find("Btn").Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[230];
    }

    /// <summary>
    /// Handles the board's report of how many boxes a guessed letter opened. A positive count pays
    /// count times the slice value to the side on turn, and a count of zero passes the turn. In
    /// both cases the timer restarts at 20 seconds at the end.
    /// </summary>
    private void WordStateEvents(int pWordCount)
    {
        if (pWordCount > 0)
        {
            // WheelSlice is parsed as a number here. For example, 3 matches on a "500" slice pay
            // 1500. A vowel guess on the player's turn pays nothing, because the credit is skipped
            // while KeyboardStatus is "Vowel".
            int Money = pWordCount * int.Parse(WheelTrn.WheelSlice);
            if (UserOrder == 1)
            {
                if (KeyB.KeyboardStatus != "Vowel")
                {
                    WheelTrn.WheelLock = true;
                    UserMoney1 += Money;
                }
            }
            else
            {
                // A hit on the robot's turn calls RobotStart again, so the robot spins once more
                // and keeps the turn.
                RobotStart();
                UserMoney2 = UserMoney2 + Money;
            }
            // Three or more matches play the money animation for the side that scored and the
            // false animation for the other side.
            if (pWordCount >= 3)
            {
                if (UserOrder == 1)
                {
                    UserTrueAnim(1);
                }
                else
                {
                    UserFalseAnim(1);
                }
            }
            TextB.TargetStatus = "Title";
            TextB.StartTitleText();
        }
        else
        {
            // A miss swaps turns. The player's miss goes to the robot unless it was a vowel guess,
            // in which case the player keeps the turn. The robot's miss returns play through
            // PlayerStart.
            if (UserOrder == 1)
            {
                UserFalseAnim(0);
                if (KeyB.KeyboardStatus != "Vowel")
                {
                    RobotStart();
                    StartCoroutine(RobotWaitAlert(false));
                }
            }
            else
            {
                UserTrueAnim(0);
                PlayerStart();
                StartCoroutine(PlayerWaitAlert(false));
            }
            GameObject.Find("Sound").transform.Find("Hata").GetComponent<AudioSource>().Play();
        }
        // The timer is reset to 20 seconds and started after both hits and misses.
        TimeB.TimeSecond = 20;
        TimeB.PlayTime();
    }

    /// <summary>
    /// On "TimeUp" the bottom bar is reset and the turn passes to the robot with a fresh 20-second
    /// timer and a 3-second alert. Any other parameter is ignored.
    /// </summary>
    private void TimeEvents(string param, UnityEngine.Object obj)
    {
        if (param == "TimeUp")
        {
            BottomBr.Reset();
            RobotStart();
            TimeB.TimeSecond = 20;
            TimeB.PlayTime();
            TextB.AlertTime = 3;
            TextB.StartAlertText(SharedCls.LangStr[5],true);
            GameObject.Find("Sound").transform.Find("Hata").GetComponent<AudioSource>().Play();
            UserFalseAnim(0);
        }
    }

    /// <summary>
    /// With KeyboardStatus "All", keys fill the hidden boxes in order: a letter goes into the box
    /// marked "?", Delete steps back and Enter checks the answer. In other keyboard states a key
    /// press only stops the timer and, on the player's turn, slides the keyboard away, unless the
    /// press came from the random joker.
    /// </summary>
    private void KeyEvents(string param, UnityEngine.Object obj)
    {
        if (KeyB.KeyboardStatus == "All")
        {
            GameObject.Find("Sound").transform.Find("Button").GetComponent<AudioSource>().Play();
            if (param == "Enter")
            {
                // A correct board on Enter sets enterbasildi and ends the round at once through
                // GameEnd(1). A wrong board wipes every typed letter and passes the turn to the
                // robot.
                if (CheckWord())
                {
                    enterbasildi = true;
                    GameObject.Find("BottomBar").GetComponent<BottomBar>().KeyboardMove2();
                    StartCoroutine(GameEnd(1));
                }
                else
                {
                    // Each TahminHata call returns one box whose text is still visible, and the
                    // loop then hides it. Forty calls are therefore enough to clear all forty
                    // boxes.
                    for (int x = 0; x < 40; x++)
                    {
                        LBox lbb = TahminHata();
                        if(lbb!= null)
                        {
                            ((Text)lbb.transform.Find("Txt2").GetComponent<Text>()).enabled = false;
                            ((Text)lbb.transform.Find("Txt2").GetComponent<Text>()).text = "";
                        }
                    }
                    GameObject.Find("Sound").transform.Find("Hata").GetComponent<AudioSource>().Play();
                    ((Text)secilen.transform.Find("Txt2").GetComponent<Text>()).enabled = false;
                    ((Text)secilen.transform.Find("Txt2").GetComponent<Text>()).text = "";
                    secilen.StopLightLoop();
                    GameObject.Find("BottomBar").GetComponent<BottomBar>().KeyboardMove2();
                    RobotStart();
                    StartCoroutine(RobotWaitAlert(false));
                }
            }
            else if (param == "Delete")
            {
                // bricket is the box currently waiting for input. When its BoxIndex is above 1,
                // the highest-numbered box holding a typed letter becomes the "?" box again and
                // the waiting box is emptied, which moves the cursor back by one filled box.
                LBox bricket = CheckSolveLight();
                if (bricket != null)
                {
                    if (bricket.BoxIndex > 1)
                    {
                        LBox lbb = CheckSolveLet();
                        if (lbb != null)
                        {
                            ((Text)lbb.transform.Find("Txt2").GetComponent<Text>()).enabled = true;
                            ((Text)lbb.transform.Find("Txt2").GetComponent<Text>()).text = "?";
                            lbb.StartLightLoop();
                            secilen = lbb;
                            ((Text)bricket.transform.Find("Txt2").GetComponent<Text>()).enabled = false;
                            ((Text)bricket.transform.Find("Txt2").GetComponent<Text>()).text = "";
                            bricket.StopLightLoop();
                        }
                    }
                }
            }
            else
            {
                // The key is written into the waiting box first. The second search then skips that
                // box, because its text is visible and no longer "?".
                LBox bricket = CheckSolveLight();
                if (bricket != null)
                {
                    ((Text)bricket.transform.Find("Txt2").GetComponent<Text>()).enabled = true;
                    ((Text)bricket.transform.Find("Txt2").GetComponent<Text>()).text = param;
                    bricket.StopLightLoop();
                }
                // When no empty hidden box is left, the answer is complete. A correct board ends
                // the round through GameEnd(0), which waits 4 seconds; a wrong one is wiped after
                // HataGecikme's 4-second delay.
                bricket = CheckSolveLight();
                if (bricket != null)
                {
                    ((Text)bricket.transform.Find("Txt2").GetComponent<Text>()).enabled = true;
                    ((Text)bricket.transform.Find("Txt2").GetComponent<Text>()).text = "?";
                    secilen.StopLightLoop();
                    secilen = bricket;
                    bricket.StartLightLoop();
                }
                else
                {
                    if (CheckWord())
                    {
                        StartCoroutine(GameEnd(0));
                    }
                    else
                    {
                        StartCoroutine(HataGecikme());
                    }
                }
            }
        }
        else
        {
            // Outside solve mode the timer always stops. The keyboard slides away only on the
            // player's turn, and the one press flagged by RandomKullandim is skipped.
            TimeB.StopTime();
            if (UserOrder == 1)
            {
                if (!RandomKullandim)
                {
                    BottomBr.KeyboardMove2();
                    GameObject.Find("Sound").transform.Find("Button").GetComponent<AudioSource>().Play();
                }
                else
                {
                    RandomKullandim = false;
                }
            }
        }
    }

    /// <summary>
    /// Waits 4 seconds so the wrong complete answer stays visible. It then clears it and hands the
    /// turn to the robot in the same way as a wrong Enter.
    /// </summary>
    private IEnumerator HataGecikme()
    {
        yield return new WaitForSeconds(4);
        for (int x = 0; x < 40; x++)
        {
            LBox lbb = TahminHata();
            if (lbb != null)
            {
                ((Text)lbb.transform.Find("Txt2").GetComponent<Text>()).enabled = false;
                ((Text)lbb.transform.Find("Txt2").GetComponent<Text>()).text = "";
            }
        }
        GameObject.Find("Sound").transform.Find("Hata").GetComponent<AudioSource>().Play();
        ((Text)secilen.transform.Find("Txt2").GetComponent<Text>()).enabled = false;
        ((Text)secilen.transform.Find("Txt2").GetComponent<Text>()).text = "";
        secilen.StopLightLoop();
        GameObject.Find("BottomBar").GetComponent<BottomBar>().KeyboardMove2();
        RobotStart();
        StartCoroutine(RobotWaitAlert(false));
    }

    /// <summary>
    /// On "TurnStop" it reads WheelSlice. A numeric slice opens letter choice for the player or
    /// asks the robot for a letter. "Joker", "Bankrupt" and "Lucky" have their own branches, and
    /// anything else, including "Pass", falls into the last branch. On "Turn" it only stops the
    /// timer and can clear the first tutorial flag.
    /// </summary>
    private void WheelEvents(string param, UnityEngine.Object obj)
    {
        if (param == "TurnStop")
        {
            if (WheelTrn.WheelSlice != "Joker" && WheelTrn.WheelSlice != "Bankrupt" && WheelTrn.WheelSlice != "Pass" && WheelTrn.WheelSlice != "Lucky")
            {
                if (UserOrder == 1)
                {
                    // WordOpenRate at 100 or more shows the keyboard lock object and sets the
                    // random joker to 0. VowelOpenRate at 100 sets the vowel joker to 0, and both
                    // at 100 set all four jokers to 0 before letter choice opens.
                    if (TopQT.WordOpenRate >= 100)
                    {
                        GameObject.Find("Game").transform.Find("BottomBar").Find("Joker").Find("TopJoker").Find("KeyboardKilit").gameObject.SetActive(true);
                        BottomBr.SetRandom(0);
                    }
                    if (TopQT.VowelOpenRate >= 100)
                    {
                        BottomBr.SetVowel(0);
                    }
                    if (TopQT.WordOpenRate >= 100 && TopQT.VowelOpenRate >= 100)
                    {
                        BottomBr.SetJoker(0);
                        BottomBr.SetRandom(0);
                        BottomBr.SetVowel(0);
                        BottomBr.SetRespin(0);
                    }
                    BottomBr.WheelMove2();
                    TimeB.TimeSecond = 20;
                    TimeB.PlayTime();
                    WheelTrn.WheelLock = false;
                }
                else
                {
                    Robot.RobotLetter();
                }
                // A "5000" slice also plays the joker sound and the money animation for the side
                // that spun, on top of the normal numeric handling above.
                if (WheelTrn.WheelSlice == "5000")
                {
                    GameObject.Find("Sound").transform.Find("Joker").GetComponent<AudioSource>().Play();
                    if (UserOrder == 1)
                    {
                        UserTrueAnim(1);
                    }
                    else
                    {
                        UserFalseAnim(1);
                    }
                }
                TextB.AlertTime = 2;
                TextB.StartAlertText("$" + WheelTrn.WheelSlice,false);
            }
            else if (WheelTrn.WheelSlice == "Joker")
            {
                // The player's Joker slice adds to UserJoker1 and the player keeps the turn with
                // the wheel locked. The robot's Joker slice adds to UserJoker2 and calls
                // RobotStart so that it spins again.
                if (UserOrder == 1)
                {
                    UserTrueAnim(2);
                    WheelTrn.WheelLock = true;
                    UserJoker1++;
                    TextB.AlertTime = 2;
                    TextB.StartAlertText(SharedCls.LangStr[9], true);
                    StartCoroutine(PlayerWaitAlert(false));
                }
                else
                {
                    UserFalseAnim(2);
                    RobotStart();
                    UserJoker2++;
                    StartCoroutine(RobotWaitAlert(false));
                    TextB.AlertTime = 2;
                    TextB.StartAlertText("JOKER", false);
                }
                GameObject.Find("Sound").transform.Find("Joker").GetComponent<AudioSource>().Play();
            }
            else if (WheelTrn.WheelSlice == "Bankrupt")
            {
                // The player's bankrupt leaves UserMoney1 untouched here; BtnSkip zeroes it while
                // the slice still reads "Bankrupt". The robot's bankrupt spends one UserJoker2 if
                // it has any, otherwise UserMoney2 becomes 0, and the turn returns to the player.
                TextB.AlertTime = 2;
                TextB.StartAlertText(SharedCls.LangStr[11], false);
                if (UserOrder == 1)
                {
                    UserFalseAnim(0);
                    BottomBr.WheelMove2();
                    TimeB.TimeSecond = 20;
                    TimeB.PlayTime();
                    WheelTrn.WheelLock = false;
                }
                else
                {
                    UserTrueAnim(0);
                    if (UserJoker2 > 0)
                    {
                        UserJoker2--;
                        PlayerStart();
                        StartCoroutine(PlayerWaitAlert(false));
                    }
                    else
                    {
                        UserMoney2 = 0;
                        PlayerStart();
                        StartCoroutine(PlayerWaitAlert(false));
                    }
                }
                GameObject.Find("Sound").transform.Find("Pass").GetComponent<AudioSource>().Play();
            }
            else if (WheelTrn.WheelSlice == "Lucky")
            {
                if (UserOrder == 1)
                {
                    // StopAllCoroutines cancels every coroutine running on this component, such as
                    // pending alerts, HataGecikme or earlier slot timers, before the slot popup
                    // opens with its glow objects off and the green button enabled.
                    StopAllCoroutines();
                    if(Application.platform==RuntimePlatform.Android)
                    {
                        SharedCls.googleAnalytics.LogEvent("Game", "Lucky", "", 1);
                        Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Lucky");
                    }
                    ((Button)GameObject.Find("Game").transform.Find("LuckyPopUp").Find("Lucky").Find("BtnGreen").GetComponent<Button>()).interactable = true;
                    GameObject.Find("Game").transform.Find("LuckyPopUp").Find("Lucky").Find("Parla1").gameObject.SetActive(false);
                    GameObject.Find("Game").transform.Find("LuckyPopUp").Find("Lucky").Find("Parla2").gameObject.SetActive(false);
                    GameObject.Find("Game").transform.Find("LuckyPopUp").Find("Lucky").Find("Parla3").gameObject.SetActive(false);
                    PopUpGel(GameObject.Find("Game").transform.Find("LuckyPopUp").gameObject);
                    WheelTrn.WheelLock = false;
                    // LuckyDurum keeps the wait alerts from restarting the timer until BtnCollect
                    // clears it. LuckySay spins the slot by itself if the green button has not
                    // been pressed within 4 seconds.
                    LuckyDurum = true;
                    UserTrueAnim(2);
                    TextB.AlertTime = 2;
                    TextB.StartAlertText(SharedCls.LangStr[73], true);
                    BtnYesil = false;
                    StartCoroutine(LuckySay());
                    StartCoroutine(PlayerWaitAlert(false));
                    TimeB.StopTime();
                }
                else
                {
                    UserFalseAnim(2);
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        SharedCls.googleAnalytics.LogEvent("Game", "LuckyRobot", "", 1);
                        Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("LuckyRobot");
                    }
                    // The robot's Lucky slice spins at once through BtnLucky. When the reels stop,
                    // LuckyAnim hands control on through BtnCollect instead of granting a reward.
                    LuckyDurum = true;
                    StartCoroutine(RobotWaitAlert(false));
                    BtnLucky();
                    TextB.AlertTime = 2;
                    TextB.StartAlertText("LUCKY", false);
                    TimeB.StopTime();
                }
                GameObject.Find("Sound").transform.Find("Joker").GetComponent<AudioSource>().Play();
            }
            else
            {
                if (UserOrder == 1)
                {
                    UserFalseAnim(0);
                    BottomBr.WheelMove2();
                    TimeB.TimeSecond = 20;
                    TimeB.PlayTime();
                    WheelTrn.WheelLock = false;
                }
                else
                {
                    UserTrueAnim(0);
                    PlayerStart();
                    StartCoroutine(PlayerWaitAlert(false));
                }
                TextB.AlertTime = 2;
                TextB.StartAlertText(SharedCls.LangStr[12],false);
                GameObject.Find("Sound").transform.Find("Pass").GetComponent<AudioSource>().Play();
            }
        }
        else if (param == "Turn")
        {
            // With GameTutorial at 0 or below, the first spin switches off the "Tutorial1"
            // animator flag.
            if (SharedCls.GameTutorial <= 0)
            {
                GameObject.Find("Tutorial").GetComponent<Animator>().SetBool("Tutorial1", false);
            }
            TimeB.StopTime();
        }
    }

    /// <summary>
    /// Gives the player 4 seconds to press the green slot button. If BtnYesil is still false, it
    /// spins the slot for them.
    /// </summary>
    IEnumerator LuckySay()
    {
        yield return new WaitForSeconds(4);
        if (!BtnYesil)
        {
            StartCoroutine(LuckyAnim());
        }
    }

    /// <summary>
    /// Leaves the slot reward on screen for 4 seconds and then closes it through BtnCollect.
    /// </summary>
    IEnumerator LuckyPopUpSay()
    {
        yield return new WaitForSeconds(4);
        BtnCollect();
    }

    /// <summary>
    /// Hands the turn to the robot: UserOrder becomes 2, WheelLock false, Robot.RobotWheel starts
    /// its spin and the P2 bar is lit. The two tutorial hints are destroyed on the first turn
    /// change, whichever side it goes to.
    /// </summary>
    public void RobotStart()
    {
        WheelTrn.WheelLock = false;
        UserOrder = 2;
        Robot.RobotWheel();
        GameObject.Find("P1MoneyBar").GetComponent<Animator>().SetBool("Light", false);
        GameObject.Find("P2MoneyBar").GetComponent<Animator>().SetBool("Light", true);
        if (KlavyeTut != null)
        {
            Destroy(KlavyeTut);
        }
        if (SkipTut != null)
        {
            Destroy(SkipTut);
        }
    }

    /// <summary>
    /// Returns the turn to the player: UserOrder becomes 1, WheelLock true and the P1 bar is lit.
    /// No spin is started here, so play waits for the player's own spin.
    /// </summary>
    public void PlayerStart()
    {
        UserOrder = 1;
        WheelTrn.WheelLock = true;
        GameObject.Find("P1MoneyBar").GetComponent<Animator>().SetBool("Light", true);
        GameObject.Find("P2MoneyBar").GetComponent<Animator>().SetBool("Light", false);
        if (KlavyeTut != null)
        {
            Destroy(KlavyeTut);
        }
        if (SkipTut != null)
        {
            Destroy(SkipTut);
        }
    }

    /// <summary>
    /// Stops the timer and marks the first empty hidden box with a lit "?". That box becomes
    /// secilen, the box KeyEvents fills next.
    /// </summary>
    public void BtnSolve()
    {
        TimeB.StopTime();
        LBox bricket = CheckSolveLight();
        if (bricket != null)
        {
            ((Text)bricket.transform.Find("Txt2").GetComponent<Text>()).enabled = true;
            ((Text)bricket.transform.Find("Txt2").GetComponent<Text>()).text = "?";
            secilen = bricket;
            bricket.StartLightLoop();
        }
    }

    /// <summary>
    /// Scans LBox1 to LBox40 in order and returns the first hidden slot, meaning YellowBox set and
    /// OpenBox clear, whose second text is "?" or hidden. It returns null once every hidden slot
    /// holds a typed letter.
    /// </summary>
    private LBox CheckSolveLight()
    {
        for (int x = 0; x < 40; x++)
        {
            LBox lb = GameObject.Find("TopQTable").transform.Find("LBox" + (x + 1)).GetComponent<LBox>();
            Text txt = GameObject.Find("TopQTable").transform.Find("LBox" + (x + 1)).Find("Txt2").GetComponent<Text>();
            if (lb.YellowBox & !lb.OpenBox)
            {
                if (txt.text == "?" ||  !txt.enabled)
                {
                    return lb;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Returns the first hidden slot whose second text is visible, whether it holds a letter or
    /// "?", or null when none is left.
    /// </summary>
    private LBox TahminHata()
    {
        for (int x = 0; x < 40; x++)
        {
            LBox lb = GameObject.Find("TopQTable").transform.Find("LBox" + (x + 1)).GetComponent<LBox>();
            Text txt = GameObject.Find("TopQTable").transform.Find("LBox" + (x + 1)).Find("Txt2").GetComponent<Text>();
            if (lb.YellowBox & !lb.OpenBox)
            {
                if (txt.enabled)
                {
                    return lb;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Returns the highest-numbered box whose second text is visible and is not "?", without
    /// checking YellowBox or OpenBox. It returns null if there is none.
    /// </summary>
    private LBox CheckSolveLet()
    {
        LBox sonlb = null;
        for (int x = 0; x < 40; x++)
        {
            LBox lb = GameObject.Find("TopQTable").transform.Find("LBox" + (x + 1)).GetComponent<LBox>();
            Text txt = GameObject.Find("TopQTable").transform.Find("LBox" + (x + 1)).Find("Txt2").GetComponent<Text>();
            if (txt.enabled & txt.text != "?")
            {
                sonlb = lb;
            }
        }
        return sonlb;
    }

    /// <summary>
    /// True when every hidden slot's typed text equals its LBox.Text. It is also true when no
    /// hidden slot is left, for example after OpenAllBox.
    /// </summary>
    private bool CheckWord()
    {
        for (int x = 0; x < 40; x++)
        {
            LBox lb = GameObject.Find("TopQTable").transform.Find("LBox" + (x + 1)).GetComponent<LBox>();
            Text txt = GameObject.Find("TopQTable").transform.Find("LBox" + (x + 1)).Find("Txt2").GetComponent<Text>();
            if (lb.YellowBox & !lb.OpenBox)
            {
                if (lb.Text != txt.text)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Marks every yellow box as open and sets its Text to the typed text followed by " 1". With no
    /// hidden slot left, CheckWord then returns true, which is how BtnKazan reaches the win branch
    /// of GameEnd.
    /// </summary>
    private void OpenAllBox()
    {
        for (int x = 0; x < 40; x++)
        {
            LBox lb = GameObject.Find("TopQTable").transform.Find("LBox" + (x + 1)).GetComponent<LBox>();
            Text txt = GameObject.Find("TopQTable").transform.Find("LBox" + (x + 1)).Find("Txt2").GetComponent<Text>();
            if (lb.YellowBox)
            {
                lb.OpenBox = true;
                lb.Text = txt.text + " 1";
            }
        }
    }

    /// <summary>
    /// Waits 1 second, or 2 with pJoker, and every call in this class passes false. It then shows
    /// the robot's turn alert with "{0}" replaced by "Robotic" in upper case and resets the timer
    /// to 20, starting it only while no slot round is open.
    /// </summary>
    IEnumerator RobotWaitAlert(bool pJoker)
    {
        if (pJoker)
        {
            TextB.AlertTime = 2;
            TextB.StartAlertText(SharedCls.LangStr[13],true);
            yield return new WaitForSeconds(1);
        }
        yield return new WaitForSeconds(1);
        TextB.AlertTime = 2;
        TextB.StartAlertText(SharedCls.LangStr[7].Replace("{0}", "Robotic").ToUpper(), true);
        TimeB.TimeSecond = 20;
        if(!LuckyDurum)
        {
            TimeB.PlayTime();
        }
    }
    /// <summary>
    /// Same sequence for the player, using LangStr[8] as the alert text.
    /// </summary>
    IEnumerator PlayerWaitAlert(bool pJoker)
    {
        if (pJoker)
        {
            TextB.AlertTime = 2;
            TextB.StartAlertText(SharedCls.LangStr[13],true);
            yield return new WaitForSeconds(1);
        }
        yield return new WaitForSeconds(1);
        TextB.AlertTime = 2;
        TextB.StartAlertText(SharedCls.LangStr[8],true);
        TimeB.TimeSecond = 20;
        if (!LuckyDurum)
        {
            TimeB.PlayTime();
        }
    }

    /// <summary>
    /// pType 0, 1 and 2 choose the true, money or cool animation for the player's avatar, while the
    /// robot's avatar plays its false animation. Any other pType plays only the robot's animation.
    /// </summary>
    private void UserTrueAnim(int pType)
    {
        if (pType == 0)
        {
            GameObject.Find("P1Monitor").transform.Find("Avatar").GetComponent<Avatars>().TrueAnim();
        }
        else if (pType == 1)
        {
            GameObject.Find("P1Monitor").transform.Find("Avatar").GetComponent<Avatars>().MoneyAnim();
        }
        else if (pType == 2)
        {
            GameObject.Find("P1Monitor").transform.Find("Avatar").GetComponent<Avatars>().CoolAnim();
        }
        GameObject.Find("P2Monitor").transform.Find("Avatar").GetComponent<Avatars>().FalseAnim();
    }
    /// <summary>
    /// Mirror of UserTrueAnim: the player's avatar plays its false animation and pType chooses the
    /// robot's animation.
    /// </summary>
    private void UserFalseAnim(int pType)
    {
        GameObject.Find("P1Monitor").transform.Find("Avatar").GetComponent<Avatars>().FalseAnim();
        if (pType == 0)
        {
            GameObject.Find("P2Monitor").transform.Find("Avatar").GetComponent<Avatars>().TrueAnim();
        }
        else if (pType == 1)
        {
            GameObject.Find("P2Monitor").transform.Find("Avatar").GetComponent<Avatars>().MoneyAnim();
        }
        else if (pType == 2)
        {
            GameObject.Find("P2Monitor").transform.Find("Avatar").GetComponent<Avatars>().CoolAnim();
        }
    }

    /// <summary>
    /// Ends the round. With s 0 it first waits 4 seconds. Then, unless a GameEnd(0) follows an
    /// Enter solve, it checks the board. A correct board plays the celebration, saves a win,
    /// uploads the score and adjusts the robot level; a wrong one zeroes UserMoney1 and saves a
    /// loss. A loaded reward ad is offered before the money tallies start; otherwise they start at
    /// once, and on a loss only when PlayQuestCount is not 0.
    /// </summary>
    IEnumerator GameEnd(int s)
    {
        GameObject.Find("NAds").GetComponent<NAds>().ShowAdsCount();
        // From here on, NAdsEvents treats a completed reward ad as round money rather than gems.
        GameEnded = true;
        GameObject.Find("GameEnd").transform.Find("Middle").Find("MoneyBar").GetComponent<Animator>().Play("MoneyBar");
        GameObject.Find("Game").transform.Find("BottomBar").Find("Wheel").gameObject.active = false;
        TimeB.StopTime();
        // OynanmaSayisi counts finished rounds. The end screen shows it against 600, and BtnNext
        // sends the player home once it reaches 600.
        ObscuredPrefs.SetInt("OynanmaSayisi", ObscuredPrefs.GetInt("OynanmaSayisi") + 1);
        if (s == 0)
        {
            yield return new WaitForSeconds(4);
        }
        if (s == 1 || !enterbasildi)
        {
            // The board is checked twice. The first check only runs the celebration and its
            // 4-second pause, and the second one decides the result.
            if (CheckWord())
            {
                ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("GemTxt").GetComponent<Text>()).text = "" + ObscuredPrefs.GetInt("Gem");
                GameObject.Find("Confetti").GetComponent<ConfettiManager>().StartConfetti = true;
                GameObject.Find("Sound").transform.Find("Win").GetComponent<AudioSource>().Play();
                BottomBr.KeyboardMove2();
                ((Avatars)GameObject.Find("P1Monitor").transform.Find("Avatar").GetComponent<Avatars>()).enabled = false;
                GameObject.Find("P1Monitor").transform.Find("Avatar").GetComponent<Animator>().Play("AvCool");
                GameObject.Find("Wheel").SetActive(false);
                if (SharedCls.GPLoginDurumu && Application.platform == RuntimePlatform.Android)
                {
                    // The score reported here is the stored "ToplamPara", which does not yet
                    // include this round, because GameEndMoneyAnim adds it later.
                    Social.ReportScore(ObscuredPrefs.GetInt("ToplamPara"), "LEADERBOARD_ID", (bool success) => {
                    });
                }
                yield return new WaitForSeconds(4);
            }
            if (CheckWord())
            {
                Win = true;
                if (Application.platform == RuntimePlatform.Android)
                {
                    SharedCls.googleAnalytics.LogEvent("GameAction", "WinLose", "Win", 1);
                    Firebase.Analytics.FirebaseAnalytics.LogEvent("GameAction", "WinLose", "Win");
                    Firebase.Analytics.FirebaseAnalytics.LogEvent("GameAction", "WinMoney", UserMoney1);
                }
                Destroy(GameObject.Find("Confetti").gameObject);
                // "GalibiyetOrani" and "KaybetmeOrani" are incremented by one per win or loss.
                ObscuredPrefs.SetInt("GalibiyetOrani", ObscuredPrefs.GetInt("GalibiyetOrani") + 1);
                if (Application.platform == RuntimePlatform.Android)
                {
                    SharedCls.googleAnalytics.LogEvent("Score", SharedCls.UEmail, SharedCls.PlayPackIndex + " : " + SharedCls.PlayPackQuestIndex, UserMoney1);
                    Firebase.Analytics.FirebaseAnalytics.LogEvent("GameScore", "Score", UserMoney1);
                    Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Score", new Dictionary<string, string>()
                    {
                        { SharedCls.UEmail+" : "+SharedCls.PlayPackIndex+" : "+SharedCls.PlayPackQuestIndex, UserMoney1.ToString() },
                    });
                }

                ((Text)GameObject.Find("GameEnd").transform.Find("Top").Find("Board").Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[21];
                ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("Item1").Find("Title").GetComponent<Text>()).text = ObscuredPrefs.GetInt("OynanmaSayisi").ToString()+"/ 600";
                int YuzdelikIslem = Mathf.FloorToInt(((int)SharedCls.GemMoney / 10000f) * 100f);
                ((Image)GameObject.Find("GameEnd").transform.Find("Middle").Find("GemBar").Find("Progress").GetComponent<Image>()).fillAmount = 0;
                GameObject.Find("GameEnd").GetComponent<Animator>().Play("GameEnd");
                string QuestID = "";
                // QuestID takes the third '|' field of PlayPackData when that string is not empty.
                // For example, "4|1200|7:2|3:1" with quest index 5 gives "7:2:5"; with empty
                // PlayPackData it is just the quest index.
                if (SharedCls.PlayPackData != "")
                {
                    QuestID = SharedCls.PlayPackData.Split('|')[2] + ":" + SharedCls.PlayPackQuestIndex;
                }
                else
                {
                    QuestID = SharedCls.PlayPackQuestIndex + "";
                }
                // PackData is saved as "count|money|QuestID|wins:losses". A win adds UserMoney1 to
                // the pack money and one win, and the count advances unless PlayQuestCount already
                // equals PlayMaxQuest. For example, count 4, money 1200 and record 3:1 with a 3000
                // win give "5|4200|...|4:1".
                if (SharedCls.PlayQuestCount != SharedCls.PlayMaxQuest)
                {
                    PlayerPrefs.SetString("PackData" + SharedCls.PlayPackIndex, (SharedCls.PlayQuestCount + 1).ToString() + "|" + ((UserMoney1 + SharedCls.GetPackMoney()).ToString() + "|" + QuestID + "|" + (SharedCls.GetPackGalibiyet() + 1) + ":" + SharedCls.GetPackMalubiyet()));
                }
                else
                {
                    PlayerPrefs.SetString("PackData" + SharedCls.PlayPackIndex, (SharedCls.PlayQuestCount).ToString() + "|" + ((UserMoney1 + SharedCls.GetPackMoney()).ToString() + "|" + QuestID + "|" + (SharedCls.GetPackGalibiyet() + 1) + ":" + SharedCls.GetPackMalubiyet()));

                }

                // pPuanTip is 1 for this win call and 0 in the loss branch. A loss uploads a score
                // of 0.
                StartCoroutine(KayitWeb(SharedCls.UEmail, SharedCls.FaceId, UserMoney1, SharedCls.PlayPackIndex, 1, SharedCls.FaceName));
                // A player win raises the robot level by one up to 10, and a loss lowers it by one
                // down to 1. Both are saved under "RobotLevel".
                if (Robot.RobotLevel < 10)
                {
                    Robot.RobotLevel++;
                    PlayerPrefs.SetInt("RobotLevel", Robot.RobotLevel);
                }
                // If a reward ad is ready, the popup offers +10.000 and the tallies wait for its
                // completion or close in NAdsEvents; otherwise GameEndMoneyAnim runs now.
                if (GameObject.Find("NAds").GetComponent<NAds>().IsLoadedAdMobReward())
                {
                    ((Text)GameObject.Find("Game").transform.Find("RewardPopUp").Find("Btn").Find("Txt").GetComponent<Text>()).text = "" + SharedCls.LangStr[230].Replace("{0}", "+10.000");
                    PopUpGel(Canvas.transform.Find("RewardPopUp").gameObject);
                }
                else
                {
                    GameEndMoneyAnim(Win);
                }
            }
            else
            {
                Win = false;
                UserMoney1 = 0;
                if (Application.platform == RuntimePlatform.Android)
                {
                    SharedCls.googleAnalytics.LogEvent("GameAction", "WinLose", "Lose", 1);
                    Firebase.Analytics.FirebaseAnalytics.LogEvent("GameAction", "WinLose", "Lose");
                }
                ObscuredPrefs.SetInt("KaybetmeOrani", ObscuredPrefs.GetInt("KaybetmeOrani") + 1);
                ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("GemTxt").GetComponent<Text>()).text = "" + ObscuredPrefs.GetInt("Gem");
                ((Text)GameObject.Find("GameEnd").transform.Find("Top").Find("Board").Find("Txt").GetComponent<Text>()).text = ""+SharedCls.LangStr[28];
                ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("Item1").Find("Title").GetComponent<Text>()).text = ObscuredPrefs.GetInt("OynanmaSayisi").ToString()+"/ 600";
                ((Image)GameObject.Find("GameEnd").transform.Find("Middle").Find("GemBar").Find("Progress").GetComponent<Image>()).fillAmount = 0;
                GameObject.Find("GameEnd").GetComponent<Animator>().Play("GameEnd");

                if (GameObject.Find("NAds").GetComponent<NAds>().IsLoadedAdMobReward())
                {
                    ((Text)GameObject.Find("Game").transform.Find("RewardPopUp").Find("Btn").Find("Txt").GetComponent<Text>()).text = ""+SharedCls.LangStr[230].Replace("{0}","+10.000");
                    PopUpGel(Canvas.transform.Find("RewardPopUp").gameObject);
                }
                else
                {
                    // Without a ready ad, a loss runs only TotalMoneyAnim(false). That shows the
                    // rounds bar and lifetime total but banks nothing, since TotalWonMoneyAnim
                    // does nothing when its flag is false.
                    if (SharedCls.PlayQuestCount != 0)
                    {
                        StartCoroutine(TotalMoneyAnim(false));
                    }
                }
                string QuestID = "";
                if (SharedCls.PlayPackData != "")
                {
                    QuestID = SharedCls.PlayPackData.Split('|')[2] + ":" + SharedCls.PlayPackQuestIndex;
                }
                else
                {
                    QuestID = SharedCls.PlayPackQuestIndex + "";
                }
                // The loss record always advances the count, leaves the pack money unchanged and
                // adds one loss. For example, "4|1200|...|3:1" becomes "5|1200|...|3:2".
                PlayerPrefs.SetString("PackData" + SharedCls.PlayPackIndex, (SharedCls.PlayQuestCount + 1).ToString() + "|" + (SharedCls.GetPackMoney()).ToString() + "|" + QuestID + "|" + SharedCls.GetPackGalibiyet() + ":" + (SharedCls.GetPackMalubiyet() + 1));
                StartCoroutine(KayitWeb(SharedCls.UEmail, SharedCls.FaceId, 0, SharedCls.PlayPackIndex, 0, SharedCls.FaceName));
                GameObject.Find("GameEnd").GetComponent<Animator>().Play("GameEnd");
                GameObject.Find("Sound").transform.Find("Lose").GetComponent<AudioSource>().Play();
                if (Robot.RobotLevel > 1)
                {
                    Robot.RobotLevel--;
                    PlayerPrefs.SetInt("RobotLevel", Robot.RobotLevel);
                }
            }
        }
    }

    /// <summary>
    /// Public entry point that starts TotalMoneyAnim with the given flag.
    /// </summary>
    public void TotalMoneyOynat(bool pBool)
    {
        StartCoroutine(TotalMoneyAnim(pBool));
    }

    /// <summary>
    /// Fills the rounds-played bar toward OynanmaSayisi/600, clamped to 0..1, by 0.001 every 0.01
    /// seconds; 150 rounds target 0.25, about 250 steps from empty. The overshoot check sets
    /// fillAmount exactly to the target, so the inequality loop can end. It then writes the
    /// lifetime total and starts TotalWonMoneyAnim.
    /// </summary>
    IEnumerator TotalMoneyAnim(bool Kazandim)
    {
        ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("MoneyTxt").GetComponent<Text>()).text = "" + (SharedCls.GemMoney + UserMoney1);
        ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("Item2").Find("Value").GetComponent<Text>()).text = "$"+string.Format("{0:0,0}", ObscuredPrefs.GetInt("ToplamPara")- (SharedCls.GemMoney + UserMoney1));
        float OlmasiGerekenKonum = Mathf.Clamp(ObscuredPrefs.GetInt("OynanmaSayisi") /600f, 0f, 1f);
        while (OlmasiGerekenKonum != ((Image)GameObject.Find("GameEnd").transform.Find("Middle").Find("Item1").Find("ImgDoluBar").GetComponent<Image>()).fillAmount)
        {
            ((Image)GameObject.Find("GameEnd").transform.Find("Middle").Find("Item1").Find("ImgDoluBar").GetComponent<Image>()).fillAmount += 0.001f;
            if ((((Image)GameObject.Find("GameEnd").transform.Find("Middle").Find("Item1").Find("ImgDoluBar").GetComponent<Image>()).fillAmount) > OlmasiGerekenKonum)
            {
                ((Image)GameObject.Find("GameEnd").transform.Find("Middle").Find("Item1").Find("ImgDoluBar").GetComponent<Image>()).fillAmount = OlmasiGerekenKonum;
            }
            yield return new WaitForSeconds(0.01f);
        }
        if(ObscuredPrefs.GetInt("ToplamPara")<50)
        {
            ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("Item2").Find("Value").GetComponent<Text>()).text = "$"+ string.Format("{0:0,0}", ObscuredPrefs.GetInt("ToplamPara"));
        }
        else
        {
            ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("Item2").Find("Value").GetComponent<Text>()).text = "$" + string.Format("{0:0,0}", ObscuredPrefs.GetInt("ToplamPara"));
        }
        StartCoroutine(TotalWonMoneyAnim(Kazandim));

        yield return null;
    }

    /// <summary>
    /// Shows the gem total minus YedekGem, then counts the label from 1 up to YedekGem in
    /// 0.05-second steps before starting TotalWonMoneyAnim.
    /// </summary>
    IEnumerator TotalGemsAnim(bool Kazandim)
    {
        int GosterilecekPara = 0;
        ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("GemTxt").GetComponent<Text>()).text = "" + (SharedCls.Gem - ObscuredPrefs.GetInt("YedekGem"));
        for (int i = 0; i < ObscuredPrefs.GetInt("YedekGem"); i++)
        {
            GosterilecekPara++;
            ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("GemTxt").GetComponent<Text>()).text = ""+ GosterilecekPara;
            yield return new WaitForSeconds(0.05f);
        }
        StartCoroutine(TotalWonMoneyAnim(Kazandim));
        yield return null;
    }
    /// <summary>
    /// Only when Kazandim is true: it counts the pool plus round money down by 100 every 0.01
    /// seconds while the gem bar grows by 0.01 per step. About every 10000 the bar fills, the gem
    /// label goes up by one and Patlat fires. For example, 25000 takes 250 steps, gives two bursts
    /// and sets GemMoney to 5000.
    /// </summary>
    IEnumerator TotalWonMoneyAnim(bool Kazandim)
    {
        if (Kazandim)
        {
            float GemMoney = SharedCls.GemMoney + (int)UserMoney1;
            int VerilecekGem = (int)GemMoney / 10000;
            int KalmasiGerekenMiktar = (int)GemMoney % 10000;
            Debug.Log(KalmasiGerekenMiktar);
            while (GemMoney > 0)
            {
                GemMoney -= 100;
                ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("MoneyTxt").GetComponent<Text>()).text = "$" + string.Format("{0:0,0}", GemMoney);
                ((Image)GameObject.Find("GameEnd").transform.Find("Middle").Find("GemBar").Find("Progress").GetComponent<Image>()).fillAmount += 0.01f;
                if (((Image)GameObject.Find("GameEnd").transform.Find("Middle").Find("GemBar").Find("Progress").GetComponent<Image>()).fillAmount >= 1)
                {
                    (((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("GemTxt").GetComponent<Text>()).text) = "" + (int.Parse(((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("GemTxt").GetComponent<Text>()).text) + 1);
                    GameObject.Find("GameEnd").transform.Find("Middle").Find("GemBar").Find("Progress").GetComponent<Image>().fillAmount = 0;
                    Patlat();
                }
                yield return new WaitForSeconds(0.01f);
            }
            ((Text)GameObject.Find("GameEnd").transform.Find("Middle").Find("MoneyTxt").GetComponent<Text>()).text = "$0";
            SharedCls.GemMoney = KalmasiGerekenMiktar;
            Debug.Log(ObscuredPrefs.GetInt("GemMoney"));
        }
        yield return null;
    }

    /// <summary>
    /// Picks one of LBox1 to LBox40 at random, since Random.Range(1, 41) excludes 41. It returns
    /// that box's letter when the box is a hidden slot that KeyB.VowelCheck rejects, and otherwise
    /// calls itself for a fresh draw until such a box is hit.
    /// </summary>
    private string RandomCons()
    {
        LBox lb;
        lb = GameObject.Find("TopQTable").transform.Find("LBox" + UnityEngine.Random.Range(1, 41)).GetComponent<LBox>();
        if (lb.YellowBox && !lb.OpenBox)
        {
            if (!KeyB.VowelCheck(lb.Text))
            {
                return lb.Text;
            }
        }
        return RandomCons();
    }

    /// <summary>
    /// Skips the interstitial count after a rewarded ad. When "RateKontrol" is 0 and the visit
    /// counter equals RateIstenilen, it shows the rating popup and stays in the scene. Otherwise it
    /// counts the visit and loads the entry scene with PackageScreenState 0. With the seed of 3,
    /// the popup appears when the counter reaches 3 and again at 5.
    /// </summary>
    public void BtnHome()
    {
        if(!Rewarded)
        {
            GameObject.Find("NAds").GetComponent<NAds>().ShowAdsCount();
        }
       if (ObscuredPrefs.GetInt("RateKontrol") == 0 && ObscuredPrefs.GetInt("RateGirisKontrol") == ObscuredPrefs.GetInt("RateIstenilen"))
        {
            ObscuredPrefs.SetInt("RateIstenilen", 5);
            PopUpGel(Canvas.transform.Find("RatePopUp").gameObject);
        }
        else
        {
            ObscuredPrefs.SetInt("RateGirisKontrol", ObscuredPrefs.GetInt("RateGirisKontrol") + 1);
            SharedCls.PackageScreenState = 0;
            Application.LoadLevel("GirisEkran");
        }
    }

    /// <summary>
    /// Same rating check as BtnHome while fewer than 600 rounds have been played. Next it offers
    /// the gem campaign once per scene if gems are below 10 and the "200Gems" flag is unset.
    /// Otherwise it loads the entry scene with PackageScreenState 1. From 600 rounds on it defers
    /// to BtnHome.
    /// </summary>
    public void BtnNext()
    {
        if(!Rewarded)
        {
            GameObject.Find("NAds").GetComponent<NAds>().ShowAdsCount();
        }
        if (ObscuredPrefs.GetInt("OynanmaSayisi") < 600)
        {
            if (ObscuredPrefs.GetInt("RateKontrol") == 0 && ObscuredPrefs.GetInt("RateGirisKontrol") == ObscuredPrefs.GetInt("RateIstenilen"))
            {
                ObscuredPrefs.SetInt("RateIstenilen", 5);
                PopUpGel(Canvas.transform.Find("RatePopUp").gameObject);
            }
            else if (SharedCls.Gem < 10 && !ObscuredPrefs.GetBool("200Gems") && !CampaingPopUpShow)
            {
                SharedCls.googleAnalytics.LogEvent("InApp", "200GemsPopUpShow", "" + SharedCls.UEmail, 1);
                PopUpGel(Canvas.transform.Find("CampaingPopUp").gameObject);
                CampaingPopUpShow = true;
            }
            else
            {
                ObscuredPrefs.SetInt("RateGirisKontrol", ObscuredPrefs.GetInt("RateGirisKontrol") + 1);
                SharedCls.PackageScreenState = 1;
                Application.LoadLevel("GirisEkran");
            }
        }
        else
        {
            BtnHome();
        }
    }

    /// <summary>
    /// Uses an owned vowel joker, or the unlimited mode, first. With none owned it spends 5 gems if
    /// there are enough. Failing both, it stops the timer and opens the gem popup. Gem spending is
    /// saved under "Gem" and the top label is refreshed.
    /// </summary>
    public void BtnVowel()
    {
        if (VowelJoker > 0 || SinirsizJoker)
        {
            BottomBr.JokerMove2(2);
            StartCoroutine(PlayerWaitAlert(false));
            WheelTrn.WheelLock = true;
            if (SinirsizJoker == false)
            {
                VowelJoker--;
            }
            if(Application.platform==RuntimePlatform.Android && SinirsizJoker == false)
            {
                SharedCls.googleAnalytics.LogEvent("Game", SharedCls.UEmail, "Vowel", 1);
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Game", new Dictionary<string, string>()
                {
                    { SharedCls.UEmail, "Vowel" },
                });
            }
        }
        else if (SharedCls.Gem >= 5 && VowelJoker < 1)
        {
            BottomBr.JokerMove2(2);
            StartCoroutine(PlayerWaitAlert(false));
            WheelTrn.WheelLock = true;
            SharedCls.Gem = SharedCls.Gem - 5;
            ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
            ((Text)GameObject.Find("Game").transform.Find("TopBar").Find("Gem").Find("Txt").GetComponent<Text>()).text = "" + ObscuredPrefs.GetInt("Gem");
            if (Application.platform == RuntimePlatform.Android)
            {
                SharedCls.googleAnalytics.LogEvent("Game", SharedCls.UEmail, "Vowel", 1);
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Game", new Dictionary<string, string>()
                {
                    { SharedCls.UEmail, "Vowel" },
                });
            }
        }
        else
        {
            TimeB.StopTime();
            PopUpGel(Canvas.transform.Find("DiamondPopUp").gameObject);
        }
    }

    /// <summary>
    /// Switching StoreGrp off and on again runs its components' OnDisable and OnEnable once more.
    /// The gem popup then closes, the store opens, and the popup background is hidden 0.4 seconds
    /// later.
    /// </summary>
    public void BtnStoreGel()
    {
        StoreGrp.SetActive(false);
        StoreGrp.SetActive(true);
        PopUpGit(Canvas.transform.Find("DiamondPopUp").gameObject);
        PopUpGel(Canvas.transform.Find("Store").gameObject);
        StartCoroutine(BgSay());
    }

    /// <summary>
    /// Spends an owned joker, or 3 gems when none is owned. Unlike the other joker buttons, it
    /// hands the turn to the robot through RobotStart.
    /// </summary>
    public void BtnJoker()
    {
        if (UserJoker1 > 0 || SinirsizJoker)
        {
            BottomBr.JokerMove2(3);
            RobotStart();
            StartCoroutine(RobotWaitAlert(false));
            if (SinirsizJoker == false)
            {
                UserJoker1--;
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                SharedCls.googleAnalytics.LogEvent("Game", SharedCls.UEmail, "Joker", 1);
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Game", new Dictionary<string, string>()
                {
                    { SharedCls.UEmail, "Joker" },
                });
            }
        }
        else if (SharedCls.Gem >= 3 && UserJoker1 < 1)
        {
            BottomBr.JokerMove2(3);
            RobotStart();
            StartCoroutine(RobotWaitAlert(false));
            SharedCls.Gem = SharedCls.Gem - 3;
            ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
            ((Text)GameObject.Find("Game").transform.Find("TopBar").Find("Gem").Find("Txt").GetComponent<Text>()).text = "" + ObscuredPrefs.GetInt("Gem");
            if (Application.platform == RuntimePlatform.Android)
            {
                SharedCls.googleAnalytics.LogEvent("Game", SharedCls.UEmail, "Joker", 1);
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Game", new Dictionary<string, string>()
                {
                    { SharedCls.UEmail, "Joker" },
                });
            }
        }
        else
        {
            TimeB.StopTime();
            PopUpGel(Canvas.transform.Find("DiamondPopUp").gameObject);
        }
    }

    /// <summary>
    /// Spends an owned respin joker, or 4 gems, and keeps the player's turn with the wheel locked;
    /// otherwise it pauses and opens the gem popup.
    /// </summary>
    public void BtnRespin()
    {
        if (ReSpinJoker > 0 || SinirsizJoker)
        {
            BottomBr.JokerMove2(3);
            StartCoroutine(PlayerWaitAlert(false));
            WheelTrn.WheelLock = true;
            if (SinirsizJoker == false)
            {
                ReSpinJoker--;
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                SharedCls.googleAnalytics.LogEvent("Game", SharedCls.UEmail, "ReSpin", 1);
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Game", new Dictionary<string, string>()
                {
                    { SharedCls.UEmail, "ReSpin" },
                });
            }
        }
        else if (SharedCls.Gem >= 4 && ReSpinJoker < 1)
        {
            BottomBr.JokerMove2(3);
            StartCoroutine(PlayerWaitAlert(false));
            WheelTrn.WheelLock = true;
            SharedCls.Gem = SharedCls.Gem - 4;
            ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
            ((Text)GameObject.Find("Game").transform.Find("TopBar").Find("Gem").Find("Txt").GetComponent<Text>()).text = "" + ObscuredPrefs.GetInt("Gem");
            if (Application.platform == RuntimePlatform.Android)
            {
                SharedCls.googleAnalytics.LogEvent("Game", SharedCls.UEmail, "ReSpin", 1);
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Game", new Dictionary<string, string>()
                {
                    { SharedCls.UEmail, "ReSpin" },
                });
            }
        }
        else
        {
            TimeB.StopTime();
            PopUpGel(Canvas.transform.Find("DiamondPopUp").gameObject);
        }
    }

    /// <summary>
    /// Reveals a random hidden consonant by passing RandomCons() to TopQT.KeyEvent with
    /// KeyboardStatus set to "Cons". RandomKullandim is set first so that the key event that
    /// follows is absorbed. It costs an owned random joker or 4 gems.
    /// </summary>
    public void BtnRandom()
    {
        if (RandomJoker > 0 || SinirsizJoker)
        {
            RandomKullandim = true;
            KeyB.KeyboardStatus = "Cons";
            TopQT.KeyEvent(RandomCons(), null);
            BottomBr.JokerMove2(3);
            StartCoroutine(PlayerWaitAlert(false));
            WheelTrn.WheelLock = true;
            if (SinirsizJoker == false)
            {
                RandomJoker--;
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                SharedCls.googleAnalytics.LogEvent("Game", SharedCls.UEmail, "Random", 1);
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Game", new Dictionary<string, string>()
                {
                    { SharedCls.UEmail, "Random" },
                });
            }
        }
        else if (SharedCls.Gem >= 4 && RandomJoker < 1)
        {
            RandomKullandim = true;
            KeyB.KeyboardStatus = "Cons";
            TopQT.KeyEvent(RandomCons(), null);
            BottomBr.JokerMove2(3);
            StartCoroutine(PlayerWaitAlert(false));
            WheelTrn.WheelLock = true;
            SharedCls.Gem = SharedCls.Gem - 4;
            ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
            ((Text)GameObject.Find("Game").transform.Find("TopBar").Find("Gem").Find("Txt").GetComponent<Text>()).text = "" + ObscuredPrefs.GetInt("Gem");
            if (Application.platform == RuntimePlatform.Android)
            {
                SharedCls.googleAnalytics.LogEvent("Game", SharedCls.UEmail, "Random", 1);
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Game", new Dictionary<string, string>()
                {
                    { SharedCls.UEmail, "Random" },
                });
            }
        }
        else
        {
            TimeB.StopTime();
            PopUpGel(Canvas.transform.Find("DiamondPopUp").gameObject);
        }
    }

    /// <summary>
    /// Passes the turn to the robot and resets the bottom bar. If the wheel still shows "Bankrupt",
    /// the player's round money is zeroed first.
    /// </summary>
    public void BtnSkip()
    {
        if (WheelTrn.WheelSlice == "Bankrupt")
        {
            UserMoney1 = 0;
            RobotStart(); StartCoroutine(RobotWaitAlert(false));
        }
        else
        {
            RobotStart();
            StartCoroutine(RobotWaitAlert(false));
        }
        BottomBr.Reset();
    }
    /// <summary>
    /// Closing the gem popup restarts the turn timer at 20 seconds.
    /// </summary>
    public void BtnPopUp1Close()
    {
        TimeB.TimeSecond = 20;
        TimeB.PlayTime();
        PopUpGit(Canvas.transform.Find("DiamondPopUp").gameObject);
    }
    public void BtnPopUp2Close()
    {

        PopUpGit(Canvas.transform.Find("RatePopUp").gameObject);
        StartCoroutine(BgSay());
    }
    /// <summary>
    /// Setting "RateKontrol" to 1 keeps the rating popup from appearing again, because both checks
    /// require 0. It then opens the store page and closes the popup.
    /// </summary>
    public void BtnOyla()
    {
        ObscuredPrefs.SetInt("RateKontrol", 1);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ng.happywheels");
        BtnPopUp2Close();
    }
    /// <summary>
    /// Shows and fades the gem icon on the end screen, plays its sound and turns on the particle
    /// burst, once per gem gained during the tally.
    /// </summary>
    public void Patlat()
    {
        GameObject.Find("GameEnd").transform.Find("Middle").Find("GemBar").Find("Gem2").gameObject.SetActive(true);
        ((Image)GameObject.Find("GameEnd").transform.Find("Middle").Find("GemBar").Find("Gem2").GetComponent<Image>()).enabled = true;
        GameObject.Find("GameEnd").transform.Find("Middle").Find("GemBar").Find("Gem2").GetComponent<FadeOut>().baslat();
        GameObject.Find("GameEnd").transform.Find("Middle").Find("GemBar").Find("Gem2").GetComponent<AudioSource>().Play();
        GameObject.Find("GameEnd").transform.Find("Middle").Find("GemBar").transform.Find("Particle System").gameObject.SetActive(true);
    }
    /// <summary>
    /// Ends the round through GameEnd(1) without the 4-second wait. The result still follows
    /// CheckWord on the board as it stands.
    /// </summary>
    public void BtnKaybet()
    {
        StartCoroutine(GameEnd(1));
    }

    /// <summary>
    /// Opens every box so that CheckWord passes, sets UserMoney1 to the given amount and ends the
    /// round, so the win branch banks exactly that amount.
    /// </summary>
    public void BtnKazan(int pInt)
    {
        OpenAllBox();
        UserMoney1 = pInt;
        StartCoroutine(GameEnd(1));
    }

    /// <summary>
    /// Posts the round result as form fields to the score service unless HileVar is set. An error
    /// or the response text is only printed, and nothing retries or changes game state.
    /// </summary>
    IEnumerator KayitWeb(string pEmail, string pFaceId, int pScore, int pLevel, int pPuanTip, string pName)
    {
        if (!HileVar)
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
            WWW w = new WWW("http://scores.example/Service/GameScore/GameScore.aspx", form);
            yield return w;
            if (w.error != null)
            {
                print(w.error);
            }
            else
            {
                print("Yolladım : " + w.text);

            }
        }
    }

    /// <summary>
    /// Marks the green button as pressed so that LuckySay stands down, then spins the slot.
    /// </summary>
    public void BtnLucky()
    {
        BtnYesil = true;
        StartCoroutine(LuckyAnim());
    }
    /// <summary>
    /// On the player's turn it cancels every coroutine, closes the slot popup, clears LuckyDurum,
    /// resumes the timer and locks the wheel. On the robot's turn it lets the robot spin again with
    /// a fresh alert and resumes the timer.
    /// </summary>
    public void BtnCollect()
    {
        if (UserOrder == 1)
        {
            StopAllCoroutines();
            PopUpGit(GameObject.Find("Game").transform.Find("LuckyPopUp").gameObject);
            GameObject.Find("Game").transform.Find("LuckyPopUp").Find("Lucky").GetComponent<Animator>().StopPlayback();
            LuckyDurum = false;
            TimeB.PlayTime();
            WheelTrn.WheelLock = true;
        }
        else
        {
            RobotStart();
            StartCoroutine(RobotWaitAlert(false));
            ((Animator)GameObject.Find("Game").transform.Find("LuckyPopUp").Find("Lucky").GetComponent<Animator>()).StopPlayback();
            LuckyDurum = false;
            TimeB.PlayTime();
        }
    }

    /// <summary>
    /// Spins the three slot reels, stops them one after another and grants a reward according to
    /// sans.
    /// </summary>
    IEnumerator LuckyAnim()
    {
        TimeB.StopTime();
        ((Button)GameObject.Find("Game").transform.Find("LuckyPopUp").Find("Lucky").Find("BtnGreen").GetComponent<Button>()).interactable = false;
        // Random.Range with int arguments excludes the upper bound, so sans is 0 to 3.
        int sans = UnityEngine.Random.Range(0, 4);
        GameObject bar1 = GameObject.Find("Game").transform.Find("LuckyPopUp").Find("Lucky").Find("BarSprite1").Find("Bar").gameObject;
        GameObject bar2 = GameObject.Find("Game").transform.Find("LuckyPopUp").Find("Lucky").Find("BarSprite2").Find("Bar").gameObject;
        GameObject bar3 = GameObject.Find("Game").transform.Find("LuckyPopUp").Find("Lucky").Find("BarSprite3").Find("Bar").gameObject;
        Vector3 konum = bar1.transform.localPosition;
        Vector3 konum2 = bar2.transform.localPosition;
        Vector3 konum3 = bar3.transform.localPosition;
        float yedeky = bar1.transform.localPosition.y;
        for (int i = 0; i < 35; i++)
        {
            // Each step raises the reels by 100. Passing 4570 wraps them to -593, and in this
            // first loop the wrap also sets every middle picture to jokerler[sans], so the result
            // appears the first time the reels wrap.
            konum.y += 100;
            if (konum.y > 4570)
            {
                ((Image)bar1.transform.Find("Orta").GetComponent<Image>()).sprite = jokerler[sans];
                ((Image)bar2.transform.Find("Orta").GetComponent<Image>()).sprite = jokerler[sans];
                ((Image)bar3.transform.Find("Orta").GetComponent<Image>()).sprite = jokerler[sans];
                konum.y = -593;
            }
            konum2.y = konum.y;
            konum3.y = konum.y;
            bar1.transform.localPosition = konum;
            bar2.transform.localPosition = konum2;
            bar3.transform.localPosition = konum3;
            yield return new WaitForSeconds(0.000005f);
        }
        // The reels stop one at a time: bar1 snaps back to its starting height after 35 steps,
        // bar2 after another 25 and bar3 after a further 25, all ending at yedeky.
        konum.y = yedeky;
        bar1.transform.localPosition = konum;
        for (int i = 0; i < 25; i++)
        {
            konum.y += 100;
            if (konum.y > 4570)
            {
                konum.y = -593;
            }
            konum2.y = konum.y;
            konum3.y = konum.y;
            bar2.transform.localPosition = konum2;
            bar3.transform.localPosition = konum3;
            yield return new WaitForSeconds(0.000005f);
        }
        konum2.y = yedeky;
        bar2.transform.localPosition = konum2;
        for (int i = 0; i < 25; i++)
        {
            konum.y += 100;
            if (konum.y > 4570)
            {
                konum.y = -593;
            }
            konum3.y = konum.y;
            bar3.transform.localPosition = konum3;
            yield return new WaitForSeconds(0.000005f);
        }
        konum3.y = yedeky;
        bar3.transform.localPosition = konum3;
        GameObject.Find("Game").transform.Find("LuckyPopUp").Find("Lucky").GetComponent<Animator>().Play("Parla");
        // On the player's turn the reward is one joker: 0 vowel, 1 UserJoker1, 2 respin, 3 random.
        // The popup then closes after 4 seconds through LuckyPopUpSay.
        if (UserOrder == 1)
        {
            switch (sans)
            {
                case 0:
                    VowelJoker++;
                    break;
                case 6:
                    SharedCls.Gem += 4;
                    ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
                    ((Text)GameObject.Find("Game").transform.Find("TopBar").Find("Gem").Find("Txt").GetComponent<Text>()).text = "" + ObscuredPrefs.GetInt("Gem");
                    ((Text)GameObject.Find("Game").transform.Find("TopBar").Find("Gem").Find("Txt").GetComponent<Text>()).text = "" + ObscuredPrefs.GetInt("Gem");
                    break;
                case 1:
                    UserJoker1++;
                    break;
                case 2:
                    ReSpinJoker++;
                    break;
                case 3:
                    RandomJoker++;
                    break;
            }
            StartCoroutine(LuckyPopUpSay());
        }
        else
        {
            BtnCollect();
        }
        yield return new WaitForSeconds(0.001f);
        Renk.a = 1;
    }
    /// <summary>
    /// Hides the popup background 0.4 seconds after a store or rating popup has been handled.
    /// </summary>
    IEnumerator BgSay()
    {
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("Game").transform.Find("PopUpBg").gameObject.SetActive(false);
    }
    /// <summary>
    /// Returns true as soon as any hidden slot holds a letter from the consonant list for
    /// SharedCls.Lang. The TUR list adds extra letters, and every other language uses the base
    /// list. It returns false when no hidden slot matches.
    /// </summary>
    public bool RandomJokerIzin()
    {
        bool kontrol = false;
        string hecelerim = "B,C,D,F,G,H,J,K,L,M,N,P,Q,R,S,T,V,W,X,Y,Z";
        if (SharedCls.Lang == "ENG")
        {
            hecelerim = "B,C,D,F,G,H,J,K,L,M,N,P,Q,R,S,T,V,W,X,Y,Z";
        }
        else if (SharedCls.Lang == "TUR")
        {
            hecelerim = "B,C,Ç,D,F,G,Ğ,H,J,K,L,M,N,P,Q,R,S,Ş,T,V,W,X,Y,Z";
        }
        else if (SharedCls.Lang == "FRA")
        {
            hecelerim = "B,C,D,F,G,H,J,K,L,M,N,P,Q,R,S,T,V,W,X,Y,Z";
        }
        string[] h = hecelerim.Split(',');
        for (int j = 0; j < 40; j++)
        {
            if (!GameObject.Find("TopQTable").transform.Find("LBox" + (j + 1)).GetComponent<LBox>().OpenBox && GameObject.Find("TopQTable").transform.Find("LBox" + (j + 1)).GetComponent<LBox>().YellowBox)
            {
                for (int i = 0; i < h.Length; i++)
                {
                    if (GameObject.Find("TopQTable").transform.Find("LBox" + (j + 1)).GetComponent<LBox>().Text == h[i])
                    {
                        kontrol = true;
                        return kontrol;
                    }
                    else
                    {
                        kontrol = false;
                    }
                }
            }
        }

        return kontrol;
    }

    /// <summary>
    /// Reads "command:argument" from the panel's input field. "puan:N" wins with N money through
    /// BtnKazan, "joker" turns on SinirsizJoker, "cark:S" waits for slice S in Update,
    /// "jokerver:vowel|joker|respin|random" adds one joker of that kind, and "kaybet" runs
    /// BtnKaybet.
    /// </summary>
    public void BtnHile()
    {
        GameObject girdi = GameObject.Find("Game").transform.Find("Hile").Find("HileInput").gameObject;
        switch (girdi.GetComponent<InputField>().text.Split(':')[0])
        {
            case "puan":
                BtnKazan(int.Parse(girdi.GetComponent<InputField>().text.Split(':')[1]));
                break;
            case "joker":
                SinirsizJoker = true;
                break;
            case "cark":
                IstenilenDilim = "" + girdi.GetComponent<InputField>().text.Split(':')[1];
                CarkHileBekleme = true;
                break;
            case "jokerver":
                if (girdi.GetComponent<InputField>().text.Split(':')[1] == "vowel")
                {
                    VowelJoker++;
                }
                if (girdi.GetComponent<InputField>().text.Split(':')[1] == "joker")
                {
                    UserJoker1++;
                }
                if (girdi.GetComponent<InputField>().text.Split(':')[1] == "respin")
                {
                    ReSpinJoker++;
                }
                if (girdi.GetComponent<InputField>().text.Split(':')[1] == "random")
                {
                    RandomJoker++;
                }
                break;
            case "kaybet":
                BtnKaybet();
                break;
        }
    }

    /// <summary>
    /// Opening the panel sets HileVar for the rest of the scene, which stops KayitWeb uploads.
    /// BtnHileGit only hides the panel and leaves the flag set.
    /// </summary>
    public void BtnHileGel()
    {
        HileVar = true;
        GameObject.Find("Game").transform.Find("Hile").gameObject.SetActive(true);
    }
    public void BtnHileGit()
    {
        GameObject.Find("Game").transform.Find("Hile").gameObject.SetActive(false);
    }

    /// <summary>
    /// The "SeritBildirim" banner plays its own slide-in without the backdrop or sound. Every other
    /// popup plays the open sound and dims the background first.
    /// </summary>
    public void PopUpGel(GameObject pGame)
    {
        
        if (pGame.name == "SeritBildirim")
        {
            pGame.GetComponent<Animator>().Play("SeritBildirimGel");
        }
        else
        {
            
            Sound("PopUpGel");
            GameObject.Find("Game").transform.Find("PopUpBg2").GetComponent<Animator>().Play("PopUpBgGel");
            pGame.GetComponent<Animator>().Play("PopUpGel");
        }
    }
    /// <summary>
    /// Resets the backdrop to "New State" and plays the close sound. Ordinary popups then run the
    /// backdrop and popup close animations, while the banner runs only its own close animation.
    /// </summary>
    public void PopUpGit(GameObject pGame)
    {
        GameObject.Find("Game").transform.Find("PopUpBg2").GetComponent<Animator>().Play("New State");
        Sound("PopUpGit");
        if (pGame.name != "SeritBildirim")
        {
            GameObject.Find("Game").transform.Find("PopUpBg2").GetComponent<Animator>().Play("PopUpBgGit");
            pGame.GetComponent<Animator>().Play("PopUpGit");
        }
        else
        {
            pGame.GetComponent<Animator>().Play("PopUpGit");
        }
    }

    /// <summary>
    /// Plays the named effect only when "SetSound" is 1. A missing key reads as 0 and stays silent,
    /// and unknown names do nothing.
    /// </summary>
    public void Sound(string pStr)
    {
        if(PlayerPrefs.GetInt("SetSound") == 1)
        {
            switch (pStr)
            {
                case "Wheel":
                    GameObject.Find("Game").transform.Find("Sound").Find("Wheel").GetComponent<AudioSource>().Play();
                    break;
                case "Button":
                    GameObject.Find("Game").transform.Find("Sound").Find("Button").GetComponent<AudioSource>().Play();
                    break;
                case "Harf":
                    GameObject.Find("Game").transform.Find("Sound").Find("Harf").GetComponent<AudioSource>().Play();
                    break;
                case "Gecis":
                    GameObject.Find("Game").transform.Find("Sound").Find("Gecis").GetComponent<AudioSource>().Play();
                    break;
                case "Hata":
                    GameObject.Find("Game").transform.Find("Sound").Find("Hata").GetComponent<AudioSource>().Play();
                    break;
                case "Pass":
                    GameObject.Find("Game").transform.Find("Sound").Find("Pass").GetComponent<AudioSource>().Play();
                    break;
                case "Lose":
                    GameObject.Find("Game").transform.Find("Sound").Find("Lose").GetComponent<AudioSource>().Play();
                    break;
                case "Win":
                    GameObject.Find("Game").transform.Find("Sound").Find("Win").GetComponent<AudioSource>().Play();
                    break;
                case "Joker":
                    GameObject.Find("Game").transform.Find("Sound").Find("Joker").GetComponent<AudioSource>().Play();
                    break;
                case "Time":
                    GameObject.Find("Game").transform.Find("Sound").Find("Time").GetComponent<AudioSource>().Play();
                    break;
                case "GemWin":
                    GameObject.Find("Game").transform.Find("Sound").Find("GemWin").GetComponent<AudioSource>().Play();
                    break;
                case "LuckydenKazan":
                    GameObject.Find("Game").transform.Find("Sound").Find("LuckydenKazan").GetComponent<AudioSource>().Play();
                    break;
                case "Mesaj":
                    GameObject.Find("Game").transform.Find("Sound").Find("Mesaj").GetComponent<AudioSource>().Play();
                    break;
                case "PopUpGel":
                    GameObject.Find("Game").transform.Find("Sound").Find("PopUpGel").GetComponent<AudioSource>().Play();
                    break;
                case "PopUpGit":
                    GameObject.Find("Game").transform.Find("Sound").Find("PopUpGit").GetComponent<AudioSource>().Play();
                    break;
                case "SeritBildirim":
                    GameObject.Find("Game").transform.Find("Sound").Find("SeritBildirim").GetComponent<AudioSource>().Play();
                    break;
                case "Button2":
                    GameObject.Find("Game").transform.Find("Sound").Find("Button2").GetComponent<AudioSource>().Play();
                    break;

            }
        }
    }

    /// <summary>
    /// Mutes every effect source by setting its volume to 0, without stopping playback.
    /// </summary>
    public void SesleriKapa()
    {
        GameObject.Find("Game").transform.Find("Sound").Find("Wheel").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("Button").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("Harf").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("Gecis").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("Hata").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("Pass").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("Lose").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("Win").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("Joker").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("Time").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("GemWin").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("LuckydenKazan").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("Mesaj").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("PopUpGel").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("PopUpGit").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("SeritBildirim").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Game").transform.Find("Sound").Find("Button2").GetComponent<AudioSource>().volume = 0;
    }
    /// <summary>
    /// Restores fixed volumes: Wheel 0.15, Gecis and Time 0.5, and every other effect 1.
    /// </summary>
    public void SesleriAc()
    {
        GameObject.Find("Game").transform.Find("Sound").Find("Wheel").GetComponent<AudioSource>().volume = 0.15f;
        GameObject.Find("Game").transform.Find("Sound").Find("Button").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("Harf").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("Gecis").GetComponent<AudioSource>().volume = 0.5f;
        GameObject.Find("Game").transform.Find("Sound").Find("Hata").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("Pass").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("Lose").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("Win").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("Joker").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("Time").GetComponent<AudioSource>().volume = 0.5f;
        GameObject.Find("Game").transform.Find("Sound").Find("GemWin").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("LuckydenKazan").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("Mesaj").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("PopUpGel").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("PopUpGit").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("SeritBildirim").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("Game").transform.Find("Sound").Find("Button2").GetComponent<AudioSource>().volume = 1f;
    }

    /// <summary>
    /// Shows the green banner only when "SetInGameNotif" is 1. A message of "0" is replaced by
    /// LangStr[185].
    /// </summary>
    public void YesilSeritBildirimGel(string Mesaj)
    {
        if (PlayerPrefs.GetInt("SetInGameNotif") == 1)
        {
            if (Mesaj == "0")
            {
                Mesaj = SharedCls.LangStr[185];
            }
            Sound("SeritBildirim");
            ((Text)Canvas.transform.Find("SeritBildirim").Find("Txt").GetComponent<Text>()).text = "" + Mesaj;
            PopUpGel(Canvas.transform.Find("SeritBildirim").gameObject);
        }
    }
    /// <summary>
    /// Dispatches on the name of the pressed button. The sound buttons swap their pair, save
    /// "SetSound" and mute or restore the effects. The music buttons set the music volume to 0.2 or
    /// 0 without saving it. Quit counts an interstitial and loads the entry scene.
    /// </summary>
    public void Settings(GameObject pGame)
    {
        switch (pGame.name)
        {
            case "BtnSoundOff":
                GameObject.Find("Game").transform.Find("GameSettings").Find("BtnSoundOff").gameObject.SetActive(false);
                GameObject.Find("Game").transform.Find("GameSettings").Find("BtnSoundOn").gameObject.SetActive(true);
                PlayerPrefs.SetInt("SetSound", 1);
                SesleriAc();
                break;
            case "BtnSoundOn":
                GameObject.Find("Game").transform.Find("GameSettings").Find("BtnSoundOff").gameObject.SetActive(true);
                GameObject.Find("Game").transform.Find("GameSettings").Find("BtnSoundOn").gameObject.SetActive(false);
                PlayerPrefs.SetInt("SetSound", 0);
                SesleriKapa();
                break;

            case "BtnMusicOff":
                GameObject.Find("Game").transform.Find("GameSettings").Find("BtnMusicOff").gameObject.SetActive(false);
                GameObject.Find("Game").transform.Find("GameSettings").Find("BtnMusicOn").gameObject.SetActive(true);
                GameObject.Find("Music").GetComponent<AudioSource>().volume = 0.2f;
                break;
            case "BtnMusicOn":
                GameObject.Find("Game").transform.Find("GameSettings").Find("BtnMusicOff").gameObject.SetActive(true);
                GameObject.Find("Game").transform.Find("GameSettings").Find("BtnMusicOn").gameObject.SetActive(false);
                GameObject.Find("Music").GetComponent<AudioSource>().volume = 0f;
                break;
            case "BtnQuitGame":
                GameObject.Find("NAds").GetComponent<NAds>().ShowAdsCount();
                Application.LoadLevel("GirisEkran");
                break;
        }
    }
    /// <summary>
    /// Acts only when "SetMusic" exists. A saved "SetSound" of 0 shows the sound-off button and
    /// mutes every effect at start.
    /// </summary>
    public void SettingsSet()
    {
        if (PlayerPrefs.HasKey("SetMusic"))
        {
            if (PlayerPrefs.GetInt("SetMusic") == 0)
            {
            }
            if ((PlayerPrefs.GetInt("SetSound") == 0))
            {
                GameObject.Find("Game").transform.Find("GameSettings").Find("BtnSoundOff").gameObject.SetActive(true);
                GameObject.Find("Game").transform.Find("GameSettings").Find("BtnSoundOn").gameObject.SetActive(false);
                SesleriKapa();
            }
        }
    }

    /// <summary>
    /// Adds 200 gems, adds 200 to the "GemGain" total and saves both. The "200Gems" flag stops
    /// BtnNext from offering the campaign again, and the campaign popup is closed.
    /// </summary>
    public void Btn200GemsBuy()
    {
        ObscuredPrefs.SetBool("200Gems", true);
        SharedCls.Gem = SharedCls.Gem + 200;
        ObscuredPrefs.SetInt("GemGain", ObscuredPrefs.GetInt("GemGain") + 200);
        ObscuredPrefs.SetInt("Gem", SharedCls.Gem);
        Firebase.Analytics.FirebaseAnalytics.LogEvent("InApp", "Complated", "200");
        SharedCls.googleAnalytics.LogEvent("InApp", "200GemsComplated","" + SharedCls.UEmail, 1);
        PopUpGit(Canvas.transform.Find("CampaingPopUp").gameObject);
    }
}
