/*
 * Calls the colour conversions in select and the display step directly on a started form, with no
 * key or pointer input.
 */
using System.Drawing;
using System.Threading;
using Xunit;

namespace ColorPicker.Tests
{
    /// <summary>
    /// The rules that the keys and the drags rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Rounds each of H, S and V to two decimals so the float results compare as text.
        /// </summary>
        static string HSV(Select select)
        {
            return select.H.ToString("0.##") + "," + select.S.ToString("0.##") + "," + select.V.ToString("0.##");
        }

        [Fact]
        public void ToHSVKeepsHueForGreyAndSaturationForBlack()
        {
            using (Form1 form1 = Harness.Start())
            {
                Select select = form1.select;
                select.R = 255;
                select.toHSV(form1);
                // With green and blue still 0, pure red gives hue 0 and full saturation and value.
                Assert.Equal("0,1,1", HSV(select));

                select.H = 200;
                select.R = select.G = select.B = 51;
                select.toHSV(form1);
                // A grey has no hue of its own, so the hue set before, 200, stays; value is 51 /
                // 255 = 0.2.
                Assert.Equal("200,0,0.2", HSV(select));

                select.S = 0.5f;
                select.R = select.G = select.B = 0;
                select.toHSV(form1);
                // Black keeps both the earlier hue and saturation, and only value drops to 0.
                Assert.Equal("200,0.5,0", HSV(select));
            }
        }

        [Fact]
        public void ToRGBFollowsTheHueSector()
        {
            using (Form1 form1 = Harness.Start())
            {
                Select select = form1.select;
                select.S = select.V = 1;
                select.H = 0;
                select.toRGB(form1);
                Assert.Equal(Color.Red.ToArgb(), form1.BackColor.ToArgb());
                select.H = 240;
                select.toRGB(form1);
                Assert.Equal(Color.Blue.ToArgb(), form1.BackColor.ToArgb());
                select.H = 330;
                select.toRGB(form1);
                // 330 lies in the last sector, where blue falls from 255 at 300 to 0 at 360, so
                // halfway gives 127.5, kept as 127.
                Assert.Equal(Color.FromArgb(255, 0, 127).ToArgb(), form1.BackColor.ToArgb());
            }
        }

        [Fact]
        public void TextIsDarkOnLightColoursAndLightOnDarkOnes()
        {
            using (Form1 form1 = Harness.Start())
            {
                form1.select.V = 0.9f;
                form1.select.S = 0.5f;
                form1.display.Do(form1);
                // Saturation 0.5 at value 0.9 counts as light and gets black text; 0.7 tips it to
                // dark and white text.
                Assert.Equal(Color.Black, form1.label9.ForeColor);
                form1.select.S = 0.7f;
                form1.display.Do(form1);
                Assert.Equal(Color.White, form1.label9.ForeColor);
            }
        }

        [Fact]
        public void CopyMessageHidesOnceReactionTimeHasPassed()
        {
            using (Form1 form1 = Harness.Start())
            {
                Harness.Key(form1, "F7");
                // The message is still up after 2.5 seconds and gone after 3.1, so it hides
                // somewhere in between once a frame runs.
                Thread.Sleep(2500);
                Harness.Frames(form1);
                Assert.True(form1.label8.Visible);
                Thread.Sleep(600);
                Harness.Frames(form1);
                Assert.False(form1.label8.Visible);
            }
        }
    }
}
