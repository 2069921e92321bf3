/*
 * Builds the 40-cell letter grid for one puzzle and handles letter guesses against it. ReadQFile
 * splits SharedCls.PlayPackQuest on '|', shows the first part as the title and alert, and starts
 * Wait. Wait writes the second part into LBox1 to LBox40 one character per cell, counts vowels and
 * non-space cells, then starts the wheel and either the tutorial or a 10-second timer. Each key
 * press from the Keyboard runs findSelectedWord, which lights and reveals matching cells, presses
 * the matching key, reports the match count through WordStateEvent and starts TurnWord. TurnWord
 * flips the lit boxes and then updates WordOpenRate and VowelOpenRate as percentages.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;


public class TopQTable : MonoBehaviour
{
    public delegate void EventHandler(int WordCount);
    public event EventHandler WordStateEvent;
    bool Waiting = true;

    public int WordOpenRate = 0;
    public int VowelOpenRate = 0;

    public int VowelCount = 0;
 
    public Keyboard KeyB;
    public GameCode GameC;

    public string GameLang = "ENG";

    public int EndKeyIndex = 0;

    /// <summary>
    /// Static, so every instance shares it, and each ReadQFile call replaces it.
    /// </summary>
    public static string[] PartQuestion = null;

    // Use this for initialization
    void Start()
    {
        ReadQFile();
		// Subscribes only after the grid has started loading, so key events are handled from this
		// point on.
		KeyB.KeysEvent += new Keyboard.EventHandler(KeyEvent);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void KeyEvent(string Param, object obj)
    {
        // Guesses are ignored while the keyboard's status is "All".
        if (GameObject.Find("Keyboard").GetComponent<Keyboard>().KeyboardStatus != "All")
        {
            StartCoroutine(findSelectedWord(Param));
        }
    }

    /// <summary>
    /// AllWordCount is the 1-based cell index shared by Wait and findSelectedWord; each resets it
    /// to 1 before its loop.
    /// </summary>
    int AllWordCount = 1;
    bool WrdState = false;
    bool Selected = false;
    int WCount = 0;

    IEnumerator findSelectedWord(string SelectedWord)
    {
        // A key press that arrives while a guess is still running is dropped, not queued; the
        // guard is released one second after the guess finishes.
        if (Selected == false)
        {
            Selected = true;
            WrdState = false;
            AllWordCount = 1;

            int TmpWCount = 0;

            GameC.TextB.AlertTime = 2;
            GameC.TextB.StartAlertText(SelectedWord,false);
            // Waits the same 2 seconds as the alert so the letter is shown before cells start
            // lighting.
            yield return new WaitForSeconds(2);

            // Only yellow cells, which hold non-space characters, can match, and AllWordCount
            // advances with WordCount so both name the same cell.
            for (int WordCount = 1; WordCount < 41; WordCount++)
            {
                if (GameObject.Find("Game").transform.Find("TopQTable").Find("LBox" + WordCount).GetComponent<LBox>().YellowBox == true)
                {
                    if (GameObject.Find("Game").transform.Find("TopQTable").Find("LBox" + WordCount).GetComponent<LBox>().Text == SelectedWord)
                    {
                        transform.Find("LBox" + AllWordCount).GetComponent<LBox>().LightBox();
                        GameObject.Find("Sound").transform.Find("Harf").GetComponent<AudioSource>().Play();

                        // The key is pressed only if it has not been pressed already, so the
                        // keyboard marks the letter as used once.
                        if (GameObject.Find("Game").transform.Find("BottomBar").Find("Keyboard").Find("Grd").Find(SelectedWord).GetComponent<KeyBox>().RealPressed == false)
                        {
                            GameObject.Find("Game").transform.Find("BottomBar").Find("Keyboard").Find("Grd").Find(SelectedWord).GetComponent<KeyBox>().ClickPress();
                        }
                        
                        // Each match adds half a second; three matches make the guess take 2 + 1.5
                        // seconds before the event fires.
                        yield return new WaitForSeconds(0.5f);
                        TmpWCount++;
                        WrdState = true;
                    }
                }

                AllWordCount++;
            }

            if (WrdState == true)
            {
                // TurnWord runs on its own, so the event below fires at once with the match count,
                // which is 0 for a miss.
                StartCoroutine(TurnWord());
            }

            EventAction(TmpWCount);
            yield return null;

            yield return new WaitForSeconds(1);
            Selected = false;
        }
    }

    IEnumerator TurnWord()
    {
        for (int i = 0; i < 40; i++)
        {
            LBox TmpL = transform.Find("LBox" + (i + 1)).GetComponent<LBox>();
            // Lit boxes are flipped in grid order, half a second apart, and the rates are computed
            // only after the last flip.
            if (TmpL.Lights == true)
            {
                TmpL.TurnBox();

                yield return new WaitForSeconds(0.5f);
            }
        }

        WordRate();
        yield return null;
    }


    private void ReadQFile()
    {
        // Needs at least two parts, and the second must have at least 40 characters, or Wait
        // throws while filling the grid.
        PartQuestion = SharedCls.PlayPackQuest.Split('|');

        GameC.TextB.AlertTime = 2;
        GameC.TextB.Title = PartQuestion[0];
      
        // Passing true brings the scrolling title back once the 2-second alert ends.
        GameC.TextB.StartAlertText(PartQuestion[0],true);
        StartCoroutine(Wait());
    }


    IEnumerator Wait()
    {
        AllWordCount = 1;
        for (int WordCount = 0; WordCount < 40; WordCount++)
        {
            GameObject.Find("Game").transform.Find("TopQTable").Find("LBox" + AllWordCount).GetComponent<LBox>().Text = PartQuestion[1].Substring(WordCount, 1);
            GameObject.Find("Game").transform.Find("TopQTable").Find("LBox" + AllWordCount).GetComponent<LBox>().BoxIndex = AllWordCount;
            
    
            if (KeyB.VowelCheck(PartQuestion[1].Substring(WordCount,1)))
            {
                VowelCount++;
            }

            // Non-space characters become yellow cells that can be guessed; spaces close their
            // cell.
            if (PartQuestion[1].Substring(WordCount, 1) != " ")
            {
                yield return new WaitForSeconds(0.09f);
                GameObject.Find("Game").transform.Find("TopQTable").Find("LBox" + AllWordCount).GetComponent<LBox>().YellowOpen();  

                // Apostrophes and hyphens are shown and marked open at once, so they never need a
                // guess.
                if (PartQuestion[1].Substring(WordCount, 1) == "'" || PartQuestion[1].Substring(WordCount, 1) == "-")
                {
                    GameObject.Find("Game").transform.Find("TopQTable").Find("LBox" + AllWordCount).Find("Txt").GetComponent<Text>().enabled = true;
                    GameObject.Find("Game").transform.Find("TopQTable").Find("LBox" + AllWordCount).GetComponent<LBox>().OpenBox = true;
                }

                // Ends up as the index of the last non-space cell.
                EndKeyIndex = AllWordCount;

                WCount++;
            }
            else
            {
                GameObject.Find("Game").transform.Find("TopQTable").Find("LBox" + AllWordCount).GetComponent<LBox>().YellowClose();
            }
            AllWordCount++;
        }


        GameC.BottomBr.WheelMove1();

        // When GameTutorial is 0 or less, the tutorial animation and message start instead of the
        // timer.
        if (SharedCls.GameTutorial <= 0)
        {
            GameObject.Find("Tutorial").GetComponent<Animator>().SetBool("Tutorial1", true);
            GameC.TextB.StartAlertTextTutorial(SharedCls.LangStr[8]);
        }
        else
        {
			GameC.TimeB.TimeSecond = 10;
			GameC.TimeB.PlayTime();
        }

        yield return null;

    }

    void WordRate()
    {

        int OpenWord = 0;
        int VowelWord = 0;
        for (int i = 0; i < 40; i++)
        {
            LBox tmpL = GameObject.Find("Game").transform.Find("TopQTable").Find("LBox" + (i + 1)).GetComponent<LBox>();
            if (tmpL.OpenBox == true && GameC.KeyB.VowelCheck(tmpL.Text) == false)
            {
                OpenWord++;
            }
            if (tmpL.OpenBox == true && GameC.KeyB.VowelCheck(tmpL.Text) == true)
            {
                VowelWord++;
            }
        }

        // Integer percentages with guards against division by zero; for example 30 non-space
        // cells, 10 vowels and 5 open consonant cells give 5 * 100 / 20 = 25.
        WordOpenRate = (WCount - VowelCount) > 0 ? OpenWord * 100 / (WCount - VowelCount) : 0;
        VowelOpenRate = VowelCount > 0 ? VowelWord * 100 / VowelCount : 0;
    }


    private void EventAction(int WordCount)
    {
        if (WordStateEvent != null)
        {
            WordStateEvent(WordCount);
        }
    }


   
}
