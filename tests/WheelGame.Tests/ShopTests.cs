using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using static WheelGame.Tests.Play;

namespace WheelGame.Tests
{
    public class ShopTests
    {
        [Fact]
        public void TheMenuShopOpensShowsItsFreePanelAndClosesInTwoSteps()
        {
            Start();
            Do("Game/Code PackMenu.BtnStoreGel");
            Assert.Equal("Store", Anim("StoreGrp/Store"));
            // The free panel plays its own animation on the same Animator.
            Do("StoreGrp/Store Store.BtnGetFree");
            Assert.Equal("StoreUcretsize", Anim("StoreGrp/Store"));
            // The first back press only leaves the free panel and keeps the store open.
            Do("StoreGrp/Store Store.BtnGeri");
            Assert.True(Obj("StoreGrp/Store").GetComponent<Animator>().enabled);
            Do("StoreGrp/Store Store.BtnGeri");
            Assert.False(Obj("StoreGrp/Store").GetComponent<Animator>().enabled);
            // The second back press stops the animator and parks the store off screen at x 5800.
            Assert.Equal(5800f, Obj("StoreGrp/Store").transform.localPosition.x);
            Do("StoreGrp/Store Store.BtnFace");
            Assert.Equal("PopUpAnimasyon", Anim("StoreGrp/PopUp3"));
            Do("StoreGrp/Store Store.BtnPopUp3Close");
            // The backdrop hides only after the close animation, hence the short wait.
            Wait(0.5f);
            Assert.False(Obj("StoreGrp/PopUpBg").activeSelf);
            NoErrors();
        }

        [Fact]
        public void PurchasesAnswerUnpaidUnlessTheStorePays()
        {
            Start();
            int ads = UnityEngine.Advertisements.Advertisement.shownCount;
            // Ads show on every third call: two calls show nothing and the third shows one.
            Do("NAds NAds.ShowAdsCount");
            Do("NAds NAds.ShowAdsCount");
            Assert.Equal(ads, UnityEngine.Advertisements.Advertisement.shownCount);
            Do("NAds NAds.ShowAdsCount");
            Assert.Equal(ads + 1, UnityEngine.Advertisements.Advertisement.shownCount);
            Do("Game/Store/LstVw/Content/Item6/BtnBuy IAPButton.Purchase");
            Do("Game/Store/LstVw/Content/Item1/BtnBuy IAPButton.Purchase");
            // Without payment neither purchase changes anything, and the balance stays at the
            // first start's 10.
            Assert.Equal(10, Gems);
            Assert.False(Obj("NAds").GetComponent<NAds>().RemoveAds);
            // pays is reset in finally so that later tests buy unpaid again.
            IAPButton.pays = true;
            try
            {
                Do("Game/Store/LstVw/Content/Item2/BtnBuy IAPButton.Purchase");
                Do("Game/Store/LstVw/Content/Item1/BtnBuy IAPButton.Purchase");
            }
            finally { IAPButton.pays = false; }
            // The two paid purchases add 50 to the 10, and the Item1 purchase turns ads off and
            // hides its row.
            Assert.Equal(60, Gems);
            Assert.True(Obj("NAds").GetComponent<NAds>().RemoveAds);
            Assert.False(Obj("Game/Store/LstVw/Content/Item1").activeSelf);
            for (int i = 0; i < 3; i++) Do("NAds NAds.ShowAdsCount");
            // With ads removed, three more calls show nothing.
            Assert.Equal(ads + 1, UnityEngine.Advertisements.Advertisement.shownCount);
            Start(keepPrefs: true);
            // Ad removal is kept across a restart.
            Assert.True(Obj("NAds").GetComponent<NAds>().RemoveAds);
            NoErrors();
        }

        [Fact]
        public void ShopFreeGemsAreGivenOnceAndTheVideoPaysInBothShops()
        {
            Start();
            Do("StoreGrp/Store Store.BtnYoutube");
            Do("StoreGrp/Store Store.BtnVideo");
            // 13 = 10 starting gems + 2 from Youtube + 1 from the shop video.
            Assert.Equal(13, Gems);
            Assert.Equal("Thank you!\nYou got 1 gem", Text("StoreGrp/PopUpList/Txt"));
            // The Youtube flag is written a moment after the reward, so the test waits before
            // reading it.
            Wait(0.1f);
            Assert.Equal(1, PlayerPrefs.GetInt("BtnYoutube"));
            Start(keepPrefs: true);
            // After the restart the used Youtube row is no longer built.
            foreach (Transform row in Obj("StoreGrp/Store/LstVw2/Content").transform) Assert.NotEqual("Youtube", row.name);
            Game("THE TEST");
            Do("Game/Store StorePop.BtnVideo");
            // The in-game store video pays 2, so 13 + 2 = 15.
            Assert.Equal(15, Gems);
            Assert.Equal("You got 2 gems", Text("Game/GemPopUp/Img/Txt"));
            NoErrors();
        }
    }
}
