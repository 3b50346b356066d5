/*
 * Handles the pointer: the cursor shape and title icons while hovering, drag edits of channels,
 * and a magnified capture of the screen around the pointer. A drag is driven by the access flags,
 * and the values in form1.select.memo* and form1.memoY serve as its starting point. RGB and HSV
 * add the upward travel since then to those stored values, then clamp or wrap the result. They
 * convert to the other color model, which redraws through Display.Do. While any flag is set, Check
 * leaves the cursor alone.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ColorPicker
{
public class Mouse
    {
        public bool accessR;
        public bool accessG;
        public bool accessB;
        public bool accessH;
        public bool accessS;
        public bool accessV;
        /// <summary>
        /// These areas use the same form-relative coordinates as form1.x and form1.y, and Check
        /// treats all four edges as inside.
        /// </summary>
        public Rectangle RGBControlerArea;
        public Rectangle HSVControlerArea;

        Stopwatch SW_byPosition = new Stopwatch();
        Stopwatch SW_captureAround = new Stopwatch();

        /// <summary>
        /// Holds 9 by 9 screen pixels centred on the cursor; (4,4) is the pixel under it.
        /// </summary>
        public Bitmap bmp  = new Bitmap( 9,  9,  PixelFormat.Format32bppArgb);
        /// <summary>
        /// Holds bmp scaled up 16 times, so each captured pixel fills a 16 by 16 block.
        /// </summary>
        public Bitmap bmpL = new Bitmap(144, 144, PixelFormat.Format32bppArgb);

        public Mouse(Form1 form1)
        {
            SW_byPosition.Reset();
            SW_byPosition.Start();

            SW_captureAround.Reset();
            SW_captureAround.Start();
        }

        public void Check(Form1 form1)
        {
            if (accessR || accessG || accessB || accessH || accessS || accessV) return;


            // Coordinates are measured from the form's outer Location, not its client area.
            form1.x = Cursor.Position.X - form1.Location.X;
            form1.y = Cursor.Position.Y - form1.Location.Y;

            if (form1.contextMenuStrip1.Visible)
            {
                form1.Cursor = Cursors.Default; return;
            }

            if ((form1.x >= RGBControlerArea.X) && (form1.y >= RGBControlerArea.Y) && 
                (form1.x <= RGBControlerArea.X + RGBControlerArea.Width) && (form1.y <= RGBControlerArea.Y + RGBControlerArea.Height) || 
                (form1.x >= HSVControlerArea.X) && (form1.y >= HSVControlerArea.Y) &&
                (form1.x <= HSVControlerArea.X + HSVControlerArea.Width) && (form1.y <= HSVControlerArea.Y + HSVControlerArea.Height))
            {
                form1.Cursor = Cursors.Hand; return;
            }

            // The close and minimise icons appear in a band near the top right, which can reach 20
            // pixels above the form.
            if ((form1.x > 400) && (form1.x < 580) && (form1.y < 40) && (form1.y > -20))
            {
                form1.closeIcon.Visible = form1.minimumIcon.Visible = true;
            }
            else
            {
                form1.closeIcon.Visible = form1.minimumIcon.Visible = false;
            }

            if (form1.moveLocation) { form1.Cursor = Cursors.SizeAll; return; }
            form1.Cursor = Cursors.Default;

        }

        public void RGB(Form1 form1)
        {
            if ((!accessR) && (!accessG) && (!accessB)) return;
            
            
            if (accessR)
            {
                // DragValue grows as the pointer moves up: memoR 100, memoY 500 and the cursor at
                // 450 give 150.
                form1.select.R = form1.select.memoR + DragValue(form1);
                RangeAndCursor(form1, ref form1.select.R);
            }
            if (accessG)
            {
                form1.select.G = form1.select.memoG + DragValue(form1);
                RangeAndCursor(form1, ref form1.select.G);
            }
            if (accessB)
            {
                form1.select.B = form1.select.memoB + DragValue(form1);
                RangeAndCursor(form1, ref form1.select.B);
            }

            form1.select.toHSV(form1);
        }

        public void HSV(Form1 form1)
        {
            if ((!accessH) && (!accessS) && (!accessV)) return;

            if (accessH)
            {
                form1.select.H = form1.select.memoH + DragValue(form1);
                // Hue wraps instead of clamping, by as many turns of 360 as the drag travels.
                while (form1.select.H < 0) { form1.select.H += 360; }
                while (form1.select.H >= 360) { form1.select.H -= 360; }
            }
            if (accessS)
            {
                // Saturation and value change by 1/200 per pixel, so 200 pixels of travel spans
                // the full range from 0 to 1.
                form1.select.S = form1.select.memoS + DragValue(form1) / 200f;
                RangeAndCursorSV(form1, ref form1.select.S);
            }
            if (accessV)
            {
                form1.select.V = form1.select.memoV + DragValue(form1) / 200f;
                RangeAndCursorSV(form1, ref form1.select.V);
            }

            form1.select.toRGB(form1);
        }

        /// <summary>
        /// Clamps the value to 0..255; the cursor stays a hand in every branch during the drag.
        /// </summary>
        private void RangeAndCursor(Form1 form1, ref int color)
        {
            if (color < 0) { color = 0; form1.Cursor = Cursors.Hand; return; }
            if (color > 255) { color = 255; form1.Cursor = Cursors.Hand; return; }

            form1.Cursor = Cursors.Hand;
        }

        private void RangeAndCursorSV(Form1 form1, ref float value)
        {
            if (value < 0) { value = 0; form1.Cursor = Cursors.Hand; return; }
            if (value > 1) { value = 1; form1.Cursor = Cursors.Hand; return; }

            form1.Cursor = Cursors.Hand;
        }
        private static int DragValue(Form1 form1)
        {
            return form1.memoY - Cursor.Position.Y;
        }

        public void CaptureAround(Form1 form1)
        {

            using (Graphics g = Graphics.FromImage(bmp))
            {
                // The source origin is offset by 4 so that the cursor lands at the centre of the 9
                // by 9 capture.
                g.CopyFromScreen(Cursor.Position.X - 4, Cursor.Position.Y - 4, 0, 0, new Size(9, 9), CopyPixelOperation.SourceCopy);
            }

            using (Graphics g = Graphics.FromImage(bmpL))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.DrawImage(bmp, 0, 0, 144, 144);
            }

            form1.pictureBox3.BackColor = form1.pictureBox2.BackColor = bmp.GetPixel(4, 4);

            // The same bmpL object is redrawn in place on each call and assigned again.
            form1.pictureBox1.Image = bmpL;
        }
    }
}
