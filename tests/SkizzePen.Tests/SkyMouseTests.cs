/*
 * Covers the SkyMouse effect forms, which are held by the manager reached through the home form's
 * penFactor field and driven by motion, upright and button event lines. Each test connects its own
 * pen addresses and disconnects them in finally. Visibility is read on the UI thread.
 * SkizzePenManager.CurrentBluetoothAddress records which pen owns the shown effect and is 0 when
 * none is shown. Preferences are edited through SetMotion before the events that use them are
 * sent.
 */
using SkizzePen.Properties;
using SKizzePenSDKInvoke;
using Gardenor.Skizze.CommonComponent;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SkizzePen.Tests
{
    /// <summary>
    /// The SkyMouse effects shown while the home window is hidden, driven by pen events.
    /// </summary>
    public class SkyMouseTests
    {
        private readonly HomeForm home = Tray.Start();
        /// <summary>
        /// Found in two reflection steps: first the home form's penFactor, then its
        /// SkyMouseFormManager.
        /// </summary>
        private readonly object manager;

        public SkyMouseTests()
        {
            manager = Tray.Get<object>(Tray.Get<object>(home, "penFactor"), "SkyMouseFormManager");
        }

        private Form Effect(string name) => Tray.Get<Form>(manager, name);

        private bool Shown(string name) => Tray.Ui(() => Effect(name).Visible);

        /// <summary>
        /// Changes the fetched preference and hands it back to SetUserPreference, so later events
        /// see the change.
        /// </summary>
        private static void SetMotion(ulong address, Action<UserPreference> change)
        {
            UserPreference preference = SkizzePenFactory.GetUserPreference(address);
            change(preference);
            SkizzePenFactory.SetUserPreference(address, preference);
        }

        [Fact]
        public void MotionClick_ShowsTheStoredModeAndASecondClickClosesIt()
        {
            Tray.Pen("connect 4001 HIDDevice Sky01 80 -45");
            SetMotion(4001, p =>
            {
                // An alpha of 70 is expected to give a cover alpha of 178, which is 70 percent of
                // 255 (178.5) truncated. A size of 30 gives a diameter of 30 percent of the screen
                // height.
                p.MotionKeySetting.SpotLightSetting = new SpotLightSetting { Alpha = 70, Size = 30 };
                // A blue laser of size 3 is expected to give a (0, 0, 255) form that is 3 times
                // one percent of the screen height wide.
                p.MotionKeySetting.LaserPenSetting = new LaserPenSetting { B = 255, Size = 3 };
            });
            try
            {
                foreach (var (mode, form) in new[] { (SkyMouseTypes.Spotlight, "spotlightForm"), (SkyMouseTypes.Magnifier, "magnifierForm"), (SkyMouseTypes.LaserRedDot, "laserRedDotForm") })
                {
                    // The stored SkyMouse status decides which form the next motion click shows.
                    SkizzePenFactory.SetSkyMouseStatus(4001, mode);
                    Tray.Pen("motion 4001 SingleClick");
                    Assert.True(Shown(form));
                    Assert.Equal(4001UL, SkizzePenManager.CurrentBluetoothAddress);
                    if (mode == SkyMouseTypes.Spotlight)
                    {
                        Assert.Equal(178, Tray.Get<int>(Effect(form), "coverAlpha"));
                        Assert.Equal((int)(0.3f * Screen.PrimaryScreen.Bounds.Height), Tray.Get<int>(Effect(form), "spotlightDiameter"));
                    }
                    if (mode == SkyMouseTypes.Magnifier)
                    {
                        PictureBox box = Tray.Get<PictureBox>(Effect(form), "picMagnifeir");
                        // The magnifier's image is expected at half the picture box's width and
                        // height.
                        Assert.Equal(Tray.Ui(() => box.Width / 2), Tray.Ui(() => box.BackgroundImage.Width));
                        Assert.Equal(Tray.Ui(() => box.Height / 2), Tray.Ui(() => box.BackgroundImage.Height));
                    }
                    if (mode == SkyMouseTypes.LaserRedDot)
                    {
                        Assert.Equal(Color.FromArgb(0, 0, 255), Tray.Ui(() => Effect(form).BackColor));
                        Assert.Equal(3 * (int)(Screen.PrimaryScreen.Bounds.Height * 0.01F), Tray.Ui(() => Effect(form).Width));
                    }

                    // A second click from the same pen hides the form and clears the owner back to
                    // 0.
                    Tray.Pen("motion 4001 SingleClick");
                    Assert.False(Shown(form));
                    Assert.Equal(0UL, SkizzePenManager.CurrentBluetoothAddress);
                }
            }
            finally
            {
                Tray.Pen("disconnect 4001");
            }
        }

        [Fact]
        public void MotionLongPress_ShowsWhileHeldAndStoresThePreference()
        {
            Tray.Pen("connect 4101 HIDDevice Sky02 80 -45");
            try
            {
                Tray.Pen("motion 4101 LongPressDown");
                Assert.True(Shown("spotlightForm"));

                Tray.Pen("motion 4101 LongPressUp");
                Assert.False(Shown("spotlightForm"));
                // The stored preference is polled for up to ten seconds, since it may be written
                // after the release.
                Tray.Until(() => SkizzePenFactory.GetStoredUserPreference(4101).MotionKeySetting.SpotLightSetting.Size == 50);
            }
            finally
            {
                Tray.Pen("disconnect 4101");
            }
        }

        [Fact]
        public void UprightDoubleClick_CyclesTheModeAndShowsItBriefly()
        {
            Tray.Pen("connect 4201 HIDDevice Sky03 80 -45");
            try
            {
                // A single click leaves the mode unchanged; only double clicks cycle it.
                Tray.Pen("upright 4201 SingleClick");
                Assert.Equal(SkyMouseTypes.Spotlight, SkizzePenFactory.GetSkyMouseStatus(4201));

                // Each double click moves to the next mode and shows it briefly, and the form must
                // hide again within 2 seconds.
                Tray.Pen("upright 4201 DoubleClick");
                Assert.Equal(SkyMouseTypes.Magnifier, SkizzePenFactory.GetSkyMouseStatus(4201));
                Assert.True(Shown("magnifierForm"));
                Tray.Until(() => !Shown("magnifierForm"), 2000);

                Tray.Pen("upright 4201 DoubleClick");
                Assert.Equal(SkyMouseTypes.LaserRedDot, SkizzePenFactory.GetSkyMouseStatus(4201));
                Assert.True(Shown("laserRedDotForm"));

                Tray.Pen("upright 4201 DoubleClick");
                // Air shows no form. Instead the arrow cursor file is set to
                // ImageFactory.CursonPath and must go back to null within 2 seconds.
                Assert.Equal(SkyMouseTypes.Air, SkizzePenFactory.GetSkyMouseStatus(4201));
                Assert.False(Shown("laserRedDotForm"));
                Assert.Equal(ImageFactory.CursonPath, Win32.ArrowCursorFile);
                Tray.Until(() => Win32.ArrowCursorFile == null, 2000);

                // After Air the cycle wraps back to Spotlight.
                Tray.Pen("upright 4201 DoubleClick");
                Assert.Equal(SkyMouseTypes.Spotlight, SkizzePenFactory.GetSkyMouseStatus(4201));
                Tray.Until(() => !Shown("spotlightForm"), 2000);
            }
            finally
            {
                Tray.Pen("disconnect 4201");
            }
        }

        [Fact]
        public void PageKeys_StepTheShownEffectWithinItsRange()
        {
            Tray.Pen("connect 4301 HIDDevice Sky04 80 -45");
            // A window registered under this title receives the custom messages sent for page-key
            // presses, and GetMessages returns them in order.
            IntPtr window = CustomMessage.RegisterWindow("Gardenor.InkPage");
            try
            {
                Tray.Pen("motion 4301 SingleClick");
                Form spotlight = Effect("spotlightForm");
                Func<int> size = () => Tray.Get<int>(spotlight, "spotlightSizePercent");

                // The size starts at 50 and each single click moves it by 1, so one page-up and
                // two page-downs give 51 and then 49. The messages are 0x404 for the page-up and
                // 0x403 for each page-down.
                Tray.Pen("button 4301 PageUpKey SingleClick");
                Assert.Equal(51, size());
                Tray.Pen("button 4301 PageDownKey SingleClick");
                Tray.Pen("button 4301 PageDownKey SingleClick");
                Assert.Equal(49, size());
                Assert.Equal(new uint[] { 0x404, 0x403, 0x403 }, CustomMessage.GetMessages(window));

                // Holding the key for 600 ms grows the size, capped at 70. It must stop changing
                // once LongPressUp arrives, which the second read 300 ms later checks.
                Tray.Pen("button 4301 PageUpKey LongPressDown");
                Thread.Sleep(600);
                Tray.Pen("button 4301 PageUpKey LongPressUp");
                int grown = size();
                Assert.InRange(grown, 51, 70);
                Thread.Sleep(300);
                Assert.Equal(grown, size());

                // A held page-down shrinks the size below its grown value but not under 30.
                Tray.Pen("button 4301 PageDownKey LongPressDown");
                Thread.Sleep(600);
                Tray.Pen("button 4301 PageDownKey LongPressUp");
                Assert.InRange(size(), 30, grown - 1);

                // From at least 30, 45 steps would reach 75 without a cap, so ending at 70 shows
                // the upper bound holds.
                for (int i = 0; i < 45; i++)
                {
                    Tray.Pen("button 4301 PageUpKey SingleClick");
                }
                Assert.Equal(70, size());

                // Closing the effect with a motion click stores the current size, 70, in the
                // preference.
                Tray.Pen("motion 4301 SingleClick");
                Assert.Equal(70, SkizzePenFactory.GetUserPreference(4301).MotionKeySetting.SpotLightSetting.Size);
            }
            finally
            {
                // The message window is unregistered before the pen disconnects.
                CustomMessage.UnregisterWindow(window);
                Tray.Pen("disconnect 4301");
            }
        }

        [Fact]
        public void OtherPens_AreIgnoredWhileOnePenOwnsTheEffect()
        {
            Tray.Pen("connect 4401 HIDDevice Sky05 80 -45");
            Tray.Pen("connect 4402 HIDDevice Sky06 80 -45");
            try
            {
                Tray.Pen("motion 4401 SingleClick");
                Form spotlight = Effect("spotlightForm");

                // While 4401 owns the effect, the motion and page events from 4402 change neither
                // the shown form, its size of 50, nor the owner.
                Tray.Pen("motion 4402 SingleClick");
                Tray.Pen("button 4402 PageUpKey SingleClick");
                Assert.True(Shown("spotlightForm"));
                Assert.Equal(50, Tray.Get<int>(spotlight, "spotlightSizePercent"));
                Assert.Equal(4401UL, SkizzePenManager.CurrentBluetoothAddress);

                // Once 4401 closes the effect, 4402 can open it, become the owner and close it
                // again.
                Tray.Pen("motion 4401 SingleClick");
                Tray.Pen("motion 4402 SingleClick");
                Assert.Equal(4402UL, SkizzePenManager.CurrentBluetoothAddress);
                Tray.Pen("motion 4402 SingleClick");
                Assert.False(Shown("spotlightForm"));
            }
            finally
            {
                Tray.Pen("disconnect 4401");
                Tray.Pen("disconnect 4402");
            }
        }
    }
}
