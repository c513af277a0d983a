using System;
using Busylight;
using Xunit;

namespace CWrapLowerBLSdk.Tests
{
    /// <summary>
    /// The five calls of CLowerBLSdk against the stand-in SDK; one class, since the lights are static.
    /// </summary>
    public class CLowerBLSdkTests
    {
        /// <summary>
        /// The lights plugged in.
        /// </summary>
        private readonly BusylightDevice[] lights = { new BusylightDevice(), new BusylightDevice() };

        /// <summary>
        /// The wrapper under test.
        /// </summary>
        private readonly CLowerBLSdk sdk = new CLowerBLSdk();

        /// <summary>
        /// Plugs in two new lights in place of any earlier ones.
        /// </summary>
        public CLowerBLSdkTests()
        {
            // The list is static and still holds the previous test's lights, so without Clear
            // WlIsBlConnect would count more than two.
            SDK.AttachedDevices.Clear();
            SDK.AttachedDevices.AddRange(lights);
        }

        /// <summary>
        /// Asserts that every light shows the color.
        /// </summary>
        private void AssertColor(BusylightColor color)
        {
            Assert.All(lights, l => Assert.Equal(color, l.Color));
        }

        [Fact]
        public void InitThenConnectCountsAttachedLights()
        {
            Assert.Equal(0, sdk.WlBlInit());
            Assert.Equal(2, sdk.WlIsBlConnect());
            // The count follows the live static list rather than a snapshot taken at init, so
            // clearing after init drops it to 0.
            SDK.AttachedDevices.Clear();
            Assert.Equal(0, sdk.WlIsBlConnect());
        }

        [Theory]
        [InlineData(0, BusylightColor.Blue)]
        [InlineData(1, BusylightColor.Green)]
        [InlineData(2, BusylightColor.Red)]
        [InlineData(3, BusylightColor.Yellow)]
        public void LightOnMapsCodeToColor(int code, BusylightColor color)
        {
            sdk.WlBlInit();
            Assert.Equal(0, sdk.WlLightOn(code));
            AssertColor(color);
        }

        [Fact]
        public void LightOnWithUnknownCodeLeavesColor()
        {
            sdk.WlBlInit();
            sdk.WlLightOn(2);
            // Codes 4 and -1 lie outside 0 to 3, so the lights stay Red from code 2 while each
            // call still returns 0.
            Assert.Equal(0, sdk.WlLightOn(4));
            Assert.Equal(0, sdk.WlLightOn(-1));
            AssertColor(BusylightColor.Red);
        }

        [Fact]
        public void LightOffTurnsLightsOff()
        {
            sdk.WlBlInit();
            sdk.WlLightOn(1);
            Assert.Equal(0, sdk.WlLightOff());
            AssertColor(BusylightColor.Off);
        }

        [Fact]
        public void UnInitEndsTheSdk()
        {
            sdk.WlBlInit();
            Assert.Equal(0, sdk.WlBlUnInit());
            // Code 0 would give Blue, but after UnInit the lights keep Off, the color every new
            // light starts with.
            sdk.WlLightOn(0);
            AssertColor(BusylightColor.Off);
        }

        [Fact]
        public void CallsBeforeInitThrow()
        {
            // Each call throws NullReferenceException before WlBlInit has run.
            Assert.Throws<NullReferenceException>(() => sdk.WlIsBlConnect());
            Assert.Throws<NullReferenceException>(() => sdk.WlLightOn(0));
            Assert.Throws<NullReferenceException>(() => sdk.WlLightOff());
            Assert.Throws<NullReferenceException>(() => sdk.WlBlUnInit());
        }
    }
}
