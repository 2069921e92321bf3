/*
 * Animates a bottom bar that switches between the wheel, the on-screen keyboard and a joker panel,
 * and records the last clip played in Status. A joker choice arrives through JokerMove2, which
 * stores a keyboard type; the next KeyboardMove1 reads that type to pick a keyboard layout or to
 * return to the wheel. JokerMove1 rebuilds the joker panel from the state in GameCd. The wheel
 * slice that landed and the letters already pressed decide which buttons are enabled, and each
 * enabled button shows either a free-use count or a gem price. The first game's tutorial is also
 * advanced here.
 */
using UnityEngine;
using UnityEngine.UI;

public class BottomBar : MonoBehaviour {
    /// <summary>
    /// Name of the last clip this bar started; each move method sets it after playing.
    /// </summary>
    public string Status = "WheelMove1";
    public GameCode GameCd;
    /// <summary>
    /// Set only by JokerMove2 and read by KeyboardMove1. It stays 0 until the first JokerMove2, so
    /// the consonant keyboard is the default.
    /// </summary>
    private int KeyboardType;
    /// <summary>
    /// Sprite table used by the Set methods: 0 is the disabled look, 1 and 2 the free and gem vowel
    /// button, 3 and 4 the joker, 5 and 6 respin, 7 and 8 random, and 9 solve. It needs at least
    /// ten entries.
    /// </summary>
    public Sprite[] ImgList;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Reset()
    {
        WheelMove1();
    }

	public void WheelMove1()
	{
		GetComponent<Animator>().Play("WheelMove1");
        // Also returns the top joker panel to its State clip so it does not stay open over the
        // wheel.
        transform.Find("Joker").Find("TopJoker").GetComponent<Animator>().Play("State");
        Status = "WheelMove1";
    }

	public void WheelMove2()
	{
		GetComponent<Animator>().Play("WheelMove2");
        Status = "WheelMove2";
    }

	public void KeyboardMove1()
	{
        // Type 0 opens consonants, 1 all letters, 2 vowels, and 3 opens no keyboard.
        switch (KeyboardType)
        {
            case 0:
                transform.Find("Keyboard").GetComponent<Keyboard>().ConsKey();
                break;
            case 1:
                transform.Find("Keyboard").GetComponent<Keyboard>().AllKey();
                break;
            case 2:
                transform.Find("Keyboard").GetComponent<Keyboard>().VowelKey();
                break;
            default:
                break;
        }

        // Type 3 sends the bar back to the wheel through Reset, which sets Status to WheelMove1.
        // The line after this block then sets Status to KeyboardMove1 even in this case.
        if (KeyboardType != 3)
        {
            GetComponent<Animator>().Play("KeyboardMove1");
        }
        else
        {
            Reset();
        }

        Status = "KeyboardMove1";
    }

	public void KeyboardMove2()
	{
		GetComponent<Animator>().Play("KeyboardMove2");
        Status = "KeyboardMove2";
    }

	public void JokerMove1()
	{
        // The panel is animated and refreshed only when UserOrder is 1. Status and the tutorial
        // step below run for any user order.
        if (GameCd.UserOrder == 1)
        {
            GetComponent<Animator>().Play("JokerMove1");
            SetJokerBar();

            // Shows the current gem balance at the top of the panel.
            transform.Find("Joker").Find("TopJoker").Find("Gem").Find("Txt").GetComponent<Text>().text = SharedCls.Gem.ToString();

            // Any slice other than Joker, Bankrupt or Pass gets the TopJoker1 clip; those three
            // get TopJoker2.
            if (GameCd.WheelTrn.WheelSlice != "Joker" && GameCd.WheelTrn.WheelSlice != "Bankrupt" && GameCd.WheelTrn.WheelSlice != "Pass")
            {
                transform.Find("Joker").Find("TopJoker").GetComponent<Animator>().Play("TopJoker1");
            }
            else
            {
                transform.Find("Joker").Find("TopJoker").GetComponent<Animator>().Play("TopJoker2");
            }
        }

        


		Status = "JokerMove1";
        // While the tutorial counter is 0 or less, the game timer is paused and the second
        // tutorial overlay is shown. JokerMove2 advances the counter and hides the overlay.
        if (SharedCls.GameTutorial <= 0)
        {
            GameCd.TimeB.StopTime();
            GameObject.Find("Tutorial").GetComponent<Animator>().SetBool("Tutorial2", true);
        }
    }

