/*
 * Moves colors between the clipboard and the shared selection in form1.select. The two copy
 * methods put either text or a 64 by 64 swatch of the selected color on the clipboard. They then
 * show a note in label8 and restart the display stopwatch, so Display.Reaction hides the note
 * after reactionTime milliseconds. The read method tries three text formats in a fixed order and
 * writes the parsed channels into form1.select. It then calls toHSV and Display.Do, so the HSV
 * fields and the labels follow the new color.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace ColorPicker
{
    public class Copy
    {
        /// <summary>
        /// Three fractions split by commas, each with optional leading 0s or 1s, an optional dot
        /// and digits, and an optional f suffix, such as 0.5,1,.25f.
        /// </summary>
        Regex regex_colorDecimal = new Regex(@"^[01]*\.?[0-9]*f?,[01]*\.?[0-9]*f?,[01]*\.?[0-9]*f?$", RegexOptions.Singleline);
        /// <summary>
        /// Three integers of one to three digits, so 999 passes here and is clamped later.
        /// </summary>
        Regex regex_colorCode = new Regex(@"^\d{1,3},\d{1,3},\d{1,3}$", RegexOptions.Singleline);
        /// <summary>
        /// Exactly six hex digits, with no leading # allowed.
        /// </summary>
        Regex regex_hexColorCode = new Regex(@"^[0-9a-fA-F]{6}$", RegexOptions.Singleline);

        /// <summary>
        /// The text is placed on the clipboard and shown in the note as given; mode changes only
        /// the note's last line, and any value other than 0 or 1 is taken as hex.
        /// </summary>
        public void CopyTextToClipboard(Form1 form1, int mode, string str)
        {
            // The true argument keeps the data on the clipboard after the application exits.
            Clipboard.SetDataObject(str, true);

            string s = "";
            switch (mode)
            {
                case 0: s = "Copy color decimal to clipboard"; break;
                case 1: s = "Copy color code to clipboard"; break;
                default: s = "Copy Hex color code to clipboard"; break;
            }

            form1.label8.Text = str + Environment.NewLine + Environment.NewLine + s;
            form1.label8.Visible = true;
            form1.display.reaction = true;
            // This replaces Display's default of 1000 ms, so the note stays for three seconds.
            form1.display.reactionTime = 3000;
            form1.display.stopwach.Reset();
            form1.display.stopwach.Start();
        }

        public void CopyBMPtoClipboard(Form1 form1)
        {
            int w = 64;
            int h = 64;

            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb);

            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {

                    bmp.SetPixel(x, y, Color.FromArgb(255, form1.select.R, form1.select.G, form1.select.B));

                }
            }
            Clipboard.SetDataObject(bmp, true);
            // The clipboard keeps its own copy, so the bitmap's handle is released at once.
            bmp.Dispose();

            form1.label8.Text = "Copy BMP to clipboard ■■■■■" + Environment.NewLine + w + "×" + h + " pixel";
            form1.label8.Visible = true;
            form1.display.reaction = true;
            form1.display.reactionTime = 3000;
            form1.display.stopwach.Reset();
            form1.display.stopwach.Start();
        }

        public bool ReadColorCodeFromClipboad(Form1 form1)
        {
            if (!Clipboard.ContainsData(DataFormats.Text)) { return false; }
            String str_clip = (String)Clipboard.GetData(DataFormats.Text);

            // Spaces are removed so that text like 255, 128, 0 still matches the patterns, which
            // allow no blanks.
            str_clip = str_clip.Replace(" ", "");

            if (regex_hexColorCode.Match(str_clip).Success)
            {
                    form1.select.R = Convert.ToInt32(str_clip.Substring(0, 2), 16);
                    form1.select.G = Convert.ToInt32(str_clip.Substring(2, 2), 16);
                    form1.select.B = Convert.ToInt32(str_clip.Substring(4, 2), 16);

                    form1.select.toHSV(form1);
                    form1.display.Do(form1);
                    return true;
            }

            // Integers are tried before fractions because text like 1,1,1 matches both patterns;
            // here it gives the near-black 1,1,1 rather than white.
            if (regex_colorCode.Match(str_clip).Success)
            {
                string[] ary_str_clip = str_clip.Split(',');
                int[] ary_int_clip = new int[3];

                for (int i = 0; i < 3; i++)
                {
                    ary_int_clip[i] = Int32.Parse(ary_str_clip[i]);
                    // Only the upper bound needs clamping, because the pattern admits no minus
                    // sign.
                    if (ary_int_clip[i] > 255) { ary_int_clip[i] = 255; }
                }

                form1.select.R = ary_int_clip[0];
                form1.select.G = ary_int_clip[1];
                form1.select.B = ary_int_clip[2];

                form1.select.toHSV(form1);
                form1.display.Do(form1);
                return true;
            }
            
            
            if (regex_colorDecimal.Match(str_clip).Success)
            {
                // The f suffix is stripped so float.TryParse reads the text.
                str_clip = str_clip.Replace("f", "");

                string[] ary_str_clip = str_clip.Split(',');
                float[] ary_float_clip = new float[3];

                for (int i = 0; i < 3; i++)
                {
                    // The dot is the decimal separator whatever the culture, as F6 writes it. An
                    // empty field, which the pattern allows, reads as 0.
                    float.TryParse(ary_str_clip[i], NumberStyles.Float, CultureInfo.InvariantCulture, out ary_float_clip[i]);
                    if (ary_float_clip[i] > 1) { ary_float_clip[i] = 1; }
                }

                // The cast truncates: 0.5 gives 127.5 and so 127, while 1 gives 255.
                form1.select.R = (int)(255 * ary_float_clip[0]);
                form1.select.G = (int)(255 * ary_float_clip[1]);
                form1.select.B = (int)(255 * ary_float_clip[2]);

                form1.select.toHSV(form1);
                form1.display.Do(form1);
                return true;
            }
            

            // Text that matches none of the patterns returns false and leaves the selection
            // untouched.
            return false;
        }
    }
}
