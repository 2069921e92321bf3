// The engine's part: one builder per scene the scripts load. Each creates the objects that carry
// the project's components, the objects scripts reach with GameObject.Find, the public fields the
// components need and the initial states the code relies on. Everything else comes from the
// stand-in's lenient Transform.Find.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

namespace Player
{
    public static class Scenes
    {
        /// <summary>The wheel's slices, clockwise from the one under the needle.</summary>
        public static readonly string[] Slices = { "300", "Joker", "500", "900", "Bankrupt", "600", "700", "Lucky",
            "400", "5000", "Pass", "800", "300", "1000", "500", "Bankrupt", "600", "Joker", "700", "400", "Pass", "900", "2000", "800" };
        /// <summary>
        /// WheelRadius is the wheel collider's radius and sets where Drag presses. SliceRing is the
        /// distance of slice centres and of the needle from the wheel's centre.
        /// </summary>
        public const float WheelRadius = 100, SliceRing = 80;
        /// <summary>Run by the billing store's answer, never by a tap.</summary>
        public static readonly string[] PurchaseHandlers = { "BtnComplated1", "BtnComplated2", "BtnComplated3",
            "BtnComplated4", "BtnComplated5", "BtnComplated6", "Btn200GemsBuy" };
        /// <summary>Handlers that a button on another object delivers, a button whose state the
        /// scripts set: a tap on the handler is refused while that button is off.</summary>
        public static readonly Dictionary<string, string> Buttons = new Dictionary<string, string>
        {
            { "GameCode.BtnVowel", "Game/BottomBar/Joker/BtnVowel" },
            { "GameCode.BtnJoker", "Game/BottomBar/Joker/BtnJoker" },
            { "GameCode.BtnRespin", "Game/BottomBar/Joker/BtnRespin" },
            { "GameCode.BtnRandom", "Game/BottomBar/Joker/BtnRandom" },
            { "BottomBar.JokerMove2 1", "Game/BottomBar/Joker/BtnSolve" },
            { "GameCode.BtnLucky", "Game/LuckyPopUp/Lucky/BtnGreen" },
            { "StorePop.BtnVideo", "Game/Store/LstVw/Content/Video/Btn" },
            { "PackMenu.BtnFacebook", "Game/JoinPopUp/List/ListGrup/FbLike/Btn" },
            { "PackMenu.BtnTwitter", "Game/JoinPopUp/List/ListGrup/Twitter/Btn" },
            { "PackMenu.BtnYoutube", "Game/JoinPopUp/List/ListGrup/Youtube/Btn" },
            { "PackMenu.BtnFbLogin", "Game/JoinPopUp/List/ListGrup/FbLogin/Btn" },
            { "PackMenu.BtnVideo", "Game/JoinPopUp/List/ListGrup/Video/Btn" },
            { "Store.BtnFbInvite", "StoreGrp/Store/LstVw2/Content/FbDavet/BtnBuy" },
        };

        public static void Register()
        {
            // These names must be the ones the scripts pass when loading a scene.
            Engine.RegisterScene("AcilisEkran", Splash);
            Engine.RegisterScene("Loading", Loading);
            Engine.RegisterScene("GirisEkran", Menu);
            Engine.RegisterScene("WheelPlay", WheelPlay);
        }

        static GameObject At(GameObject root, string path) { return root.transform.Find(path).gameObject; }
        static T Add<T>(GameObject root, string path) where T : Component { return At(root, path).AddComponent<T>(); }
        static void Off(GameObject root, string path) { At(root, path).SetActive(false); }
        static Sprite[] Blank(int n)
        {
            Sprite[] list = new Sprite[n];
            for (int i = 0; i < n; i++) list[i] = new Sprite();
            return list;
        }

        static void Splash()
        {
            // NAds keeps itself across scenes, so only the splash creates it.
            new GameObject("NAds").AddComponent<NAds>();
            new GameObject("AcilisEkran").AddComponent<AcilisEkran>();
        }

        static void Loading()
        {
            new GameObject("Track").AddComponent<GoogleAnalyticsV4>();
            new GameObject("Loading").AddComponent<LoadScene>();
        }

        static void Menu()
        {
            GameObject game = new GameObject("Game");
            new GameObject("Music").AddComponent<AudioSource>();
            PackMenu menu = Add<PackMenu>(game, "Code");
            menu.GemBar = At(game, "GamePack/Top/GemBar");
            menu.UserBar = At(game, "GamePack/Top/UserBar");
            for (int i = 1; i <= 12; i++)
            {
                GameObject item = At(game, "GamePack/ItemList/PackItem" + i);
                item.AddComponent<PackItem>();
                foreach (string part in new[] { "Lock", "UnLock", "Completed", "CupImg" }) Off(item, part);
            }
            Add<GameEnterBoard>(game, "GameEnter/Top/Board").TitleTxt = At(game, "GameEnter/Top/Board/TitleTxt");
            foreach (string row in new[] { "Satir1", "Satir2", "Satir3", "Satir4", "Satir5", "Satir6", "Satir7" })
                Off(game, "SubSettings/SatirGrup/" + row + "/BtnKapat");
            foreach (string row in new[] { "FbLike", "Twitter", "Youtube", "FbLogin" }) Off(game, "JoinPopUp/List/ListGrup/" + row + "/ImgTik");
            Off(game, "Hile");
            ShopItems(game);
            StoreGroup();
        }