	public void JokerMove2 ( int pKeyboardType ){
        if (SharedCls.GameTutorial <= 0)
        {
            // The counter is raised by one and saved, so the overlay appears only until the first
            // joker choice. For example, 0 becomes 1, and the check fails after that.
            SharedCls.GameTutorial = SharedCls.GameTutorial + 1;
            GameObject.Find("Tutorial").GetComponent<Animator>().SetBool("Tutorial2", false);
            PlayerPrefs.SetInt("GameTutorial", SharedCls.GameTutorial);
        }

        // Kept for the next KeyboardMove1 call.
        KeyboardType = pKeyboardType;

		GetComponent<Animator>().Play("JokerMove2");
        Status = "JokerMove2";
    }

	public void SoundStart()
	{
		// Plays the transition sound on the Gecis child of the Sound object.
		GameObject.Find("Sound").transform.Find("Gecis").GetComponent<AudioSource>().Play();
	}

    private void SetJokerBar()
    {
        // When every consonant is already pressed, the top panel is hidden and vowel, joker,
        // respin and random are disabled. SetSolve is not called here, so the solve button keeps
        // its previous state.
        if (GameCd.KeyB.CheckPressedConsAll())
        {
            //Boş Harf
            transform.Find("Joker").Find("TopJoker").gameObject.SetActive(false);
            //Tüm Sesliler Açık
            SetVowel(0);
            //Tüm Joker Satın Alma Kapat
            SetJoker(0);
            SetRespin(0);
            SetRandom(0);
        }
        else
        {
            // After Bankrupt, the joker and respin are offered, while vowels, random and solve are
            // off.
            if (GameCd.WheelTrn.WheelSlice == "Bankrupt")
            {
                //Sesliler Açık
                SetVowel(0);
                //Joker Satın Alma Açık
                if (GameCd.UserJoker1 > 0)
                {
                    // SetJoker treats 2 and 1 the same, as any non-zero value, and picks the free
                    // or gem look from UserJoker1 itself. The two calls therefore give the same
                    // result.
                    SetJoker(2);
                }
                else
                {
                    SetJoker(1);
                }
                SetRespin(1);
                //Tüm Joker Satın Alma Kapat
                SetRandom(0);
                SetSolve(0);
            }
            else if (GameCd.WheelTrn.WheelSlice == "Pass")
            {
                //Sesliler Açık
                SetVowel(0);
                // On Pass the joker stays off and only respin is offered; vowels, random and solve
                // are disabled.
                SetJoker(0);
                SetRespin(1);
                //Tüm Joker Satın Alma Kapat
                SetRandom(0);
                SetSolve(0);
            }
            else
            {
                // On any other slice the vowel button is offered unless every vowel is already
                // pressed, and respin, random and solve are all enabled.
                if (GameCd.KeyB.CheckPressedVowelAll())
                {
                    SetVowel(0);
                }
                else
                {
                    SetVowel(1);
                }

                SetJoker(0);
                SetRespin(1);
                SetRandom(1);
                SetSolve(1);
            }
        }
    }

