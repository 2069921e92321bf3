using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static WheelGame.Tests.Play;

namespace WheelGame.Tests
{
    public class MenuTests
    {
        [Fact]
        public void ALockedPackUnlocksForTwentyGemsOrOffersTheDiamondPopUpWhenShort()
        {
            // The first start gives a fresh prefs folder, so the balance is set afterwards and the
            // restart keeps it for the menu to read.
            Start();
            ObscuredPrefs.SetInt("Gem", 25);
            Start(keepPrefs: true);
            // Pack 2 starts locked, so pressing it asks for confirmation instead of opening it.
            Do("Game/GamePack/ItemList/PackItem2 PackItem.BtnPack");
            Assert.Equal("PopUpGel", Anim("Game/PackagePopUp"));
            Do("Game/Code PackMenu.BtnConfirm");
            // 25 gems less the 20-gem price leaves 5.
            Assert.Equal(5, Gems);
            // Unlocking saves the pack's data starting from progress 1.
            Assert.Equal("1|0|0|0:0", PlayerPrefs.GetString("PackData2"));
            Assert.True(Obj("Game/GamePack/ItemList/PackItem2/UnLock").activeSelf);
            // Pack 3 costs 20 too, and with 5 gems the diamond pop-up shows instead of the pack
            // one.
            Do("Game/GamePack/ItemList/PackItem3 PackItem.BtnPack");
            Assert.Equal("PopUpGel", Anim("Game/DiamondPopUp"));
            Do("Game/Code PackMenu.BtnConfirm");
            // Confirming the diamond pop-up spends nothing, so the balance stays at 5.
            Assert.Equal(5, Gems);
            NoErrors();
        }

        [Fact]
        public void OpeningAPackShowsItsNameProgressMoneyAndCategoryThenTheGame()
        {
            Start();
            // The first saved field shows as progress out of 50 and the second as the pack's
            // money.
            PlayerPrefs.SetString("PackData1", "4|1500|0|2:1");
            Start(keepPrefs: true);
            Do("Game/GamePack/ItemList/PackItem1 PackItem.BtnPack");
            Assert.Equal("PACK 1", Text("Game/GameEnter/Middle/Item1/Title"));
            Assert.Equal("4/50", Text("Game/GameEnter/Middle/Item1/Value"));
            // The money is formatted with a thousands separator, so this holds under the test's
            // en-US culture.
            Assert.Equal(string.Format("{0:0,0}", 1500), Text("Game/GameEnter/Middle/Item2/Value"));
            Assert.Equal("Animals", Text("Game/GameEnter/Top/Board/TitleTxt"));
            Assert.Equal("GameEnter", Anim("Game/GameEnter"));
            Do("Game/Code PackMenu.SahneYukle WheelPlay");
            Assert.Equal("WheelPlay", Do("scene"));
            NoErrors();
        }

        [Fact]
        public void APackPlaysItsFiftyPuzzlesEachOnce()
        {
            Start();
            // These prefs are set before the loop so that no rating or tutorial step gets between
            // the fifty rounds.
            ObscuredPrefs.SetInt("RateKontrol", 1);
            PlayerPrefs.SetInt("GameTutorial", 1);
            HashSet<int> played = new HashSet<int>();
            for (int game = 0; game < 50; game++)
            {
                Do("Game/GamePack/ItemList/PackItem1 PackItem.BtnPack");
                // Add returns false on a repeat, so the fifty indices have to be distinct.
                Assert.True(played.Add(SharedCls.PlayPackQuestIndex));
                Do("Game/Code PackMenu.SahneYukle WheelPlay");
                Wait(5);
                // The cheat ends the round quickly without playing it out.
                Cheat("kaybet");
                WaitUntil(() => Code.GameEnded);
                Wait(1);
                Do("Game/GameCode GameCode.BtnHome");
            }
            // Only after all fifty rounds does the tile show as completed.
            Assert.True(Obj("Game/GamePack/ItemList/PackItem1/Completed").activeSelf);
            NoErrors();
        }

        [Fact]
        public void QuickPlayOpensARandomPackWithItsProgressUntilSixHundredGames()
        {
            Start();
            // Every pack gets a different first field, so the count loaded on quick play shows
            // which pack's data was read.
            for (int i = 1; i <= 12; i++) PlayerPrefs.SetString("PackData" + i, (i + 1) + "|0||0:0");
            Start(keepPrefs: true);
            Do("Game/Code PackMenu.BtnPlay");
            Assert.Equal("WheelPlay", Do("scene"));
            Assert.Equal(SharedCls.PlayPackIndex + 1, (int)SharedCls.PlayQuestCount);
            Assert.Equal(50, (int)SharedCls.PlayMaxQuest);
            // At 600 games quick play no longer leaves the menu scene.
            ObscuredPrefs.SetInt("OynanmaSayisi", 600);
            Start(keepPrefs: true);
            Do("Game/Code PackMenu.BtnPlay");
            Assert.Equal("GirisEkran", Do("scene"));
            NoErrors();
        }