        /// <summary>The shop of StoreGrp, kept across scenes by Store itself.</summary>
        static void StoreGroup()
        {
            GameObject group = new GameObject("StoreGrp");
            Add<Store>(group, "Store");
            Add<ScoreCode>(group, "List");
            foreach (string row in new[] { "Jeopardy", "Facebook", "Twitter", "Youtube", "FbLogin", "FbDavet" })
                At(group, "Store/LstVw2/Content/" + row);
            // The invite button starts faded and not interactable; a log-in turns it on.
            Add<Button>(group, "Store/LstVw2/Content/FbDavet/BtnBuy").interactable = false;
            Add<Text>(group, "Store/LstVw2/Content/FbDavet/BtnBuy/Txt").color = new Color(1, 1, 1, 0.5f);
        }

        /// <summary>The in-app items of Game/Store: billing buttons wired as an in-app button is.</summary>
        static void ShopItems(GameObject game)
        {
            StorePop pop = Add<StorePop>(game, "Store");
            pop.BtnNoAds = At(game, "Store/LstVw/Content/Item1");
            string[] products = { "reklam_kaldir", "gem_50", "gem_100", "gem_500", "gem_1000", "gem_2000" };
            // Entry i of the two arrays belongs to Item(i+1): gem_50 is Item2 and ends in
            // BtnComplated2. Keep the orders matched.
            Action[] complete = { pop.BtnComplated1, pop.BtnComplated2, pop.BtnComplated3, pop.BtnComplated4, pop.BtnComplated5, pop.BtnComplated6 };
            for (int i = 0; i < 6; i++)
            {
                IAPButton button = Add<IAPButton>(game, "Store/LstVw/Content/Item" + (i + 1) + "/BtnBuy");
                button.productId = products[i];
                // Copied per iteration because every lambda would share the loop variable i. Each
                // would then read complete[6] and throw.
                Action done = complete[i];
                button.onPurchaseComplete = product => done();
                button.onPurchaseFailed = pop.BtnFailed;
            }
        }

