using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VELTADEX.UIHelpers.Controls
{
    /// <summary>
    /// Text column whose header (once swapped for a filter header cell) filters the grid's
    /// BindingSource by one of the column's values.
    /// </summary>
    public class DataGridViewFilterTextBoxColumn : DataGridViewTextBoxColumn
    {
        public bool FilteringEnabled { get; set; }
    }

    public class DataGridViewAutoFilterTextBoxColumn : DataGridViewTextBoxColumn
    {
        public bool FilteringEnabled { get; set; }
    }

    /// <summary>
    /// Header cell with a drop-down arrow listing the values shown in its column; picking one filters
    /// the rows by it (together with the other columns' choices), "(Todos)" drops this column's choice.
    /// It acts only while the column's FilteringEnabled is on and the grid is bound to a BindingSource.
    /// </summary>
    public class DataGridViewFilterColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        private const int ArrowWidth = 16;

        public DataGridViewFilterColumnHeaderCell()
        {
        }

        public DataGridViewFilterColumnHeaderCell(DataGridViewColumnHeaderCell oldHeaderCell)
        {
            ContextMenuStrip = oldHeaderCell.ContextMenuStrip;
            ToolTipText = oldHeaderCell.ToolTipText;
            Value = oldHeaderCell.Value;
            if (oldHeaderCell.HasStyle) Style = oldHeaderCell.Style;
        }

        /// <summary>
        /// This column's part of the filter, null when it filters nothing.
        /// </summary>
        public string Condition { get; private set; }

        private bool Enabled =>
            (OwningColumn as DataGridViewFilterTextBoxColumn)?.FilteringEnabled
            ?? (OwningColumn as DataGridViewAutoFilterTextBoxColumn)?.FilteringEnabled
            ?? false;

        public override object Clone()
        {
            var cell = (DataGridViewFilterColumnHeaderCell)base.Clone();
            cell.Condition = Condition;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (Enabled)
                ControlPaint.DrawComboButton(graphics, cellBounds.Right - ArrowWidth - 2, cellBounds.Y + (cellBounds.Height - ArrowWidth) / 2, ArrowWidth, ArrowWidth,
                    Condition == null ? ButtonState.Normal : ButtonState.Pushed);
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (!Enabled || e.Button != MouseButtons.Left || e.X < Size.Width - ArrowWidth - 2 || !(DataGridView.DataSource is BindingSource))
            {
                base.OnMouseDown(e);
                return;
            }

            var menu = new ContextMenuStrip();
            menu.Items.Add("(Todos)", null, (s, a) => SetCondition(null));
            var values = DataGridView.Rows.Cast<DataGridViewRow>()
                .Select(r => Convert.ToString(r.Cells[ColumnIndex].Value))
                .Distinct()
                .OrderBy(v => v);
            foreach (var text in values)
                menu.Items.Add(text, null, (s, a) => SetCondition($"[{OwningColumn.DataPropertyName}] = '{text.Replace("'", "''")}'"));
            var header = DataGridView.GetCellDisplayRectangle(ColumnIndex, -1, false);
            menu.Show(DataGridView, new Point(header.Left, header.Bottom));
        }

        private void SetCondition(string condition)
        {
            Condition = condition;
            var grid = DataGridView;
            ((BindingSource)grid.DataSource).Filter = string.Join(" AND ", grid.Columns.Cast<DataGridViewColumn>()
                .Select(c => (c.HeaderCell as DataGridViewFilterColumnHeaderCell)?.Condition)
                .Where(c => c != null));
            grid.InvalidateRow(-1);
        }
    }

    public class DataGridViewAutoFilterColumnHeaderCell : DataGridViewFilterColumnHeaderCell
    {
        public DataGridViewAutoFilterColumnHeaderCell()
        {
        }

        public DataGridViewAutoFilterColumnHeaderCell(DataGridViewColumnHeaderCell oldHeaderCell) : base(oldHeaderCell)
        {
        }
    }
}
