/*
 * Checks the mouse handling of Form1 by sending pointer and button commands in xdotool's syntax
 * through Harness. A press on a value label followed by vertical movement drags that value, one
 * unit per pixel, until the button is released. A press elsewhere drags the window, and the icons
 * and the context menu run their commands. Each test disposes its form, and the minimize test also
 * stops the window manager it starts.
 */
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ColorPicker.Tests
{
    public class MouseTests
    {
        static void Press(Form1 form1, Control control)
        {
            // Presses the left button at the middle of the control so the press lands on it
            // whatever its size.
            Harness.MoveTo(form1, control.Left + control.Width / 2, control.Top + control.Height / 2);
            Harness.Xdo(form1, "mousedown 1");
        }

        [Fact]
        public void DraggingARedValueUpRaisesItUntilRelease()
        {
            using (Form1 form1 = Harness.Start())
            {
                Press(form1, form1.label9);
                Harness.Xdo(form1, "mousemove_relative -- 0 -20");
                // Moving up 20 pixels raises red from 0 by 20; a further 250 would reach 270, so
                // red stops at 255.
                Assert.Equal(20, form1.select.R);
                Harness.Xdo(form1, "mousemove_relative -- 0 -250");
                Assert.Equal(255, form1.select.R);
                Harness.Xdo(form1, "mouseup 1");
                // After release, the movement no longer changes the value.
                Harness.Xdo(form1, "mousemove_relative -- 0 200");
                Assert.Equal(255, form1.select.R);
                Assert.StartsWith("255", form1.label9.Text);
            }
        }

        [Fact]
        public void DraggingTheHueDownPastZeroWraps()
        {
            using (Form1 form1 = Harness.Start())
            {
                Press(form1, form1.label4);
                // Moving down lowers the hue: 0 − 30 wraps to 330.
                Harness.Xdo(form1, "mousemove_relative -- 0 30");
                Harness.Xdo(form1, "mouseup 1");
                Assert.Equal("330", form1.label4.Text);

                // A drag of more than one turn still lands within 0..360
                form1.select.H = 0;
                Press(form1, form1.label4);
                Harness.Xdo(form1, "mousemove_relative -- 0 400");
                Harness.Xdo(form1, "mouseup 1");
                // 0 − 400 = −400, which wraps to 320.
                Assert.Equal("320", form1.label4.Text);
            }
        }

        [Fact]
        public void DraggingTheWindowMovesIt()
        {
            using (Form1 form1 = Harness.Start())
            {
                Point start = form1.Location;
                // After the press, the window follows the pointer by the same offset, and it stops
                // following once the button is up.
                Harness.Xdo(form1, "mousedown 1");
                Harness.Xdo(form1, "mousemove_relative -- 30 20");
                Harness.Xdo(form1, "mouseup 1");
                Assert.Equal(new Point(start.X + 30, start.Y + 20), form1.Location);
                Harness.Xdo(form1, "mousemove_relative -- 30 20");
                Assert.Equal(new Point(start.X + 30, start.Y + 20), form1.Location);
            }
        }

        [Fact]
        public void CloseIconClosesTheWindow()
        {
            using (Form1 form1 = Harness.Start())
            {
                Harness.MoveTo(form1, form1.closeIcon.Left + 10, form1.closeIcon.Top + 10);
                Assert.True(form1.closeIcon.Visible);
                Harness.Xdo(form1, "click 1");
                Assert.False(form1.Created);
            }
        }

        /// <summary>
        /// Minimizing takes a window manager, as on the user's desktop.
        /// </summary>
        [Fact]
        public void MinimumIconMinimizesTheWindow()
        {
            using (Form1 form1 = Harness.Start())
            using (Process windowManager = Process.Start("openbox"))
            {
                try
                {
                    // The window manager needs time to start before it can minimize the window;
                    // the frames then let the form see the change.
                    Thread.Sleep(1000);
                    Harness.MoveTo(form1, form1.minimumIcon.Left + 10, form1.minimumIcon.Top + 10);
                    Harness.Xdo(form1, "click 1");
                    Harness.Frames(form1, 20);
                    Assert.Equal(FormWindowState.Minimized, form1.WindowState);
                }
                finally
                {
                    windowManager.Kill();
                    windowManager.WaitForExit();
                }
            }
        }

        [Fact]
        public void ContextMenuItemRunsItsCommand()
        {
            using (Form1 form1 = Harness.Start())
            {
                // Only R and G are set, without toHSV, and the copy still gives 255,128,0, so the
                // command reads the RGB fields.
                form1.select.R = 255;
                form1.select.G = 128;
                Harness.MoveTo(form1, form1.label12.Left + 5, form1.label12.Top + 5);
                Harness.Xdo(form1, "click 3");
                Assert.True(form1.contextMenuStrip1.Visible);
                ToolStripItem item = form1.contextMenuStrip1.Items[2];
                Assert.Equal("Copy color code", item.Text);
                // The item's bounds are relative to the menu, so they are turned into screen
                // coordinates before the pointer moves there.
                Point point = form1.contextMenuStrip1.PointToScreen(new Point(item.Bounds.X + 10, item.Bounds.Y + item.Bounds.Height / 2));
                Harness.Xdo(form1, "mousemove " + point.X + " " + point.Y + " click 1");
                Assert.Equal("255,128,0", Clipboard.GetText());
            }
        }
    }
}
