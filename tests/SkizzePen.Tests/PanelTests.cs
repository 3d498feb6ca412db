/*
 * Covers the home window's settings panels by sending pen event lines through Tray.Pen and
 * checking which panel sits first in panelParent, along with private fields read by reflection.
 * Every test connects a pen under its own address and opens settings from that pen's tray submenu.
 * It closes the window and disconnects the pen in finally, because all tests share one running
 * program started by Tray.Start. Control reads and writes go through Tray.Ui so they run on the
 * program's UI thread.
 */
using SkizzePen.Properties;
using SKizzePenSDKInvoke;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SkizzePen.Tests
{
    /// <summary>
    /// The settings panels of the home window, shown by pressing the pen's keys.
    /// </summary>
    public class PanelTests
    {
        /// <summary>
        /// Tray.Start launches the program only on its first call; later test instances get the
        /// same HomeForm back.
        /// </summary>
        private readonly HomeForm home = Tray.Start();

        /// <summary>
        /// The current panel is the first child of panelParent, and each key event swaps it for
        /// another.
        /// </summary>
        private Control Panel() => Tray.Ui(() => Tray.Get<Panel>(home, "panelParent").Controls[0]);

        /// <summary>
        /// The tray submenu entry is named from the pen's name and connection type, so "Panel5001"
        /// over HID is found as "Panel5001(HIDDevice)".
        /// </summary>
        private void Open(ulong address)
        {
            Tray.Pen($"connect {address} HIDDevice Panel{address} 80 -45");
            Tray.Click(Resource.Setting, $"Panel{address}(HIDDevice)");
        }

        /// <summary>
        /// Calls the window's private close handler by reflection, then disconnects the pen, so the
        /// next test opens its settings from a closed window.
        /// </summary>
        private void Close(ulong address)
        {
            Tray.Ui(() => Tray.Call(home, "BtnClose_Click", null, EventArgs.Empty));
            Tray.Pen($"disconnect {address}");
        }

        /// <summary>
        /// Only x changes between clicks; y is fixed at 4 and the wheel delta is 0.
        /// </summary>
        private static MouseEventArgs LeftAt(int x) => new MouseEventArgs(MouseButtons.Left, 1, x, 4, 0);

        [Fact]
        public void Index_ShowsTitleAndHintInSmallerFonts()
        {
            Open(5001);
            try
            {
                var index = Assert.IsType<IndexParentControl>(Panel());
                Assert.Equal(Resource.IndexTitle, Tray.Get<Label>(index, "lTitle").Text);
                Assert.Equal(Resource.IndexHint, Tray.Get<Label>(index, "lExplain").Text);
                Assert.Equal(14, Tray.Get<Label>(index, "lTitle").Font.Size);
                Assert.Equal(9, Tray.Get<Label>(index, "lExplain").Font.Size);

                // A single click of the page-up key swaps the index panel for the page-up panel,
                // and clicking Setting again brings back the index.
                Tray.Pen("button 5001 PageUpKey SingleClick");
                Assert.IsType<PageUpKeyControl>(Panel());
                Tray.Click(Resource.Setting, "Panel5001(HIDDevice)");
                Assert.IsType<IndexParentControl>(Panel());
            }
            finally
            {
                Close(5001);
            }
        }

        [Fact]
        public void Shortcut_StoresTheChosenKeysForEachClick()
        {
            Open(5101);
            try
            {
                Tray.Pen("button 5101 ShortcutKey SingleClick");
                Control panel = Assert.IsType<ShortcutKeyControl>(Panel());
                // A shortcut-key single click opens the panel on its single-click view, where
                // sketch board is the checked choice; the double-click button switches the view to
                // the double-click choice.
                Assert.True(Tray.Get<RadioButton>(panel, "rbSketchBoard").Checked);
                Tray.Ui(() => Tray.Get<Button>(panel, "btnDoubleClikc").PerformClick());
                Assert.True(Tray.Get<RadioButton>(panel, "rbScreenShot").Checked);

                // Checking Home stores the bytes 4 and 41 for a double click, which are
                // KEY_LEFT_ALT and KEY_ESCAPE in HIDKeys.
                Tray.Ui(() => Tray.Get<RadioButton>(panel, "rbHome").Checked = true);
                Assert.Equal(new byte[] { 4, 41 }, SkizzePenFactory.GetUserPreference(5101).ShortcutKeyDoubleClick.data);

                // Leaving for the page-up panel and coming back by a double click still opens the
                // single-click view, while the earlier Home choice stays stored for the double
                // click.
                Tray.Pen("button 5101 PageUpKey SingleClick");
                Tray.Pen("button 5101 ShortcutKey DoubleClick");
                panel = Assert.IsType<ShortcutKeyControl>(Panel());
                Assert.True(Tray.Get<RadioButton>(panel, "rbSketchBoard").Checked);
                Tray.Ui(() => Tray.Get<Button>(panel, "btnDoubleClikc").PerformClick());
                Assert.True(Tray.Get<RadioButton>(panel, "rbHome").Checked);
                // The single click keeps 8 and 111, which are KEY_LEFT_GUI and KEY_F20, for the
                // sketch-board choice that is still checked.
                Assert.Equal(new byte[] { 8, 111 }, SkizzePenFactory.GetUserPreference(5101).ShortcutKeySingleClick.data);
            }
            finally
            {
                Close(5101);
            }
        }

        [Fact]
        public void PageKeys_ShowTheirPanelsWithTheRingOnTheirKey()
        {
            Open(5201);
            try
            {
                Tray.Pen("button 5201 PageUpKey SingleClick");
                Control pageUp = Assert.IsType<PageUpKeyControl>(Panel());
                Assert.Equal(Resource.PageUpTitle, Tray.Get<Label>(pageUp, "lTitle").Text);

                // A long press, not only a single click, also switches panels. The ring is
                // expected at a different height on each page key's panel.
                Tray.Pen("button 5201 PageDownKey LongPressDown");
                Control pageDown = Assert.IsType<PageDownKeyControl>(Panel());
                Assert.Equal(Resource.PageDownHint, Tray.Get<Label>(pageDown, "lExplain").Text);
                Assert.NotEqual(Tray.Get<Button>(pageUp, "picLoop").Top, Tray.Get<Button>(pageDown, "picLoop").Top);
            }
            finally
            {
                Close(5201);
            }
        }

        [Fact]
        public void Pointer_BarsMoveByTheirStepsAndAreStored()
        {
            Open(5301);
            try
            {
                Tray.Pen("motion 5301 SingleClick");
                Control panel = Assert.IsType<PointerKeyControl>(Panel());
                // The spotlight alpha bar starts 100 wide for a fresh pen.
                Assert.Equal(100, Tray.Get<Label>(panel, "lAlphaForword").Width);

                Tray.Ui(() =>
                {
                    // The test expects these x positions to give the following values. 140 gives
                    // an alpha bar 150 wide and a stored alpha of 60. 178 gives a laser bar 180
                    // wide and a stored size of 10. 200 gives a speed of 20 and a coefficient of
                    // 2.1. 100 gives a cyan magnifier colour.
                    Tray.Call(panel, "SpotlightAlphaBar_MouseClick", null, LeftAt(140));
                    Tray.Call(panel, "LaserPenSizeBar_MouseClick", null, LeftAt(178));
                    Tray.Call(panel, "MouseSpeedBar_MouseClick", null, LeftAt(200));
                    Tray.Call(panel, "MagnifierColorBar_MouseClick", null, LeftAt(100));
                });
                Assert.Equal(150, Tray.Get<Label>(panel, "lAlphaForword").Width);
                Assert.Equal(Color.FromArgb(0, 255, 255).ToArgb(), Tray.Get<Control>(panel, "mgControl").BackColor.ToArgb());

                // Switching to another panel is what the asserts below rely on to have the pointer
                // panel's values stored.
                Tray.Pen("button 5301 PageUpKey SingleClick");
                MouseButtonSetting stored = SkizzePenFactory.GetUserPreference(5301).MotionKeySetting;
                Assert.Equal(60, stored.SpotLightSetting.Alpha);
                // The spotlight size was never clicked, so it stays at 50.
                Assert.Equal(50, stored.SpotLightSetting.Size);
                Assert.Equal(10, stored.LaserPenSetting.Size);
                Assert.Equal((0, 255, 255), (stored.MagnifierSetting.R, stored.MagnifierSetting.G, stored.MagnifierSetting.B));
                Assert.Equal(2.1f, SkizzePenDictonary.GetSkizzePen(5301).MouseMoveCoefficient, 3);

                // Reopening the pointer panel rebuilds its bars and fields from the stored values.
                Tray.Pen("motion 5301 SingleClick");
                panel = Panel();
                Assert.Equal(150, Tray.Get<Label>(panel, "lAlphaForword").Width);
                Assert.Equal(180, Tray.Get<Label>(panel, "lLaserPenForword").Width);
                Assert.Equal(100, Tray.Get<int>(panel, "magnifierColorPointX"));
                Assert.Equal(20, Tray.Get<int>(panel, "mouseSpeedCoefficient"));

                // A click at 208 raises the speed to 21, and that value survives leaving and
                // reopening the panel.
                Tray.Ui(() => Tray.Call(panel, "MouseSpeedBar_MouseClick", null, LeftAt(208)));
                Tray.Pen("button 5301 PageUpKey SingleClick");
                Tray.Pen("motion 5301 SingleClick");
                Assert.Equal(21, Tray.Get<int>(Panel(), "mouseSpeedCoefficient"));

                Tray.Ui(() =>
                {
                    // A pointer panel built for address 0, with no pen connected, has to get
                    // through InitControl and CloseControl without throwing.
                    var noPen = new PointerKeyControl(0);
                    noPen.InitControl();
                    noPen.CloseControl();
                });
            }
            finally
            {
                Close(5301);
            }
        }

        [Fact]
        public void Ring_BlinksThroughItsFrames()
        {
            Open(5401);
            try
            {
                Tray.Pen("button 5401 ShortcutKey SingleClick");
                Control panel = Panel();
                // Keeps the ring image shown first, so it can be checked after later frames
                // replace it.
                Image shown = Tray.Ui(() => Tray.Get<Button>(panel, "picLoop").BackgroundImage);
                var frames = new System.Collections.Generic.HashSet<int>();
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // Samples the frame counter every 20 ms for 2.5 seconds and expects both 0 and 14
                // among the sampled values.
                while (watch.ElapsedMilliseconds < 2500)
                {
                    frames.Add(Tray.Ui(() => Tray.Get<int>(panel, "TimerCount")));
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Contains(0, frames);
                Assert.Contains(14, frames);
                // System.Drawing throws ArgumentException when a disposed Image is read, so this
                // expects the first frame to have been disposed.
                Assert.Throws<ArgumentException>(() => shown.Width);
                // No ThreadExceptionDialog means no unhandled exception reached the UI thread
                // while the ring animated.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is ThreadExceptionDialog);
            }
            finally
            {
                Close(5401);
            }
        }
    }
}
