/*
 * Presses keys on a running Form1 and checks the resulting colour, read as select's R, G and B
 * together with the hue, saturation and value texts in label4 to label6. SetColor writes RGB
 * straight into select and calls toHSV, so both forms of the colour agree before a key is sent.
 * The clipboard keys copy decimal, hex and fractional codes, and F10 parses a code back. The
 * letter, arrow and punctuation keys step values, clamping at the ends and wrapping for hue.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ColorPicker.Tests
{
    public class KeyTests
    {
        static void SetColor(Form1 form1, int r, int g, int b)
        {
            form1.select.R = r;
            form1.select.G = g;
            form1.select.B = b;
            // Without toHSV, the hue, saturation and value would still describe the previous
            // colour.
            form1.select.toHSV(form1);
        }

        static string Shown(Form1 form1)
        {
            return form1.select.R + "," + form1.select.G + "," + form1.select.B + " " +
                form1.label4.Text + "," + form1.label5.Text + "," + form1.label6.Text;
        }

        [Fact]
        public void CopyKeysPutTheColourAsTextAndF10ReadsTheDecimalBack()
        {
            using (Form1 form1 = Harness.Start())
            {
                SetColor(form1, 255, 128, 0);
                Harness.Key(form1, "F7");
                Assert.Equal("255,128,0", Clipboard.GetText());
                Assert.True(form1.label8.Visible);
                Assert.Contains("Copy color code to clipboard", form1.label8.Text);
                Harness.Key(form1, "F8");
                Assert.Equal("ff8000", Clipboard.GetText());
                Harness.Key(form1, "F6");
                // The fractional code divides by 255, so 128 becomes 0.502.
                Assert.Equal("1f,0.502f,0f", Clipboard.GetText());

                SetColor(form1, 0, 0, 0);
                Harness.Key(form1, "F10");
                // 255,128,0 has hue 60 × 128 / 255 ≈ 30.1, shown as 30, with full saturation and
                // value in percent.
                Assert.Equal("255,128,0 30,100,100", Shown(form1));

                // A culture with a decimal comma reads the dot as the decimal separator too
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                SetColor(form1, 0, 0, 0);
                Harness.Key(form1, "F10");
                Assert.Equal("255,128,0 30,100,100", Shown(form1));
            }
        }

        /// <summary>
        /// Mono's clipboard takes no image, but the message shows.
        /// </summary>
        [Fact]
        public void F12CopiesTheBitmapAndSaysSo()
        {
            using (Form1 form1 = Harness.Start())
            {
                Harness.Key(form1, "F12");
                Assert.True(form1.label8.Visible);
                Assert.StartsWith("Copy BMP to clipboard", form1.label8.Text);
            }
        }

        /// <summary>
        /// A hex code reads as bytes. An f marks every part as a fraction of 255, cut down to a
        /// whole number (0.5 gives 127, 0.25 gives 63). An empty part reads as 0, 300 clamps to
        /// 255, and text that is no code leaves 1,2,3 as it was.
        /// </summary>
        [Theory]
        [InlineData("12, 34, 56", "12,34,56 210,79,22")]
        [InlineData("ff8000", "255,128,0 30,100,100")]
        [InlineData("0.5f,1,0", "127,255,0 90,100,100")]
        [InlineData("1,,0.25f", "255,0,63 345,100,100")]
        [InlineData("300,0,0", "255,0,0 0,100,100")]
        [InlineData("no colour", "1,2,3 210,67,1")]
        public void F10ReadsTheColourCodeOnTheClipboard(string text, string shown)
        {
            using (Form1 form1 = Harness.Start())
            {
                SetColor(form1, 1, 2, 3);
                Clipboard.SetText(text);
                Harness.Key(form1, "F10");
                Assert.Equal(shown, Shown(form1));
            }
        }

        [Fact]
        public void SpaceTakesTheColourUnderThePointer()
        {
            using (Form1 form1 = Harness.Start())
            {
                Control lblRed = form1.Controls["lblRed"];
                Harness.MoveTo(form1, lblRed.Left + 50, lblRed.Top + 10);
                Harness.Key(form1, "space");
                // White gives hue 0 and saturation 0 with full value.
                Assert.Equal("255,255,255 0,0,100", Shown(form1));
                // The focused text box does not take the key as well
                Assert.Equal("", form1.Controls["txtRed"].Text);
            }
        }

        [Fact]
        public void F1ShowsThenHidesTheHelp()
        {
            using (Form1 form1 = Harness.Start())
            {
                Harness.Key(form1, "F1");
                Assert.True(form1.label7.Visible);
                Assert.Contains("F10 … Read color code", form1.label7.Text);
                Harness.Key(form1, "F1");
                Assert.False(form1.label7.Visible);
            }
        }

        [Fact]
        public void EscClosesTheWindow()
        {
            using (Form1 form1 = Harness.Start())
            {
                Harness.Key(form1, "Escape");
                Assert.False(form1.Created);
            }
        }

        [Fact]
        public void AdjustingKeysStepClampAndWrap()
        {
            using (Form1 form1 = Harness.Start())
            {
                Harness.Key(form1, "a");
                // label9 shows the red value: a adds 1, shift+a adds 10, and shift+z then z take
                // it back down to 0.
                Assert.StartsWith("1", form1.label9.Text);
                Harness.Key(form1, "shift+a");
                Assert.StartsWith("11", form1.label9.Text);
                Harness.Key(form1, "shift+z z");
                Assert.StartsWith("0", form1.label9.Text);

                SetColor(form1, 255, 0, 0);
                // The Quit button has the focus: the arrows still adjust
                form1.Controls["button1"].Focus();
                // Red 255,0,0 is already at full saturation and value, so these keys leave it
                // unchanged.
                Harness.Key(form1, "Right Up");
                Assert.Equal("255,0,0 0,100,100", Shown(form1));
                Harness.Key(form1, "Left");
                // Left lowers saturation by one percent: 255 × 0.01 = 2.55 brings green and blue
                // up to 2.
                Assert.Equal("255,2,2 0,99,100", Shown(form1));
                // Starting from hue 0, these three steps land on 10, the hue wrapping round
                // instead of stopping at 0.
                Harness.Key(form1, "shift+backslash shift+slash shift+slash");
                Assert.Equal("10", form1.label4.Text);
            }
        }
    }
}
