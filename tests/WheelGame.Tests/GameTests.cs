using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static WheelGame.Tests.Play;

namespace WheelGame.Tests
{
    public class GameTests
    {
        [Fact]
        public void ATurnLeftAloneRunsOutAndPassesToTheRobot()
        {
            Start();
            Game("THE TEST");
            Wait(5);
            // After 5 s the time bar is part-used but not empty; by 11 s the turn has passed.
            Assert.InRange(Obj("Game/TopBar/TimeBar").GetComponent<Image>().fillAmount, 0.01f, 0.6f);
            Assert.Equal(1, Code.UserOrder);
            Wait(6);
            Assert.Equal(2, Code.UserOrder);
            // The tick sound plays at least 9 times while the time runs out.
            Assert.True(Obj("Game/Sound/Time").GetComponent<AudioSource>().playCount >= 9);
            Assert.Equal("TIME IS UP", Text("Game/TextBoard/AlertTxt"));
            NoErrors();
        }

        [Fact]
        public void TheJokerSliceGivesAJokerAndKeepsTheTurn()
        {
            Start();
            Game("THE TEST");
            Spin("Joker");
            Assert.Equal(1, Code.UserJoker1);
            Assert.Equal(1, Code.UserOrder);
            Assert.Equal("YOU WON A JOKER", Text("Game/TextBoard/AlertTxt"));
            NoErrors();
        }

        [Fact]
        public void BankruptThenSkipLosesTheMoneyAndPassTheTurnKeepsIt()
        {
            // Start resets the game, so both slices run from the same state.
            foreach (string slice in new[] { "Pass", "Bankrupt" })
            {
                Start();
                Game("THE TEST");
                // "THE TEST" has three T's, so 300 per letter gives 900.
                Guess("300", "T");
                WaitUntil(() => Code.UserMoney1 == 900 && Code.WheelTrn.WheelLock);
                Wait(2);
                Spin(slice);
                Wait(1);
                Assert.True(Obj("Game/BottomBar/Joker/BtnRespin").GetComponent<Button>().enabled);
                Assert.False(Obj("Game/BottomBar/Joker/BtnSolve").GetComponent<Button>().enabled);
                // Only after Bankrupt is the joker button on.
                Assert.Equal(slice == "Bankrupt", Obj("Game/BottomBar/Joker/BtnJoker").GetComponent<Button>().enabled);
                Do("Game/GameCode GameCode.BtnSkip");
                Assert.Equal(2, Code.UserOrder);
                // Bankrupt wipes the 900; Pass keeps it.
                Assert.Equal(slice == "Pass" ? 900 : 0, (int)Code.UserMoney1);
            }
            NoErrors();
        }

        [Fact]
        public void LuckyRunsTheSlotMachineAndGivesAJokerPrize()
        {
            Start();
            Game("THE TEST");
            Spin("Lucky");
            Assert.Equal("PopUpGel", Anim("Game/LuckyPopUp"));
            Wait(12);
            Assert.Equal(1, Code.VowelJoker + Code.UserJoker1 + Code.ReSpinJoker + Code.RandomJoker);
            Assert.Equal("PopUpGit", Anim("Game/LuckyPopUp"));
            Assert.True(Code.WheelTrn.WheelLock);
            NoErrors();
        }

        [Fact]
        public void EachJokerCostsItsGemsOrAFreeCount()
        {
            Start();
            Game("THE TEST");
            Do("Game/GameCode GameCode.BtnVowel");
            // The vowel costs 5 gems (10 to 5) and the respin costs 4 (5 to 1).
            Assert.Equal(5, Gems);
            Wait(1);
            Assert.Equal("Vowel", Code.KeyB.KeyboardStatus);
            Do("Game/GameCode GameCode.BtnRespin");
            Assert.Equal(1, Gems);
            Cheat("jokerver:vowel");
            Do("Game/GameCode GameCode.BtnVowel");
            // A free vowel count is used before gems, so the gems stay at 1.
            Assert.Equal(0, Code.VowelJoker);
            Assert.Equal(1, Gems);
            Do("Game/GameCode GameCode.BtnJoker");
            // With 1 gem the 3-gem joker opens the diamond popup instead of charging.
            Assert.Equal("PopUpGel", Anim("Game/DiamondPopUp"));
            Assert.Equal(1, Gems);
            Do("Game/GameCode GameCode.BtnStoreGel");
            Assert.Equal("PopUpGel", Anim("Game/Store"));
            Assert.Equal("PopUpGit", Anim("Game/DiamondPopUp"));
            NoErrors();
        }

        [Fact]
        public void TheJokerPassesTheTurnForThreeGems()
        {
            Start();
            Game("THE TEST");
            Do("Game/GameCode GameCode.BtnJoker");
            Assert.Equal(7, Gems);
            Assert.Equal(2, Code.UserOrder);
            NoErrors();
        }

        [Fact]
        public void TheRandomLetterPicksAConsonantStandingOnlyInTheLastBoxAndIsOffWithNoneLeft()
        {
            Start();
            // 2 vowels, 37 spaces and Z make 40 boxes, with the only consonant in box 40.
            Game("AE".PadRight(39) + "Z");
            Spin("500");
            Wait(1);
            Do("Game/GameCode GameCode.BtnRandom");
            // The random letter costs 4 gems, 10 to 6.
            Assert.Equal(6, Gems);
            WaitUntil(() => Obj("Game/TopQTable/LBox40").GetComponent<LBox>().OpenBox);
            // One Z on a 500 slice gives 500.
            Assert.Equal(500, (int)Code.UserMoney1);

            Start();
            Game("TT");
            Guess("300", "T");
            // Two T's at 300 give 600, and no consonant is left.
            WaitUntil(() => Code.UserMoney1 == 600 && Code.WheelTrn.WheelLock);
            Wait(2);
            Spin("500");
            Wait(1);
            Assert.False(Obj("Game/BottomBar/Joker/BtnRandom").GetComponent<Button>().enabled);
            Assert.StartsWith("refused", Do("Game/GameCode GameCode.BtnRandom"));
            NoErrors();
        }