        [Fact]
        public void MenuSettingsAreKeptAcrossARestart()
        {
            Start();
            // Satir2 switches sound and Satir1 switches music; both go off here.
            Do("Game/Code PackMenu.SubSettings Game/SubSettings/SatirGrup/Satir2");
            Do("Game/Code PackMenu.SubSettings Game/SubSettings/SatirGrup/Satir1");
            Assert.Equal(0, PlayerPrefs.GetInt("SetSound"));
            Assert.Equal(0f, Obj("Music").GetComponent<AudioSource>().volume);
            Start(keepPrefs: true);
            // The toggle state and the muted effect volume both come back from prefs after the
            // restart.
            Assert.True(Obj("Game/SubSettings/SatirGrup/Satir2/BtnKapat").activeSelf);
            Assert.Equal(0f, Obj("Game/Sounds/PopUpGel").GetComponent<AudioSource>().volume);
            // Pressing Satir2 again turns sound back on and shows the other button.
            Do("Game/Code PackMenu.SubSettings Game/SubSettings/SatirGrup/Satir2");
            Assert.Equal(1, PlayerPrefs.GetInt("SetSound"));
            Assert.True(Obj("Game/SubSettings/SatirGrup/Satir2/BtnAc").activeSelf);
            NoErrors();
        }

        [Fact]
        public void EachMenuFreeGemRewardIsGivenOnce()
        {
            Start();
            Do("Game/Code PackMenu.BtnTwitter");
            Do("Game/Code PackMenu.BtnFacebook");
            // A second Facebook press is refused, so that reward counts once.
            Assert.StartsWith("refused", Do("Game/Code PackMenu.BtnFacebook"));
            Do("Game/Code PackMenu.BtnJeopardy");
            Do("Game/Code PackMenu.BtnVideo");
            // This is 32: the first start's 10 gems plus the rewards from the four presses, with
            // the refused Facebook press adding nothing.
            Assert.Equal(10 + 5 + 5 + 10 + 2, Gems);
            Assert.Equal("PopUpGel", Anim("Game/GemPopUp"));
            // A used reward disables its button, and this survives the restart, while unused ones
            // like Youtube stay enabled.
            Assert.False(Obj("Game/JoinPopUp/List/ListGrup/Twitter/Btn").GetComponent<Button>().enabled);
            Start(keepPrefs: true);
            Assert.False(Obj("Game/JoinPopUp/List/ListGrup/Twitter/Btn").GetComponent<Button>().enabled);
            Assert.True(Obj("Game/JoinPopUp/List/ListGrup/Twitter/ImgTik").activeSelf);
            Assert.True(Obj("Game/JoinPopUp/List/ListGrup/Youtube/Btn").GetComponent<Button>().enabled);
            Assert.Null(GameObject.Find("MoreGames"));
            NoErrors();
        }

        [Fact]
        public void MenuCheatsFinishOrOpenAPack()
        {
            Start();
            Do("Game/Code PackMenu.BtnHileGel");
            // Each cheat goes through the input field and then the confirm button. The number
            // after the colon is the pack number.
            Do("set Game/Hile/HileInput paketbitir:2");
            Do("Game/Code PackMenu.BtnHile");
            Do("set Game/Hile/HileInput paketac:3");
            Do("Game/Code PackMenu.BtnHile");
            Do("set Game/Hile/HileInput paketacvebitir:4");
            Do("Game/Code PackMenu.BtnHile");
            Assert.True(Obj("Game/GamePack/ItemList/PackItem2/Completed").activeSelf);
            // paketac opens pack 3 at progress 1 without completing it, while paketacvebitir both
            // opens and completes pack 4.
            Assert.Equal("1/50", Text("Game/GamePack/ItemList/PackItem3/UnLock/QuestTxt"));
            Assert.False(Obj("Game/GamePack/ItemList/PackItem3/Completed").activeSelf);
            Assert.True(Obj("Game/GamePack/ItemList/PackItem4/Completed").activeSelf);
            NoErrors();
        }

        [Fact]
        public void NotificationBannersShowOnlyWhileInGameNotificationsAreOn()
        {
            Start();
            Do("Game/Code PackMenu.TopBildirimGel 1 2 0 \"x|Ann\"");
            Assert.Equal("Ann sent you a message", Text("Game/SeritBildirim/Txt"));
            Assert.Equal("SeritBildirimGel", Anim("Game/SeritBildirim"));
            Do("Game/Code PackMenu.YesilSeritBildirimGel 0");
            Assert.Equal("Welcome back!", Text("Game/SeritBildirim/Txt"));
            // Satir5 turns in-game notifications off, so the later banner call leaves the previous
            // text in place.
            Do("Game/Code PackMenu.SubSettings Game/SubSettings/SatirGrup/Satir5");
            Do("Game/Code PackMenu.YesilSeritBildirimGel hello");
            Assert.Equal("Welcome back!", Text("Game/SeritBildirim/Txt"));
            NoErrors();
        }
    }
}
