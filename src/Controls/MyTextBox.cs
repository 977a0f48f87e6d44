using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan.Controls
{
    /// <summary>
    /// Text input: refuses spaces unless AllowSpace, and when it loses focus with a value that
    /// fails its check (required and empty, ...) marks itself and, with ShowToolTip, says why.
    /// </summary>
    public class MyTextBox : TextBox
    {
        private readonly ToolTip toolTip = new ToolTip();
        private Color normalBackColor;

        public bool AllowSpace { get; set; }

        public bool IsRequired { get; set; }

        public bool ShowToolTip { get; set; }

        public MyTextBox()
        {
        }

        public MyTextBox(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// The reason the current text is refused, null when it is accepted
        /// </summary>
        public virtual string CheckText()
        {
            if (IsRequired && Text.Trim().Length == 0)
            {
                return "A value is required.";
            }
            return null;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!AllowSpace && e.KeyChar == ' ')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnEnter(System.EventArgs e)
        {
            // Remember the color only when it is not the error yellow. Entering a box that is
            // already marked would otherwise store yellow as its normal color, and clearing the
            // error could not restore it.
            if (BackColor != Color.Yellow)
            {
                normalBackColor = BackColor;
            }
            base.OnEnter(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // ReadOnly boxes are never checked, so all they can do here is lose an earlier yellow
            // mark.
            string error = ReadOnly ? null : CheckText();
            if (error != null)
            {
                BackColor = Color.Yellow;
                if (ShowToolTip)
                {
                    toolTip.Show(error, this, 0, Height, 2000);
                }
            }
            else if (BackColor == Color.Yellow)
            {
                BackColor = normalBackColor;
            }
            // e.Cancel is left alone, so focus still moves on with refused text; only the color
            // and the tip show the refusal.
            base.OnValidating(e);
        }
    }
}
