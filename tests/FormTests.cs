/*
 * Drives Form1 through Harness to check what it shows: the magnifier and swatches follow the
 * pointer, the three text boxes set the colour swatch or an error text in label1, and the
 * configured culture picks the captions. Each test starts its own form and disposes it. The
 * culture test runs in a separate application domain, so the culture read there is not the one the
 * other tests already read.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ColorPicker.Tests
{
    public class FormTests
    {
        [Fact]
        public void FirstFramesMagnifyTheColourUnderThePointer()
        {
            using (Form1 form1 = Harness.Start())
            {
                // lblRed is white; 50 px in from its left edge is past its caption
                Control lblRed = form1.Controls["lblRed"];
                Harness.MoveTo(form1, lblRed.Left + 50, lblRed.Top + 10);

                // Both swatches and the centre of the magnified image must show the colour under
                // the pointer; 72 is half of the 144-pixel width.
                Assert.Equal(Color.White.ToArgb(), form1.pictureBox2.BackColor.ToArgb());
                Assert.Equal(Color.White.ToArgb(), form1.pictureBox3.BackColor.ToArgb());
                Bitmap magnified = (Bitmap)form1.pictureBox1.Image;
                Assert.Equal(144, magnified.Width);
                Assert.Equal(Color.White.ToArgb(), magnified.GetPixel(72, 72).ToArgb());
            }
        }

        [Fact]
        public void TypedColourFillsTheSwatchAndAnInvalidOneShowsThePluginsText()
        {
            using (Form1 form1 = Harness.Start())
            {
                // With green and blue still empty, the out-of-range red raises no message; the
                // message only appears once all three boxes hold text.
                form1.Controls["txtRed"].Text = "300";
                Assert.Equal("", form1.label1.Text);
                form1.Controls["txtGreen"].Text = "20";
                form1.Controls["txtBlue"].Text = "30";
                Assert.Equal("Invalid color value", form1.label1.Text);

                // An in-range red clears the message, and the swatch takes 10,20,30.
                form1.Controls["txtRed"].Text = "10";
                Assert.Equal("", form1.label1.Text);
                Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), form1.Controls["lblColor"].BackColor.ToArgb());
            }
        }

        /// <summary>
        /// Form1 reads the culture once per application domain, so a domain of its own gets a
        /// configuration file that sets ja-JP.
        /// </summary>
        [Fact]
        public void ConfiguredCultureChoosesTheTexts()
        {
            string configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ja-JP.config");
            // The copy keeps the rest of the test configuration and swaps only the culture name.
            File.WriteAllText(configFile, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("en-US", "ja-JP"));
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            setup.ConfigurationFile = configFile;
            AppDomain domain = AppDomain.CreateDomain("ja-JP", null, setup);
            // DoCallBack takes a static method here, and the texts come back through the domain's
            // data slot because the form lives in the other domain.
            domain.DoCallBack(ShowTexts);
            Assert.Equal("赤|終了|無効な色の値です", domain.GetData("texts"));
        }

        static void ShowTexts()
        {
            using (Form1 form1 = Harness.Start())
            {
                // A non-number in red, with the other boxes filled, makes label1 show the
                // invalid-colour text in the configured language.
                form1.Controls["txtRed"].Text = "x";
                form1.Controls["txtGreen"].Text = "0";
                form1.Controls["txtBlue"].Text = "0";
                AppDomain.CurrentDomain.SetData("texts", form1.Controls["lblRed"].Text + "|" + form1.Controls["button1"].Text + "|" + form1.label1.Text);
            }
        }
    }
}
