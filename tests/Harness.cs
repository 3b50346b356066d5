using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ColorPicker.Tests
{
    /// <summary>
    /// Runs Form1 the way Program.Main does, and drives the pointer and keyboard with xdotool.
    /// </summary>
    static class Harness
    {
        public static Form1 Start()
        {
            Form1 form1 = new Form1();
            form1.Show();
            // Keys go to the window under the pointer when no window manager runs
            MoveTo(form1, 400, 250);
            return form1;
        }

        /// <summary>
        /// Program.Main's loop, for a few frames.
        /// </summary>
        public static void Frames(Form1 form1, int count = 5)
        {
            for (int i = 0; i < count && form1.Created; i++)
            {
                form1.LoopMain();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Xdo(Form1 form1, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
                process.WaitForExit();
            Frames(form1);
        }

        /// <summary>
        /// Moves the pointer to a point of the window.
        /// </summary>
        public static void MoveTo(Form1 form1, int x, int y)
        {
            Point point = form1.PointToScreen(new Point(x, y));
            Xdo(form1, "mousemove " + point.X + " " + point.Y);
        }

        public static void Key(Form1 form1, string keys)
        {
            Xdo(form1, "key " + keys);
        }
    }
}
