/*
 * Static state and helpers shared across scenes: Facebook login and invites that raise events to
 * subscribers, language strings, the current pack and question, and gem values kept in obscured
 * prefs. GetPackOneQuest loads the pack text for Lang and PlayPackIndex, and SelectPackQuest draws
 * a random line, rejecting lines already listed in PlayPackData. PlayPackData is a '|'-separated
 * record: field 1 is pack money, field 2 is a ':' list of used line indexes, and field 3 holds two
 * ':' separated counts read by GetPackGalibiyet and GetPackMalubiyet.
 */
using UnityEngine;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat;
using Facebook.Unity;

public class SharedCls
{
    public static string Lang = "ENG";
    /// <summary>
    /// Both events use this delegate, and the string names what happened, such as "Login",
    /// "FbProfilePicture" or "Davet".
    /// </summary>
    public delegate void EventHandler(string param);
    public static event EventHandler FaceInviteEvent;
    public static event EventHandler FaceEvent;
    public static string[] LangStr;
    public static GoogleAnalyticsV4 googleAnalytics;
    public static GameObject SfsObje;
    public static GameObject OpenI;
    public static GameObject Track;
    public static bool GPLoginDurumu;
    public static Texture2D profilePic;
    private static void EventAction(string param)
    {
        if (FaceEvent != null)
            FaceEvent(param);
    }
    private static void FbInviteAction(string param)
    {
        if (FaceInviteEvent != null)
            FaceInviteEvent(param);
    }
    public static void FbLogin()
    {
        // Each step runs inside the previous callback: login, then the name request, then the
        // picture. FaceId and FaceName are set before "Login" is raised, so subscribers see both;
        // "FbProfilePicture" comes later. A failed login returns without raising anything.
        FB.LogInWithReadPermissions(new List<string>() { "public_profile", "user_friends" }, result =>
        {
            if (!FB.IsLoggedIn)
                return;
            FaceId = result.AccessToken.UserId;
            FB.API("/me?fields=id,name", HttpMethod.GET, me =>
            {
                FaceName = me.ResultDictionary["name"].ToString();
                EventAction("Login");
                FB.API("/me/picture?type=square&height=200&width=200", HttpMethod.GET, pic =>
                {
                    profilePic = pic.Texture;
                    EventAction("FbProfilePicture");
                });
            });
        });
    }
    public static void FbInvite()
    {
        FB.AppRequest(LangStr[159], DavetListesi, callback: result =>
        {
            // Adds the number of recipients to InviteCount and saves the total under PlayerPrefs
            // "InviteCount".
            InviteCount = InviteCount + new List<string>(result.To).Count;
            PlayerPrefs.SetInt("InviteCount", InviteCount);
            FbInviteAction("Davet");
        });
    }
    public static int GameTutorial = 0;
    public static int StartCount = 0;
    public static string UEmail = string.Empty;

    public static ObscuredTypes.ObscuredInt gem = 20;
    public static ObscuredTypes.ObscuredInt GemMoney
    {
        // GemMoney has no backing field; every get and set goes through the ObscuredPrefs key
        // "GemMoney".
        get { return ObscuredTypes.ObscuredPrefs.GetInt("GemMoney"); }
        set { ObscuredTypes.ObscuredPrefs.SetInt("GemMoney", value); }
    }
    public static ObscuredTypes.ObscuredInt Gem
    {
        get { return gem; }
        set
        {
            gem = value;
            // The join popup label is refreshed only in the GirisEkran scene, and it shows the
            // stored "Gem" pref rather than the value just set.
            if (Application.loadedLevelName == "GirisEkran")
            {
                GameObject.Find("Game").transform.Find("JoinPopUp").Find("ImgGemBg").Find("GemTxt").GetComponent<Text>().text = string.Empty + ObscuredTypes.ObscuredPrefs.GetInt("Gem");
            }
        }
    }

    public static string PlayPackName = string.Empty;
    public static ObscuredTypes.ObscuredInt PlayQuestCount = 1;
    public static ObscuredTypes.ObscuredInt PlayMaxQuest = 0;
    public static ObscuredTypes.ObscuredInt PlayPackIndex = 0;
    public static string PlayPackQuest = string.Empty;
    public static ObscuredTypes.ObscuredInt PlayPackQuestIndex = 0;
    public static string PlayPackData = string.Empty;

