/*
 * Runs the form with a hand-written loop instead of Application.Run. Each pass calls LoopMain and
 * pumps pending window messages with DoEvents. It then waits until at least 100000 ticks, which is
 * 10 ms, have passed since the pass began.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ColorPicker
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (Form1 form1 = new Form1())
            {
                form1.Show();
                while (form1.Created)
                {
                    
                    long lastTicks = DateTime.Now.Ticks;
                    form1.LoopMain();

                    Application.DoEvents();

                    while (DateTime.Now.Ticks - lastTicks < (100000)) { System.Threading.Thread.Sleep(10); }

                }
                if (form1.mouse.bmp != null)    form1.mouse.bmp.Dispose();
            }
        }
    }
}
