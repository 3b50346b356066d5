/*
 * Holds the selected color in two forms: RGB integers from 0 to 255, and HSV floats with H in
 * degrees below 360 and S and V in 0..1. It also keeps memo copies that Mouse reads as the
 * starting values of a drag. toHSV and toRGB each rebuild one model from the other and then call
 * Display.Do, so after changing either set the matching conversion must run.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ColorPicker
{
    public class Select
    {
        public int R;
        public int G;
        public int B;

        public int memoR;
        public int memoG;
        public int memoB;

        public float H;
        public float S;
        public float V;

        public float memoH;
        public float memoS;
        public float memoV;

        public Select(Form1 form1)
        {
            form1.pictureBox2.Location = new Point(form1.pictureBox1.Location.X + 56, form1.pictureBox1.Location.Y + 56);
        }

        public void toHSV(Form1 form1)
        {
            float dR = R / 255.0f;
            float dG = G / 255.0f;
            float dB = B / 255.0f;
            // These start values bracket the 0..1 range, so the comparisons below find the true
            // max and min.
            float max = 0, min = 1;

            if (dR > max) max = dR;
            if (dG > max) max = dG;
            if (dB > max) max = dB;

            if (dR < min) min = dR;
            if (dG < min) min = dG;
            if (dB < min) min = dB;

            V = max;

            // For black, max is 0, so S keeps its previous value; H likewise stays unchanged for
            // grays, where max equals min.
            if (max != 0)
                S = (max - min) / max;

            if (max != min)
            {
                // Example 255,128,0: dR is 1, dG about 0.502 and dB 0, giving H about 30.1, S 1
                // and V 1.
                if (max == dR)
                    H = 60 * (dG - dB) / (max - min);
                else if (max == dG)
                {
                    H = 60 * (dB - dR) / (max - min);
                    H += 120;
                }
                else if (max == dB)
                {
                    H = 60 * (dR - dG) / (max - min);
                    H += 240;
                }

                if (H < 0) { H += 360; }
                else if (H >= 360) { H -= 360; }


            }
            form1.display.Do(form1);

        }

        public void toRGB(Form1 form1)
        {
            float dR = 0;
            float dG = 0;
            float dB = 0;

            float dH = H / 60;
            // With H below 360, hi runs from 0 to 5, and the default case covers sector 5.
            int hi = (int)Math.Floor(dH);
            float f = dH - hi;
            float p = V * (1 - S);
            float q = V * (1 - S * f);
            float t = V * (1 - S * (1 - f));

            switch (hi)
            {
                case 0: dR = V; dG = t; dB = p; break;
                case 1: dR = q; dG = V; dB = p; break;
                case 2: dR = p; dG = V; dB = t; break;
                case 3: dR = p; dG = q; dB = V; break;
                case 4: dR = t; dG = p; dB = V; break;
                default: dR = V; dG = p; dB = q; break;
            }

            // Floor truncates the result: H 30, S 1 and V 1 give t 0.5 and so G 127, not 128.
            R = (int)(Math.Floor(dR * 255));
            G = (int)(Math.Floor(dG * 255));
            B = (int)(Math.Floor(dB * 255));

            form1.display.Do(form1);
        }

        public void TakeColor(Form1 form1)
        {

            // Reads the centre of the latest capture, which is the pixel under the cursor when
            // CaptureAround last ran.
            R = form1.mouse.bmp.GetPixel(4, 4).R;
            G = form1.mouse.bmp.GetPixel(4, 4).G;
            B = form1.mouse.bmp.GetPixel(4, 4).B;

            toHSV(form1);

        }
    }
}