        static void WheelPlay()
        {
            GameObject game = new GameObject("Game");
            GameCode code = Add<GameCode>(game, "GameCode");
            foreach (string clip in new[] { "Wheel", "Button", "Harf", "Gecis", "Hata", "Pass", "Lose", "Win", "Joker", "Time", "GemWin",
                "LuckydenKazan", "Mesaj", "PopUpGel", "PopUpGit", "SeritBildirim", "Button2" })
                Add<AudioSource>(game, "Sound/" + clip);
            At(game, "Tutorial");

            TopQTable table = Add<TopQTable>(game, "TopQTable");
            // 40 letter boxes, their texts starting hidden.
            for (int i = 1; i <= 40; i++)
            {
                GameObject box = At(game, "TopQTable/LBox" + i);
                box.AddComponent<LBox>().ImgList = Blank(2);
                At(box, "Txt").GetComponent<Text>().enabled = false;
                At(box, "Txt2").GetComponent<Text>().enabled = false;
            }

            BottomBar bar = Add<BottomBar>(game, "BottomBar");
            bar.ImgList = Blank(10);
            Animator barAnim = bar.GetComponent<Animator>();
            // The bar's animator calls JokerMove1 at 0.5 into WheelMove2, and KeyboardMove1 at 0.5
            // into JokerMove2.
            barAnim.AddClipEvent("WheelMove2", 0.5f, "JokerMove1");
            barAnim.AddClipEvent("JokerMove2", 0.5f, "KeyboardMove1");
            Keyboard keyboard = Add<Keyboard>(game, "BottomBar/Keyboard");
            At(game, "BottomBar/Keyboard/Grd");
            keyboard.Keys = KeyPrefab();
            code.KlavyeTut = At(game, "BottomBar/Joker/TopJoker/Keyboard/Tutorial");
            code.SkipTut = At(game, "BottomBar/Joker/TopJoker/Skip/Tutorial");

            WheelTurns wheel = Add<WheelTurns>(game, "BottomBar/Wheel/WheelIn");
            wheel.GetComponent<CircleCollider2D>().radius = WheelRadius;
            wheel.LightAnim = At(game, "BottomBar/Wheel/WheelIn/Light").GetComponent<Animator>();
            for (int i = 0; i < Slices.Length; i++)
            {
                GameObject slice = new GameObject(Slices[i]);
                slice.transform.parent = wheel.transform;
                slice.tag = "Slice";
                // Slice i sits at 90 + 15i degrees (24 slices). Slice 0 is at (0, 80), the
                // needle's spot; slice 6 is at (-80, 0).
                double a = (90 + i * 360.0 / Slices.Length) * Math.PI / 180;
                slice.transform.localPosition = new Vector3((float)(SliceRing * Math.Cos(a)), (float)(SliceRing * Math.Sin(a)), 0);
                CircleCollider2D c = slice.AddComponent<CircleCollider2D>();
                // Neighbouring centres are 2π·80/24 ≈ 20.9 apart along the ring. Half of that is ≈
                // 10.5, and 5% more gives ≈ 11.0, so adjacent triggers overlap and the needle
                // always touches one.
                c.radius = (float)(Math.PI * SliceRing / Slices.Length * 1.05);
                c.isTrigger = true;
            }
            GameObject needle = At(game, "BottomBar/Wheel/Needle");
            needle.transform.localPosition = new Vector3(0, SliceRing, 0);
            needle.AddComponent<WNeedl>().Wheel = wheel.gameObject;
            needle.AddComponent<WNeedlSlice>();
            CircleCollider2D n = needle.AddComponent<CircleCollider2D>();
            // A small trigger, so the needle meets only the slices near its point.
            n.radius = 1;
            n.isTrigger = true;

            TimeBar time = Add<TimeBar>(game, "TopBar/TimeBar");
            TextBoard text = Add<TextBoard>(game, "TextBoard");
            text.TitleTxt = At(game, "TextBoard/TitleTxt");
            text.AlertTxt = At(game, "TextBoard/AlertTxt");
            Robotic robot = Add<Robotic>(game, "P2Monitor");
            Avatars[] avatars = { Add<Avatars>(game, "P1Monitor/Avatar"), Add<Avatars>(game, "P2Monitor/Avatar") };
            foreach (Avatars avatar in avatars)
            {
                avatar.GameC = avatar.C = code;
                Animator mood = avatar.GetComponent<Animator>();
                foreach (string clip in new[] { "AvUyku", "AvZorlama", "AvKahkaha", "AvSasirma", "AvUzgun", "AvSomurtkan", "AvSikilma", "AvDolar", "AvCool" })
                {
                    // Each mood clip calls StateFalse at its start and StateTrue at 2.
                    mood.AddClipEvent(clip, 0, "StateFalse");
                    mood.AddClipEvent(clip, 2, "StateTrue");
                }
            }
            At(game, "P1MoneyBar"); At(game, "P2MoneyBar"); At(game, "P1Name"); At(game, "P2Name");

            code.WheelTrn = wheel; code.BottomBr = bar; code.KeyB = keyboard; code.TimeB = time; code.TopQT = table;
            code.Robot = robot; code.TextB = text; code.jokerler = Blank(4);
            table.KeyB = keyboard; table.GameC = code;
            bar.GameCd = code; time.GameC = code; robot.GameC = code;

            ConfettiManager confetti = Add<ConfettiManager>(game, "Confetti");
            confetti.Confetti1 = ConfettiPrefab("Confetti1");
            confetti.Confetti2 = ConfettiPrefab("Confetti2");
            Off(game, "GameEnd/Middle/GemBar/Particle System");
            Add<FadeOut>(game, "GameEnd/Middle/GemBar/Gem2");
            Off(game, "GameEnd/Middle/GemBar/Gem2");
            Off(game, "GameSettings/BtnSoundOff");
            Off(game, "GameSettings/BtnMusicOff");
            Off(game, "Hile");
            // Must come before the campaign offer below, which takes BtnFailed from the StorePop
            // that ShopItems adds.
            ShopItems(game);
            IAPButton offer = Add<IAPButton>(game, "CampaingPopUp/BtnBuy");
            offer.productId = "gem_200";
            // Btn200GemsBuy is listed in PurchaseHandlers, so a command cannot call it directly.
            // It runs only through this button.
            offer.onPurchaseComplete = product => code.Btn200GemsBuy();
            offer.onPurchaseFailed = At(game, "Store").GetComponent<StorePop>().BtnFailed;
        }

        static GameObject KeyPrefab()
        {
            GameObject key = Engine.Prefab("Keys");
            key.tag = "Key";
            key.AddComponent<KeyBox>().ImgList = Blank(8);
            key.transform.Find("Txt");
            return key;
        }

        static GameObject ConfettiPrefab(string name)
        {
            GameObject piece = Engine.Prefab(name);
            piece.AddComponent<Confetti>().ImgList = Blank(4);
            return piece;
        }
    }
}
