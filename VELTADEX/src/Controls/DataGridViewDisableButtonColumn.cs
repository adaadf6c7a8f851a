/*
 * Supplies a DataGridView button column whose cells each carry an Enabled flag. The column sets
 * the custom cell as its template, the grid clones that template for new rows, and Clone carries
 * the flag across. A disabled cell draws its own greyed button instead of calling the base
 * painting.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace VELTADEX.Controls
{
    /// <summary>
    /// Button column whose cells can be disabled one by one.
    /// </summary>
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            CellTemplate = new DataGridViewDisableButtonCell();
        }
    }

    /// <summary>
    /// A button cell that draws itself greyed out while Enabled is false; callers skip its clicks.
    /// </summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        public DataGridViewDisableButtonCell()
        {
            Enabled = true;
        }

        public bool Enabled { get; set; }

        public override object Clone()
        {
            var cell = (DataGridViewDisableButtonCell)base.Clone();
            // base.Clone builds the new cell through the constructor, which sets Enabled to true,
            // so without this copy every clone would come out enabled.
            cell.Enabled = Enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            // Each part is drawn only when the grid asks for it in paintParts.
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                using (var brush = new SolidBrush(cellStyle.BackColor))
                    graphics.FillRectangle(brush, cellBounds);
            }
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            // Insets 2 pixels on each side: a 100 by 22 cell at (10, 40) gives a 96 by 18 button
            // at (12, 42).
            var button = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 4, cellBounds.Height - 4);
            ButtonRenderer.DrawButton(graphics, button, PushButtonState.Disabled);
            // Only a string formatted value gets drawn text; any other value leaves the button
            // blank.
            if (formattedValue is string text)
                TextRenderer.DrawText(graphics, text, DataGridView.Font, button, SystemColors.GrayText);
        }
    }
}