    /// <summary>
    /// State 0 disables the button and hides its price, text and free count. Any other value
    /// enables it and shows the free-vowel count when VowelJoker is above 0, or the gem price
    /// otherwise.
    /// </summary>
    public void SetVowel(int pState)
    {
        GameObject LObjNow;
        Sprite LIcon;

        LObjNow = transform.Find("Joker").Find("BtnVowel").gameObject;
        if (pState == 0)
        {
            LIcon = ImgList[00];
            LObjNow.GetComponent<Image>().sprite = LIcon;
            LObjNow.GetComponent<Button>().enabled = false;
            LObjNow.transform.Find("Gem").gameObject.SetActive(false);
            LObjNow.transform.Find("Txt").GetComponent<Text>().enabled = false;
            LObjNow.transform.Find("FreeGrup").gameObject.SetActive(false);
        }
        else
        {
            LObjNow.transform.Find("Txt").GetComponent<Text>().enabled = true;

            LObjNow.GetComponent<Button>().enabled = true;

            // The count is read from the GameCode found under the Game object, not from the GameCd
            // field.
            GameCode LGameCode = GameObject.Find("Game").transform.Find("GameCode").GetComponent<GameCode>();
            if (LGameCode.VowelJoker > 0)
            {
                LIcon = ImgList[01];
                LObjNow.GetComponent<Image>().sprite = LIcon;
                LObjNow.transform.Find("Gem").gameObject.SetActive(false);
                LObjNow.transform.Find("Txt").gameObject.SetActive(true);
                LObjNow.transform.Find("FreeGrup").gameObject.SetActive(true);
                // The free count is shown in FreeGrup: for example, VowelJoker 3 shows "3" and the
                // gem icon is hidden.
                LObjNow.transform.Find("FreeGrup").Find("Txt").GetComponent<Text>().text = "" + LGameCode.VowelJoker;
            }
            else
            {
                LIcon = ImgList[02];
                LObjNow.GetComponent<Image>().sprite = LIcon;
                LObjNow.transform.Find("Gem").gameObject.SetActive(true);
                LObjNow.transform.Find("Txt").gameObject.SetActive(true);
                LObjNow.transform.Find("FreeGrup").gameObject.SetActive(false);
            }

            
        }
    }

