using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using static WheelGame.Tests.Play;

namespace WheelGame.Tests
{
    public class EndTests
    {
        static void Win(int money)
        {
            Cheat("puan:" + money);
            WaitUntil(() => Code.GameEnded);
            // The five seconds let the end screen finish counting before the asserts read it.
            Wait(5);
        }

        [Fact]
        public void AWinSavesProgressAndTheRewardVideoTurnsMoneyIntoGemsAtTenThousand()
        {
            Start();
            // 600 plays before this game, so the win shows 601.
            ObscuredPrefs.SetInt("OynanmaSayisi", 600);
            Game("THE TEST");
            Win(25000);
            Assert.Equal("YOU WIN", Text("GameEnd/Top/Board/Txt"));
            Assert.Equal("601/ 600", Text("GameEnd/Middle/Item1/Title"));
            // A win writes 1:0 at the end of the pack record; a loss writes 0:1.
            Assert.Equal("2|25000|" + SharedCls.PlayPackQuestIndex + "|1:0", PlayerPrefs.GetString("PackData1"));
            Assert.Equal(2, PlayerPrefs.GetInt("RobotLevel"));
            Assert.Equal("PopUpGel", Anim("Game/RewardPopUp"));
            Do("Game/GameCode GameCode.BtnVideo");
            // 35000 total money gives 3 gems at 10000 each, so 10 becomes 13 and 5000 stays in
            // GemMoney.
            Assert.Equal(13, Gems);
            Assert.Equal(35000, ObscuredPrefs.GetInt("ToplamPara"));
            WaitUntil(() => Text("GameEnd/Middle/MoneyTxt") == "$0");
            Assert.Equal(5000, ObscuredPrefs.GetInt("GemMoney"));
            NoErrors();
        }

        [Fact]
        public void ALossCountsInThePackAndTheRewardVideoStillPays()
        {
            Start();
            PlayerPrefs.SetInt("RobotLevel", 3);
            ObscuredPrefs.SetInt("GemMoney", 2500);
            Game("THE TEST");
            Cheat("kaybet");
            WaitUntil(() => Code.GameEnded);
            Wait(1);
            Assert.Equal("YOU LOSE", Text("GameEnd/Top/Board/Txt"));
            Assert.Equal("1/ 600", Text("GameEnd/Middle/Item1/Title"));
            // A loss lowers the robot level from 3 to 2.
            Assert.Equal(2, Code.Robot.RobotLevel);
            Assert.EndsWith("|0:1", PlayerPrefs.GetString("PackData1"));
            Assert.Equal(1, ObscuredPrefs.GetInt("OynanmaSayisi"));
            Do("Game/GameCode GameCode.BtnVideo");
            // After a loss the video still adds one gem, 10 to 11, and GemMoney keeps its 2500.
            Assert.Equal(11, Gems);
            WaitUntil(() => Text("GameEnd/Middle/MoneyTxt") == "$0");
            Assert.Equal("11", Text("GameEnd/Middle/GemTxt"));
            Assert.Equal(2500, ObscuredPrefs.GetInt("GemMoney"));
            NoErrors();
        }

        [Fact]
        public void NextAsksForARatingThenPlaysOnAndHomeReturnsToTheMenu()
        {
            Start();
            for (int i = 2; i <= 12; i++) PlayerPrefs.SetString("PackData" + i, (i + 1) + "|0||0:0");
            // This count makes Next show the rating popup first, and the second Next plays on.
            ObscuredPrefs.SetInt("RateGirisKontrol", 3);
            Game("THE TEST");
            Win(100);
            Do("Game/GameCode GameCode.BtnNext");
            Assert.Equal("PopUpGel", Anim("Game/RatePopUp"));
            Do("Game/GameCode GameCode.BtnOyla");
            Assert.Equal("PopUpGit", Anim("Game/RatePopUp"));
            Do("Game/GameCode GameCode.BtnNext");
            Assert.Equal("WheelPlay", Do("scene"));
            // The next game's question count is the pack index plus one, except that pack 1 gives
            // 2.
            Assert.Equal(SharedCls.PlayPackIndex == 1 ? 2 : SharedCls.PlayPackIndex + 1, (int)SharedCls.PlayQuestCount);
            Assert.False(Code.GameEnded);
            Win(100);
            Do("Game/GameCode GameCode.BtnHome");
            Assert.Equal("GirisEkran", Do("scene"));
            NoErrors();
        }

        [Fact]
        public void TheTwoHundredGemOfferIsBoughtOnlyThroughBilling()
        {
            Start();
            ObscuredPrefs.SetInt("RateKontrol", 1);
            Game("THE TEST");
            Do("Game/GameCode GameCode.BtnRespin");
            Do("Game/GameCode GameCode.BtnRespin");
            Win(100);
            Do("Game/GameCode GameCode.BtnNext");
            Assert.Equal("PopUpGel", Anim("Game/CampaingPopUp"));
            // The direct gem handler must refuse; gems come only through the billing button.
            Assert.StartsWith("error", Player.Commands.Execute("Game/GameCode GameCode.Btn200GemsBuy"));
            Do("Game/CampaingPopUp/BtnBuy IAPButton.Purchase");
            // Two respins at 4 gems each leave 2, and an unpaid purchase adds nothing.
            Assert.Equal(2, Gems);
            IAPButton.pays = true;
            try { Do("Game/CampaingPopUp/BtnBuy IAPButton.Purchase"); }
            finally { IAPButton.pays = false; }
            Assert.Equal(202, Gems);
            Assert.True(ObscuredPrefs.GetBool("200Gems"));
            NoErrors();
        }

        [Fact]
        public void AWinShowsConfettiTheGemFadeAndAvatarMoods()
        {
            Start();
            Game("THE TEST");
            Guess("300", "T");
            WaitUntil(() => Code.UserMoney1 == 900);
            Assert.Equal("AvDolar", Anim("Game/P1Monitor/Avatar"));
            Transform title = Obj("Game/TextBoard/TitleTxt").transform;
            float x = title.localPosition.x;
            Wait(1);
            Assert.True(title.localPosition.x < x);
            WaitUntil(() => Anim("Game/P1Monitor/Avatar") == "AvGulme" || Anim("Game/P1Monitor/Avatar") == "AvSarki", 8);
            Cheat("puan:10000");
            Wait(1);
            Assert.True(Obj("Game/Confetti").transform.Cast<Transform>().Count() > 10);
            Assert.Contains(Obj("Game/Confetti").transform.Cast<Transform>(), piece =>
                piece.GetComponent<Confetti>().ConfettiIndex == 0 && piece.GetComponent<Image>().color.Equals((Color)new Color32(184, 215, 113, 255)));
            Assert.Equal("AvCool", Anim("Game/P1Monitor/Avatar"));
            Wait(4);
            Assert.Null(GameObject.Find("Confetti"));
            Do("Game/GameCode GameCode.BtnVideo");
            WaitUntil(() => Obj("GameEnd/Middle/GemBar/Gem2").activeSelf);
            Wait(3);
            Assert.False(Obj("GameEnd/Middle/GemBar/Gem2").activeSelf);
            NoErrors();
        }
    }
}
