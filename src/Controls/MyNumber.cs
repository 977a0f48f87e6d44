using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan.Controls
{
    /// <summary>
    /// Number input: takes digits, a leading minus and, when IsAllowDecimal, one decimal point;
    /// its text must be a whole number (ValueType "1") or a decimal (ValueType "2")
    /// and, when Patten is set, match it.
    /// </summary>
    public class MyNumber : MyTextBox
    {
        public string Patten { get; set; }

        public string ValueType { get; set; }

        public bool IsAllowDecimal { get; set; }

        public int AllowDecimalNum { get; set; }

        public MyComboBox Combo { get; set; }

        /// <summary>
        /// The number shown (0 when the text is not a number)
        /// </summary>
        public double Value
        {
            get
            {
                double number;
                return double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
            }
            set { Text = value.ToString(CultureInfo.InvariantCulture); }
        }

        public MyNumber()
        {
        }

        public MyNumber(IContainer container)
            : base(container)
        {
        }

        public override string CheckText()
        {
            string error = base.CheckText();
            string text = Text.Trim();
            if (error != null || text.Length == 0)
            {
                return error;
            }
            long whole;
            double number;
            if (ValueType == "1" && !long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out whole)
                || ValueType == "2" && !double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                || !string.IsNullOrEmpty(Patten) && !Regex.IsMatch(text, "^(" + Patten + ")$"))
            {
                return "Not a valid number.";
            }
            return null;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            bool accepted = char.IsControl(key) || char.IsDigit(key)
                || key == '-' && SelectionStart == 0 && !Text.Contains("-")
                || key == '.' && IsAllowDecimal && !Text.Contains(".");
            if (!accepted)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
