using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static WheelGame.Tests.Play;

namespace WheelGame.Tests
{
    public class FacebookTests
    {
        [Fact]
        public void TheFirstLogInFromTheMenuGivesTwoGemsOnce()
        {
            Start();
            Game("THE TEST");
            Do("Game/GameCode GameCode.BtnHome");
            // The login handler must log exactly once per press.
            Assert.Single(Regex.Matches(Output(() => Do("Game/Code PackMenu.BtnFbLogin")), "Login çalıştı"));
            Assert.Equal(12, Gems);
            Assert.Equal("Player", SharedCls.FaceName);
            Assert.True(Obj("Game/GamePack/Top/UserBar/UserWin/Mask/FImg").GetComponent<UnityEngine.UI.Image>().enabled);
            // A second login gives no more gems.
            Do("Game/Code PackMenu.BtnFbLogin");
            Assert.Equal(12, Gems);
            NoErrors();
        }

        [Fact]
        public void ALogInFromTheShopGivesItsTwoGemsAndRemovesItsRow()
        {
            Start();
            Do("Game/Code PackMenu.BtnFbLogin");
            Do("StoreGrp/Store Store.BtnFbLogin");
            Assert.Equal(14, Gems);
            // The short wait lets the store rebuild its rows.
            Wait(0.1f);
            foreach (Transform row in Obj("StoreGrp/Store/LstVw2/Content").transform) Assert.NotEqual("FbLogin", row.name);
            SharedCls.FbLogin();
            Assert.Equal(14, Gems);
            NoErrors();
        }

        [Fact]
        public void TwelveInvitesGiveTenGemsAndLeaveTwoTowardTheNextTen()
        {
            Start();
            for (int i = 0; i < 12; i++) SharedCls.DavetListesi.Add("friend" + i);
            // Inviting is refused before login.
            Assert.StartsWith("refused", Do("StoreGrp/Store Store.BtnFbInvite"));
            Do("Game/Code PackMenu.BtnFbLogin");
            Do("StoreGrp/Store Store.BtnFbInvite");
            Wait(1);
            // 10 start gems, 2 for login and 10 for the first ten invites make 22.
            Assert.Equal(22, Gems);
            Assert.Equal(2, PlayerPrefs.GetInt("InviteCount"));
            // The two invites left over show as 2 of 10, a scale of 0.2.
            Assert.Equal(0.2f, Obj("StoreGrp/Store/LstVw2/Content/FbDavet/Ico (2)").transform.localScale.x, 3);
            NoErrors();
        }
    }
}