    public static void GetPackOneQuest()
    {
        string pPack = "PACK" + Lang + PlayPackIndex;
        string pText = string.Empty;
        // The Windows editor and player read the file under dataPath, and a missing file leaves
        // the text empty; other platforms load the same path through Resources.
        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            string Yolum = Application.dataPath + "/Resources/Question/" + pPack + ".txt";
            if (File.Exists(Yolum))
            {
                StreamReader Txtm = new StreamReader(Yolum);
                pText = Txtm.ReadToEnd();
                Txtm.Close();
            }
        }
        else
        {
            TextAsset txtAsset = (TextAsset)Resources.Load("Question/" + pPack, typeof(TextAsset));
            pText = Encoding.UTF8.GetString(txtAsset.bytes);
        }
        PlayPackQuest = SelectPackQuest(pText);
    }
    private static string SelectPackQuest(string pText)
    {
        // Draws a random line. A check result of 0 accepts it and records PlayPackQuestIndex, 1
        // means the line was already used and draws again, and 2 means every line is used and
        // returns an empty string. With 5 lines and used list "1:3", drawing 3 retries and drawing
        // 4 is accepted.
        string[] Satirlar = pText.Split('\n');
        int RSatirNo = Random.Range(0, Satirlar.Length);
        string RSoru = Satirlar[RSatirNo];
        int RQuestResult = CheckPackQuestIndex(RSatirNo, Satirlar.Length);
        if (RQuestResult == 0)
        {
            PlayPackQuestIndex = RSatirNo;
            return RSoru;
        }
        else if (RQuestResult == 1)
        {
            return SelectPackQuest(pText);
        }
        return string.Empty;
    }
    private static int CheckPackQuestIndex(int pIndex, int MaxQuest)
    {
        if (PlayPackData != string.Empty)
        {
            string QIndex = PlayPackData.Split('|')[2];
            if (QIndex != string.Empty)
            {
                // When the used list has at least as many entries as the pack has lines, 2 is
                // returned before any index is compared.
                if (QIndex.Split(':').Length >= MaxQuest)
                {
                    return 2;
                }
                else
                {
                    for (int i = 0; i < QIndex.Split(':').Length; i++)
                    {
                        if (QIndex.Split(':')[i] != string.Empty && QIndex.Split(':')[i] != null)
                        {
                            if (int.Parse(QIndex.Split(':')[i]) == pIndex)
                            {
                                return 1;
                            }
                        }
                    }
                }
            }
        }
        return 0;
    }
    public static int GetPackMoney()
    {
        if (PlayPackData != string.Empty)
        {
            // Unlike the two getters below, a missing or non-numeric field here is not caught.
            return int.Parse(PlayPackData.Split('|')[1]);
        }
        return 0;
    }
    public static int GetPackGalibiyet()
    {
        if (PlayPackData != string.Empty)
        {
            try
            {
                // A missing or non-numeric field falls through to the catch, which returns 0.
                return int.Parse(PlayPackData.Split('|')[3].Split(':')[0]);
            }
            catch
            {
                return int.Parse("0");
            }
        }
        return 0;
    }
    public static int GetPackMalubiyet()
    {
        if (PlayPackData != string.Empty)
        {
            try
            {
                return int.Parse(PlayPackData.Split('|')[3].Split(':')[1]);
            }
            catch
            {
                return int.Parse("0");
            }
        }
        return 0;
    }
    public static bool Version = true;
    public static void ReadLangFile()
    {
        string pText = string.Empty;
        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            string Yolum = Application.dataPath + "/Resources/Lang/" + Lang + ".txt";
            if (File.Exists(Yolum))
            {
                StreamReader Txtm = new StreamReader(Yolum);
                pText = Txtm.ReadToEnd();
                Txtm.Close();
            }
        }
        else
        {
            TextAsset txtAsset = (TextAsset)Resources.Load("Lang/" + Lang, typeof(TextAsset));
            pText = Encoding.UTF8.GetString(txtAsset.bytes);
        }
        // Each line of the file becomes one entry, so LangStr[n] is line n counted from zero.
        LangStr = pText.Split('\n');
    }

    public static bool ReklamGosterdim = false;
    public static GameObject NAds;
    public static int InviteCount = 0;
    public static int GemGain = 0;
    public static int PackageScreenState = 0;
    public static string FaceName = string.Empty;
    public static string FaceId = string.Empty; 
    public static string Soru = string.Empty;
    public static string FaceGender = string.Empty;
    public static string Arkadaslar = string.Empty;
    public static GameObject Store = null;
    public static GameObject Muzik = null;
    public static string LimitLength(string source, int maxLength)
    {
        // Keeps only the first maxLength characters; LimitLength("abcdefghijkl", 10) gives
        // "abcdefghij", and shorter strings come back unchanged.
        if (source.Length <= maxLength)
        {
            return source;
        }
        string nResult = source.Substring(0, maxLength);
        return nResult;
    }
    public static bool aldim = false;
    public static bool RandomGameDon = false;
    public static bool PlayAgainDon = false;
    public static string SonPlayAgainUser = string.Empty;
    public static bool SonPlayAgainUserCikti = false;
    public static List<string> ArkadasListesi = new List<string>();
    public static List<string> DavetListesi = new List<string>();
    public static bool OyunBitti = false;
}
