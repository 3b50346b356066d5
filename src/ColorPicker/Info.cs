/*
 * Fills label7 with the key help once, when constructed. Display.Info only toggles that label's
 * visibility, so changing the key list means editing this text.
 */
using System;
using System.Windows.Forms;

namespace ColorPicker
{
public class Info
{
    public Info(Form1 form1)
    {

        form1.label7.Text =
            "Esc … Close" + Environment.NewLine +
            "F1 … Info" + Environment.NewLine +
            "F6 … Copy color decimal" + Environment.NewLine +
            "F7 … Copy color code" + Environment.NewLine +
            "F8 … Copy Hex color code" + Environment.NewLine +
            "F10 … Read color code" + Environment.NewLine +
            "F12 … Copy BMP" + Environment.NewLine +
            "Space … Pickup" + Environment.NewLine +
            Environment.NewLine +
            "  / \\  … hue" + Environment.NewLine +
            " ← →\u3000… saturation" + Environment.NewLine +
            " ↑↓  … value" + Environment.NewLine +
            "  A Z … Red" + Environment.NewLine +
            "  S X … Green" + Environment.NewLine +
            "  D C … Blue              +Shift";
    }
}
}
