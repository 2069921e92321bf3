using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static WheelGame.Tests.Play;

namespace WheelGame.Tests
{
    public class WheelTests
    {
        [Fact]
        public void TheBoardFillsTheFortyBoxesAndTheKeyboardFitsEnglish()
        {
            Start();
            Game("THE TEST");
            LBox first = Obj("Game/TopQTable/LBox1").GetComponent<LBox>(), space = Obj("Game/TopQTable/LBox4").GetComponent<LBox>();
            // A letter box starts yellow and closed until it is guessed.
            Assert.True(first.YellowBox && !first.OpenBox);
            Assert.Equal("T", first.Text);
            // Box 4 is the space between THE and TEST and is not a letter box.
            Assert.False(space.YellowBox);
            Assert.Equal("Test", Text("Game/TextBoard/TitleTxt"));
            Assert.Equal("WheelMove1", Anim("Game/BottomBar"));
            // Six of the tagged keys are not letters, which leaves 26 for English.
            Assert.Equal(26, GameObject.FindGameObjectsWithTag("Key").Length - 6);
            NoErrors();
        }

        [Fact]
        public void ADragSpinsTheWheelAndTheSliceUnderTheNeedleDecides()
        {
            Start();
            Game("THE TEST");
            float before = Obj("Game/BottomBar/Wheel/WheelIn").transform.eulerAngles.z;
            Do("drag");
            Assert.False(Code.WheelTrn.WheelStatus);
            WaitUntil(() => Code.WheelTrn.WheelStatus);
            // This checks that the drag alone, with no cheat, turned the wheel.
            Assert.NotEqual(before, Obj("Game/BottomBar/Wheel/WheelIn").transform.eulerAngles.z);
            Transform needle = Obj("Game/BottomBar/Wheel/Needle").transform, nearest = null;
            foreach (Transform slice in Obj("Game/BottomBar/Wheel/WheelIn").transform)
                if (nearest == null || Vector3.Distance(slice.position, needle.position) < Vector3.Distance(nearest.position, needle.position)) nearest = slice;
            Assert.Equal(nearest.name, Code.WheelTrn.WheelSlice);
            NoErrors();
        }

        [Fact]
        public void AConsonantPaysItsHitsTimesTheSliceValue()
        {
            Start();
            Game("THE TEST");
            Guess("300", "T");
            WaitUntil(() => Code.UserMoney1 > 0);
            // THE TEST has three Ts, so 3 × 300 = 900.
            Assert.Equal(900, (int)Code.UserMoney1);
            WaitUntil(() => Obj("Game/TopQTable/LBox8").GetComponent<LBox>().OpenBox);
            Assert.Equal(1, Code.UserOrder);
            // T is already open, so this second guess pays nothing.
            Guess("500", "T");
            Wait(5);
            Assert.Equal(900, (int)Code.UserMoney1);
            NoErrors();
        }
    }
}
