// Stands for CSUST.Data.TNumEditBox (a numeric edit box, served by no registry): a TextBox that takes
// only digits, the decimal separator and (if allowed) a leading minus, and reads its text as a number.
using System.Globalization;
using System.Windows.Forms;

namespace CSUST.Data
{
    public class TNumEditBox : TextBox
    {
        public TNumEditBox()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        public bool AllowNegative { get; set; } = true;

        /// <summary>Number of decimals kept; 0 takes whole numbers only.</summary>
        public int DecimalLength { get; set; }

        /// <summary>The text as a number in the current culture; 0 when it is not one.</summary>
        public decimal Value =>
            decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var value) ? value : 0m;

        public int IntValue => (int)Value;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (e.KeyChar == '.' || e.KeyChar == ',')
                e.KeyChar = separator[0];
            bool allowed = char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)
                || (e.KeyChar == '-' && AllowNegative && SelectionStart == 0 && !Text.Contains("-"))
                || (e.KeyChar == separator[0] && DecimalLength > 0 && !Text.Contains(separator));
            e.Handled = !allowed;
            base.OnKeyPress(e);
        }

        /// <summary>On leaving, the text is rewritten as the number with DecimalLength decimals.</summary>
        protected override void OnLeave(System.EventArgs e)
        {
            Text = Value.ToString("F" + DecimalLength, CultureInfo.CurrentCulture);
            base.OnLeave(e);
        }
    }
}
