/*
 * Fills a leaderboard panel from a web score service. SkorListGetir is the entry point:
 * AllDisableItem hides and renames the ten cached rows and starts two requests for the current
 * pack, one for the top list and one for the player's own entry. SetLang then fills the fixed
 * labels from SharedCls.LangStr. Start must run before SkorListGetir, because Listim and
 * LoadingPopUp are set there. Replies are '|'- and ':'-separated text written straight into UI
 * Text fields.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ScoreCode : MonoBehaviour
{
    GameObject LoadingPopUp;
    /// <summary>
    /// Ten row slots in display order; index i holds the object first named "Item" + (i + 1).
    /// </summary>
    public GameObject[] Listim = new GameObject[10];
    public void SkorListGetir()
    {
        AllDisableItem();
        SetLang();
    }
    void Start()
    {
        LoadingPopUp = GameObject.Find("StoreGrp").transform.Find("List").Find("Loading").gameObject;

        GameObject Srl = GameObject.Find("StoreGrp").transform.Find("List").Find("ListVw").transform.Find("List").gameObject;
        Listim[0] = Srl.transform.Find("Item1").gameObject;
        Listim[1] = Srl.transform.Find("Item2").gameObject;
        Listim[2] = Srl.transform.Find("Item3").gameObject;
        Listim[3] = Srl.transform.Find("Item4").gameObject;
        Listim[4] = Srl.transform.Find("Item5").gameObject;
        Listim[5] = Srl.transform.Find("Item6").gameObject;
        Listim[6] = Srl.transform.Find("Item7").gameObject;
        Listim[7] = Srl.transform.Find("Item8").gameObject;
        Listim[8] = Srl.transform.Find("Item9").gameObject;
        Listim[9] = Srl.transform.Find("Item10").gameObject;
    }
    void Update()
    {
    }
    void SetLang()
    {
        GameObject.Find("StoreGrp").transform.Find("List").Find("BtnBack").transform.Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[22];
        GameObject.Find("StoreGrp").transform.Find("List").Find("ListVw").transform.Find("List").transform.Find("TitleBar").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[30];
        GameObject.Find("StoreGrp").transform.Find("List").Find("ListVw").transform.Find("List").transform.Find("TitleBar").Find("WLIco").Find("W").GetComponent<Text>().text = SharedCls.LangStr[31];
        GameObject.Find("StoreGrp").transform.Find("List").Find("ListVw").transform.Find("List").transform.Find("TitleBar").Find("WLIco").Find("L").GetComponent<Text>().text = SharedCls.LangStr[32];
    }
    void AllDisableItem()
    {
        Listim[0].gameObject.SetActive(false);
        Listim[1].gameObject.SetActive(false);
        Listim[2].gameObject.SetActive(false);
        Listim[3].gameObject.SetActive(false);
        Listim[4].gameObject.SetActive(false);
        Listim[5].gameObject.SetActive(false);
        Listim[6].gameObject.SetActive(false);
        Listim[7].gameObject.SetActive(false);
        Listim[8].gameObject.SetActive(false);
        Listim[9].gameObject.SetActive(false);

        // The names are restored because GetTopScoreWeb renames filled rows to a player name but
        // looks rows up by "Item" + n; without this reset, a second load could not find rows
        // renamed by the first.
        Listim[0].gameObject.name = "Item1";
        Listim[1].gameObject.name = "Item2";
        Listim[2].gameObject.name = "Item3";
        Listim[3].gameObject.name = "Item4";
        Listim[4].gameObject.name = "Item5";
        Listim[5].gameObject.name = "Item6";
        Listim[6].gameObject.name = "Item7";
        Listim[7].gameObject.name = "Item8";
        Listim[8].gameObject.name = "Item9";
        Listim[9].gameObject.name = "Item10";

        // Both requests run at the same time, and either may finish first.
        StartCoroutine(GetUserScoreWeb(SharedCls.FaceId, (int)SharedCls.PlayPackIndex));
        StartCoroutine(GetTopScoreWeb((int)SharedCls.PlayPackIndex));
    }
    IEnumerator GetTopScoreWeb(int pLevel)
    {
        WWWForm form = new WWWForm();
        // The loading overlay covers only the top-list request and is hidden once it returns,
        // whether or not it failed.
        LoadingPopUp.active = true;
        form.AddField("Tip", "GetTopHappyScore");
        form.AddField("Oyun", "HappyWheel" + SharedCls.Lang);
        form.AddField("Level", pLevel);
        WWW www = new WWW("http://scores.example/Service/GameScore/GameScore.aspx", form);
        yield return www;
        LoadingPopUp.active = false;
        if (www.error == null)
        {
            print(www.text);
            if (www.text != string.Empty)
            {
                // Entries are split on '|', and each entry's fields on ':' as name, money, W and
                // G. For example, "a:500:3:1|b:200:1:2" fills Item1 with a, 500, 3, 1 and Item2
                // with b, 200, 1, 2. An empty entry still uses up its position, so that row stays
                // hidden.
                string[] Tm2 = www.text.Split('|');
                for (int i = 0; i < Tm2.Length; i++)
                {
                    if (Tm2[i] != string.Empty)
                    {
                        string[] Tm3 = Tm2[i].Split(':');
                        GameObject Itm = GameObject.Find("StoreGrp").transform.Find("List").Find("ListVw").transform.Find("List").transform.Find("Item" + ( i + 1).ToString()).gameObject;
                        Itm.SetActive(true);
                        Itm.name = "" + Tm3[0];
                        Itm.transform.Find("Info").Find("Money").Find("Txt").GetComponent<Text>().text = "" + Tm3[1];
                        Itm.transform.Find("WL").Find("W").GetComponent<Text>().text = "" + Tm3[2];
                        Itm.transform.Find("WL").Find("G").GetComponent<Text>().text = "" + Tm3[3];
                    }
                }
            }
        }
        else
        {
            print(www.error);
        }
    }
    IEnumerator GetUserScoreWeb(string pFaceId, int pLevel)
    {
        WWWForm form = new WWWForm();
        form.AddField("Tip", "GetUserHappyScore");
        form.AddField("Oyun", "HappyWheel" + SharedCls.Lang);
        form.AddField("FaceId", pFaceId);
        form.AddField("Level", pLevel);
        Debug.Log(pLevel);
        WWW www = new WWW("http://scores.example/Service/GameScore/GameScore.aspx", form);
        yield return www;
        Debug.Log(www.text);
        // Needs at least three ':' fields, with field 1 as money and field 2 as rank. With
        // "x:1200:7" and ENG, the title becomes the name, ", ", LangStr[29] and "7"; with TUR it
        // becomes the name, ", #7 " and LangStr[29]. The name is cut to 10 characters.
        if (www.error == null && www.text.Split(':').Length > 2)
        {
            print(www.text + " - " + pFaceId);
            Debug.Log(SharedCls.FaceName);
            if (SharedCls.Lang == "ENG")
            {
                GameObject.Find("StoreGrp").transform.Find("List").Find("UserBar").transform.Find("TitleTxt").GetComponent<Text>().text = SharedCls.LimitLength(SharedCls.FaceName, 10) + ", " + SharedCls.LangStr[29] + "" + www.text.Split(':')[2];
            }
            if (SharedCls.Lang == "TUR")
            {
                GameObject.Find("StoreGrp").transform.Find("List").Find("UserBar").transform.Find("TitleTxt").GetComponent<Text>().text = SharedCls.LimitLength(SharedCls.FaceName, 10) + ", #" + www.text.Split(':')[2] + " " + SharedCls.LangStr[29];
            }
            GameObject.Find("StoreGrp").transform.Find("List").Find("UserBar").transform.Find("Money").Find("Txt").GetComponent<Text>().text = www.text.Split(':')[1];
        }
        else
        {
            // On an error or a short reply, only the trimmed name is shown; a language other than
            // ENG or TUR leaves the title as it was.
            if (SharedCls.Lang == "ENG")
            {
                GameObject.Find("StoreGrp").transform.Find("List").Find("UserBar").transform.Find("TitleTxt").GetComponent<Text>().text = SharedCls.LimitLength(SharedCls.FaceName, 10);
            }
            if (SharedCls.Lang == "TUR")
            {
                GameObject.Find("StoreGrp").transform.Find("List").Find("UserBar").transform.Find("TitleTxt").GetComponent<Text>().text = SharedCls.LimitLength(SharedCls.FaceName, 10);
            }
            print(www.error);
        }
    }
    public void BtnBack()
    {
        GameObject.Find("NAds").GetComponent<NAds>().BannerDestroy();
        // The panel is hidden by moving it to x 8203 rather than by deactivating it.
        GameObject.Find("StoreGrp").transform.Find("List").transform.localPosition = new Vector3(8203, 0, 0);
    }
    public void BtnClose()
    {
        // Only hides the loading overlay; running requests keep going and will still fill the
        // rows.
        LoadingPopUp.active = false;
    }
}
