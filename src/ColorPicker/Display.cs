/*
 * Shows the selected color on the form and runs two other display behaviours: the help panel
 * label7, which Info toggles, and the clipboard note label8, which Reaction hides once the
 * stopwatch started by Copy passes reactionTime. Do reads form1.select and rewrites every value
 * label, so callers change the channels first and call Do last.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ColorPicker
{
public class Display
{
    public bool info;
    public bool reaction;
    public Stopwatch stopwach = new Stopwatch();
    public int reactionTime = 1000;

    public void Do(Form1 form1)
    {
        // Each channel shows as decimal above two-digit lowercase hex; 10 gives 10 and 0a.
        form1.label9.Text = form1.select.R.ToString() + Environment.NewLine + Convert.ToString(form1.select.R, 16).PadLeft(2, '0');
        form1.label10.Text = form1.select.G.ToString() + Environment.NewLine + Convert.ToString(form1.select.G, 16).PadLeft(2, '0'); 
        form1.label11.Text = form1.select.B.ToString() + Environment.NewLine + Convert.ToString(form1.select.B, 16).PadLeft(2, '0');

        
        // The text color depends on value minus 0.3 times saturation. White gives 1 - 0 > 0.7 and
        // so black text. Pure red gives 1 - 0.3 = 0.7, which is not above the limit, and so white
        // text.
        if (form1.select.V - form1.select.S * 0.3f > 0.7f)
        {  
            form1.label4.ForeColor = form1.label5.ForeColor = form1.label6.ForeColor =
            form1.label12.ForeColor = form1.label13.ForeColor = form1.label14.ForeColor =
            form1.label15.ForeColor = form1.label16.ForeColor = form1.label17.ForeColor =
            form1.label9.ForeColor = form1.label10.ForeColor = form1.label11.ForeColor = Color.Black;
        }
        else
        {
            form1.label4.ForeColor = form1.label5.ForeColor = form1.label6.ForeColor =
            form1.label12.ForeColor = form1.label13.ForeColor = form1.label14.ForeColor =
            form1.label15.ForeColor = form1.label16.ForeColor = form1.label17.ForeColor =
            form1.label9.ForeColor = form1.label10.ForeColor = form1.label11.ForeColor = Color.White;
        }
        



        form1.label9.BackColor = form1.label10.BackColor = form1.label11.BackColor = 
            form1.BackColor = Color.FromArgb(255, form1.select.R, form1.select.G, form1.select.B);
        
        // Each channel label shows that channel alone, with the other two at zero.
        form1.label1.BackColor = Color.FromArgb(255, form1.select.R, 0, 0);
        form1.label2.BackColor = Color.FromArgb(255, 0, form1.select.G, 0);
        form1.label3.BackColor = Color.FromArgb(255, 0, 0, form1.select.B);


        // Hue is floored to whole degrees, while S and V show as rounded percentages.
        form1.label4.Text = ((int)Math.Floor(form1.select.H)).ToString();
        form1.label5.Text = ((int)Math.Round(form1.select.S * 100)).ToString();
        form1.label6.Text = ((int)Math.Round(form1.select.V * 100)).ToString();

    }

    /// <summary>
    /// Each call flips the info flag and shows or hides the help text to match.
    /// </summary>
    public void Info(Form1 form1)
    {
        if (info)
        {
            info = false;
            form1.label7.Visible = false;
            return;
        }

        info = true;
        form1.label7.Visible = true;
    }

    public void Reaction(Form1 form1)
    {
        if (stopwach.ElapsedMilliseconds > reactionTime)
        {
            form1.label8.Visible = false;
            stopwach.Stop();
        }
    }
}
}
