using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static WheelGame.Tests.Play;

namespace WheelGame.Tests
{
    public class ScoreTests
    {
        [Fact]
        public void TheFirstStartRegistersWithTheScoreServer()
        {
            // The first start prints this line once registration with the stub has been sent.
            Assert.Contains("Yolladım : 1", Output(() => Start(server: true)));
            NoErrors();
        }

        [Fact]
        public void AWonGamesMoneyReachesThePacksTopListAndRank()
        {
            Start(server: true);
            Do("Game/Code PackMenu.BtnFbLogin");
            Game("TAT");
            // TAT has two Ts, so at 300 a slice this pays 2 × 300 = 600.
            Guess("300", "T");
            // The wait also covers the wheel locking, so the solve step does not start mid-spin.
            WaitUntil(() => Code.UserMoney1 == 600 && Code.WheelTrn.WheelLock);
            Wait(2);
            Do("Game/BottomBar BottomBar.JokerMove2 1");
            Wait(1);
            // Solving needs only the missing A to finish TAT.
            Do("Game/GameCode GameCode.BtnSolve");
            Do("Game/BottomBar/Keyboard/Grd/A KeyBox.ClickPress");
            WaitUntil(() => Code.GameEnded);
            // This leaves time for the result to be posted before the list is fetched.
            Wait(10);
            Do("Game/GameCode GameCode.SkoraGit");
            // x = 0 means the score list has slid into view.
            Assert.Equal(0f, Obj("StoreGrp/List").transform.localPosition.x);
            Assert.Equal("600", Text("StoreGrp/List/ListVw/List/Player/Info/Money/Txt"));
            Assert.Equal("1", Text("StoreGrp/List/ListVw/List/Player/WL/W"));
            Assert.Equal("Player, rank #1", Text("StoreGrp/List/UserBar/TitleTxt"));
            Do("StoreGrp/List ScoreCode.BtnBack");
            Do("Game/GameCode GameCode.BtnHome");
            Do("Game/Code PackMenu.GirisCagir");
            Wait(2);
            // After the menu reloads, the rank from the server is stored on pack 1's tile.
            Assert.Equal(1, (int)Obj("Game/GamePack/ItemList/PackItem1").GetComponent<PackItem>().Siram);
            NoErrors();
        }

        [Fact]
        public void WithTheServerDownTheScoreListShowsTheNameWithoutARank()
        {
            Start();
            // The server is switched off after Start, so the first fetch fails.
            Server.Down();
            Do("Game/Code PackMenu.BtnFbLogin");
            Do("StoreGrp/List ScoreCode.SkorListGetir");
            Assert.Equal("Player", Text("StoreGrp/List/UserBar/TitleTxt"));
            // A failed fetch fills no rows, and the loading indicator still goes away.
            Assert.False(Obj("StoreGrp/List/ListVw/List/Item1").activeSelf);
            Assert.False(Obj("StoreGrp/List/Loading").activeSelf);
            Server.Empty();
            // The title is cleared first, so the next assert proves that the empty reply rewrote
            // it.
            Obj("StoreGrp/List/UserBar/TitleTxt").GetComponent<Text>().text = string.Empty;
            Do("StoreGrp/List ScoreCode.SkorListGetir");
            Assert.Equal("Player", Text("StoreGrp/List/UserBar/TitleTxt"));
            // Quick play still works with no score data.
            Do("Game/Code PackMenu.BtnPlay");
            Assert.Equal("WheelPlay", Do("scene"));
            NoErrors();
        }

        [Fact]
        public void TheLeaderboardSignsInOnceThenShowsTheReportedScores()
        {
            Start();
            Do("Game/Code PackMenu.BtnSiralama");
            // Sign-in happens on the first leaderboard press.
            Assert.True(SharedCls.GPLoginDurumu);
            Wait(1.5f);
            Game("THE TEST");
            // The cheat sets a score, and finishing the game reports it to the leaderboard.
            Cheat("puan:5000");
            WaitUntil(() => Code.GameEnded);
            Assert.Contains(Social.reportedScores, s => s.Key == "LEADERBOARD_ID");
            NoErrors();
        }
    }
}
