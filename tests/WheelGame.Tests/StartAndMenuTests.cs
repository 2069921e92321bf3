using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;
using static WheelGame.Tests.Play;

namespace WheelGame.Tests
{
    public class StartAndMenuTests
    {
        /// <summary>
        /// This counts the visible keys with LetterType below 3, which the Turkish test expects to
        /// total 29.
        /// </summary>
        static int Letters()
        {
            int n = 0;
            foreach (GameObject key in GameObject.FindGameObjectsWithTag("Key"))
                if (key.GetComponent<KeyBox>().Visibled && key.GetComponent<KeyBox>().LetterType < 3) n++;
            return n;
        }

        [Fact]
        public void FirstStartReachesTheMenuWithTenGemsAndALaterStartKeepsTheBalance()
        {
            Start();
            Assert.Equal("GirisEkran", Do("scene"));
            Assert.Equal(10, Gems);
            Assert.Equal(1, PlayerPrefs.GetInt("SetMusic"));
            // A first start in en-US loads the English language file.
            Assert.Equal("YOU WIN", SharedCls.LangStr[21]);
            ObscuredPrefs.SetInt("Gem", 37);
            Start(keepPrefs: true);
            Assert.Equal("37", Text("Game/GamePack/Top/GemBar/Txt"));
            NoErrors();
        }

        [Fact]
        public void TheSystemLanguagePicksTheLanguageFileAndKeyboard()
        {
            Start("tr-TR");
            Assert.Equal("TUR", SharedCls.Lang);
            Assert.Equal("PAKET 1", Text("Game/GamePack/ItemList/PackItem1/UnLock/Title"));
            // The puzzle uses Turkish dotted İ and Ğ, so the board has to accept the Turkish
            // keyboard's letters.
            Game("İĞNE");
            Assert.Equal(29, Letters());
            NoErrors();
        }

        [Fact]
        public void MenuTilesShowPackOneOpenTheRestLockedAndSavedProgress()
        {
            Start();
            PlayerPrefs.SetString("PackData3", "3|500|0:1|1:0");
            // A first field of 51 is past the 50 puzzles, so the tile shows as completed.
            PlayerPrefs.SetString("PackData4", "51|0|");
            ObscuredPrefs.SetInt("GemMoney", 2500);
            Start(keepPrefs: true);
            Wait(1);
            // 2500 GemMoney fills a quarter of the bar, checked to three decimals.
            Assert.Equal(0.25f, Obj("Game/GamePack/Top/GemBar/Progress").GetComponent<UnityEngine.UI.Image>().fillAmount, 3);
            Assert.True(Obj("Game/GamePack/ItemList/PackItem1/UnLock").activeSelf);
            // Pack 1 has no saved data and still shows as open at 1/50.
            Assert.Equal("1/50", Text("Game/GamePack/ItemList/PackItem1/UnLock/QuestTxt"));
            Assert.Equal("3/50", Text("Game/GamePack/ItemList/PackItem3/UnLock/QuestTxt"));
            Assert.True(Obj("Game/GamePack/ItemList/PackItem4/Completed").activeSelf);
            // Packs 2 and 5 to 12 have no saved data and stay locked.
            for (int i = 5; i <= 12; i++) Assert.True(Obj("Game/GamePack/ItemList/PackItem" + i + "/Lock").activeSelf);
            Assert.True(Obj("Game/GamePack/ItemList/PackItem2/Lock").activeSelf);
            Assert.Equal("PACK 2", Text("Game/GamePack/ItemList/PackItem2/Lock/Title"));
            NoErrors();
        }
    }
}