        [Fact]
        public void WithEveryConsonantPressedTheSpinOffersNoLetter()
        {
            Start();
            // Every consonant stands once, so after 21 guesses none is left to offer.
            Game("BCD FGH JKL MNP QRS TVW XYZ A");
            foreach (char letter in "BCDFGHJKLMNPQRSTVWXYZ")
            {
                Guess("300", letter.ToString());
                WaitUntil(() => Code.WheelTrn.WheelLock);
                Wait(2);
            }
            Spin("300");
            Wait(1);
            Assert.False(Obj("Game/BottomBar/Joker/TopJoker").activeSelf);
            NoErrors();
        }

        /// <summary>SOLVE through the joker bar, then types the keys one by one.</summary>
        static void Solve(params string[] keys)
        {
            // The joker bar must be moved first for the solve button to be reached.
            Do("Game/BottomBar BottomBar.JokerMove2 1");
            Wait(1);
            Do("Game/GameCode GameCode.BtnSolve");
            foreach (string key in keys) { Do("Game/BottomBar/Keyboard/Grd/" + key + " KeyBox.ClickPress"); Wait(0.2f); }
        }

        [Fact]
        public void ARightSolveWinsAndAWrongOnePassesTheTurn()
        {
            Start();
            Game("TAT");
            Solve("T", "A", "T");
            Wait(10);
            Assert.Equal("YOU WIN", Text("GameEnd/Top/Board/Txt"));

            Start();
            Game("TAT");
            Solve("T", "O", "T");
            Wait(5);
            Assert.Equal(2, Code.UserOrder);
            Assert.False(Code.GameEnded);

            Start();
            Game("TAT");
            // Enter with nothing typed counts as a wrong solve and passes the turn.
            Solve("Enter");
            // Wait for the turn to come back to the player before solving again.
            WaitUntil(() => Code.UserOrder == 1 && Code.WheelTrn.WheelLock);
            Wait(2);
            Solve("T", "A", "T");
            Wait(10);
            Assert.Equal("GameEnd", Anim("GameEnd"));
            NoErrors();
        }

        [Fact]
        public void TheRobotSpinsPicksLettersAndSolvesAnOpenWord()
        {
            // The score list read at the end needs the server.
            Start(server: true);
            Do("Game/Code PackMenu.BtnFbLogin");
            Game("TOT");
            Guess("300", "T");
            WaitUntil(() => Code.TopQT.WordOpenRate >= 100);
            Wait(2);
            Do("Game/GameCode GameCode.BtnSkip");
            WaitUntil(() => !Code.WheelTrn.WheelStatus);
            // The cheat forces the robot's spin to the 700 slice.
            Cheat("cark:700");
            WaitUntil(() => Code.GameEnded);
            Wait(3);
            Assert.Equal("YOU LOSE", Text("GameEnd/Top/Board/Txt"));
            // 10 start gems plus 2 for the login make 12.
            Assert.Equal("12", Text("GameEnd/Middle/GemTxt"));
            Assert.Equal(1, ObscuredPrefs.GetInt("KaybetmeOrani"));
            Do("StoreGrp/List ScoreCode.SkorListGetir");
            Assert.Equal("1", Text("StoreGrp/List/ListVw/List/Player/WL/G"));
            NoErrors();
        }

        [Fact]
        public void GameSettingsTurnTheSoundsOffAndKeepIt()
        {
            Start();
            Game("THE TEST");
            Do("Game/GameCode GameCode.Settings Game/GameSettings/BtnSoundOn");
            Do("Game/GameCode GameCode.Settings Game/GameSettings/BtnMusicOn");
            Assert.Equal(0, PlayerPrefs.GetInt("SetSound"));
            // Turning the sound off sets the effect and music volumes to 0 and stores 0.
            Assert.Equal(0f, Obj("Game/Sound/Win").GetComponent<AudioSource>().volume);
            Assert.Equal(0f, Obj("Music").GetComponent<AudioSource>().volume);
            Assert.True(Obj("Game/GameSettings/BtnSoundOff").activeSelf);
            Do("Game/GameCode GameCode.Settings Game/GameSettings/BtnQuitGame");
            Assert.Equal("GirisEkran", Do("scene"));
            // The setting stays off on the menu screen after quitting.
            Assert.True(Obj("Game/SubSettings/SatirGrup/Satir2/BtnKapat").activeSelf);
            NoErrors();
        }

        [Fact]
        public void GameCheatsGiveJokersAndEndTheGame()
        {
            Start();
            Game("THE TEST");
            Do("Game/GameCode GameCode.BtnHileGel");
            Cheat("jokerver:random");
            Cheat("joker");
            Do("Game/GameCode GameCode.BtnVowel");
            Assert.Equal(1, Code.RandomJoker);
            // The vowel is paid from the cheat's joker count, so the 10 gems stay.
            Assert.Equal(10, Gems);
            Cheat("kaybet");
            WaitUntil(() => Code.GameEnded);
            Wait(1);
            Assert.Equal("YOU LOSE", Text("GameEnd/Top/Board/Txt"));
            NoErrors();
        }
    }
}
