using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan.Controls
{
    /// <summary>
    /// Status lamp that a MyButton can carry (MyButton.Led)
    /// </summary>
    public class LED : Control
    {
    }
}