    /// <summary>
    /// Same layout as SetVowel, using sprites 3 and 4 and driven by UserJoker1.
    /// </summary>
    public void SetJoker(int pState)
    {
        GameObject LObjNow;
        Sprite LIcon;

        LObjNow = transform.Find("Joker").Find("BtnJoker").gameObject;
        if (pState == 0)
        {
            LIcon = ImgList[00];
            LObjNow.GetComponent<Image>().sprite = LIcon;
            LObjNow.GetComponent<Button>().enabled = false;
            LObjNow.transform.Find("Gem").gameObject.SetActive(false);
            LObjNow.transform.Find("Txt").GetComponent<Text>().enabled = false;
            LObjNow.transform.Find("FreeGrup").gameObject.SetActive(false);
        }
        else
        {
            LObjNow.transform.Find("Txt").GetComponent<Text>().enabled = true;

            LObjNow.GetComponent<Button>().enabled = true;

            GameCode LGameCode = GameObject.Find("Game").transform.Find("GameCode").GetComponent<GameCode>();
            if (LGameCode.UserJoker1 > 0)
            {
                LIcon = ImgList[03];
                LObjNow.GetComponent<Image>().sprite = LIcon;
                LObjNow.transform.Find("Gem").gameObject.SetActive(false);
                LObjNow.transform.Find("Txt").gameObject.SetActive(true);
                LObjNow.transform.Find("FreeGrup").gameObject.SetActive(true);
                LObjNow.transform.Find("FreeGrup").Find("Txt").GetComponent<Text>().text = "" + LGameCode.UserJoker1;
            }
            else
            {
                LIcon = ImgList[04];
                LObjNow.GetComponent<Image>().sprite = LIcon;
                LObjNow.transform.Find("Gem").gameObject.SetActive(true);
                LObjNow.transform.Find("Txt").gameObject.SetActive(true);
                LObjNow.transform.Find("FreeGrup").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Same layout, using sprites 5 and 6 and driven by ReSpinJoker.
    /// </summary>
    public void SetRespin(int pState)
    {
        GameObject LObjNow;
        Sprite LIcon;

        LObjNow = transform.Find("Joker").Find("BtnRespin").gameObject;
        if (pState == 0)
        {
            LIcon = ImgList[00];
            LObjNow.GetComponent<Image>().sprite = LIcon;
            LObjNow.GetComponent<Button>().enabled = false;
            LObjNow.transform.Find("Gem").gameObject.SetActive(false);
            LObjNow.transform.Find("Txt").GetComponent<Text>().enabled = false;
            LObjNow.transform.Find("FreeGrup").gameObject.SetActive(false);
        }
        else
        {
            LObjNow.transform.Find("Txt").GetComponent<Text>().enabled = true;

            LObjNow.GetComponent<Button>().enabled = true;

            GameCode LGameCode = GameObject.Find("Game").transform.Find("GameCode").GetComponent<GameCode>();
            if (LGameCode.ReSpinJoker > 0)
            {
                LIcon = ImgList[05];
                LObjNow.GetComponent<Image>().sprite = LIcon;
                LObjNow.transform.Find("Gem").gameObject.SetActive(false);
                LObjNow.transform.Find("Txt").gameObject.SetActive(true);
                LObjNow.transform.Find("FreeGrup").gameObject.SetActive(true);
                LObjNow.transform.Find("FreeGrup").Find("Txt").GetComponent<Text>().text = "" + LGameCode.ReSpinJoker;
            }
            else
            {
                LIcon = ImgList[06];
                LObjNow.GetComponent<Image>().sprite = LIcon;
                LObjNow.transform.Find("Gem").gameObject.SetActive(true);
                LObjNow.transform.Find("Txt").gameObject.SetActive(true);
                LObjNow.transform.Find("FreeGrup").gameObject.SetActive(false);
            }

            
        }
    }

    /// <summary>
    /// Works like the others with sprites 7 and 8 and RandomJoker. When RandomJokerIzin returns
    /// false, the button is disabled whatever pState says.
    /// </summary>
    public void SetRandom(int pState)
    {
        GameObject LObjNow;
        Sprite LIcon;

        LObjNow = transform.Find("Joker").Find("BtnRandom").gameObject;

        if (GameObject.Find("Game").transform.Find("GameCode").GetComponent<GameCode>().RandomJokerIzin())
        {
            if (pState == 0)
            {
                LIcon = ImgList[00];
                LObjNow.GetComponent<Image>().sprite = LIcon;
                LObjNow.GetComponent<Button>().enabled = false;
                LObjNow.transform.Find("Gem").gameObject.SetActive(false);
                LObjNow.transform.Find("Txt").GetComponent<Text>().enabled = false;
                LObjNow.transform.Find("FreeGrup").gameObject.SetActive(false);
            }
            else
            {
                LObjNow.transform.Find("Txt").GetComponent<Text>().enabled = true;

                LObjNow.GetComponent<Button>().enabled = true;

                GameCode LGameCode = GameObject.Find("Game").transform.Find("GameCode").GetComponent<GameCode>();
                if (LGameCode.RandomJoker > 0)
                {
                    LIcon = ImgList[07];
                    LObjNow.GetComponent<Image>().sprite = LIcon;
                    LObjNow.transform.Find("Gem").gameObject.SetActive(false);
                    LObjNow.transform.Find("Txt").gameObject.SetActive(true);
                    LObjNow.transform.Find("FreeGrup").gameObject.SetActive(true);
                    LObjNow.transform.Find("FreeGrup").Find("Txt").GetComponent<Text>().text = "" + LGameCode.RandomJoker;
                }
                else
                {
                    LIcon = ImgList[08];
                    LObjNow.GetComponent<Image>().sprite = LIcon;
                    LObjNow.transform.Find("Gem").gameObject.SetActive(true);
                    LObjNow.transform.Find("Txt").gameObject.SetActive(true);
                    LObjNow.transform.Find("FreeGrup").gameObject.SetActive(false);
                }

                
            }
        }
        else
        {
            LIcon = ImgList[00];
            LObjNow.GetComponent<Image>().sprite = LIcon;
            LObjNow.GetComponent<Button>().enabled = false;
            LObjNow.transform.Find("Gem").gameObject.SetActive(false);
            LObjNow.transform.Find("Txt").GetComponent<Text>().enabled = false;
            LObjNow.transform.Find("FreeGrup").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Solve has no price or free count. It only switches between the disabled sprite and sprite 9
    /// and toggles the button and its text.
    /// </summary>
    private void SetSolve(int pState)
    {
        GameObject LObjNow;
        Sprite LIcon;

        LObjNow = transform.Find("Joker").Find("BtnSolve").gameObject;

        if (pState == 0)
        {
            LIcon = ImgList[0];
            LObjNow.GetComponent<Image>().sprite = LIcon;
            LObjNow.GetComponent<Button>().enabled = false;
            LObjNow.transform.Find("Txt").GetComponent<Text>().enabled = false;
        }
        else
        {
            LIcon = ImgList[9];
            LObjNow.GetComponent<Image>().sprite = LIcon;
            LObjNow.GetComponent<Button>().enabled = true;
            LObjNow.transform.Find("Txt").GetComponent<Text>().enabled = true;
        }
    }
}
