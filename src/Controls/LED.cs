using System.Drawing;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan.Controls
{
    /// <summary>
    /// Status lamp that a MyButton can carry (MyButton.Led); RefreshLED lights it in a colour
    /// </summary>
    public class LED : Control
    {
        public void RefreshLED(Color color)
        {
            BackColor = color;
        }
    }
}
