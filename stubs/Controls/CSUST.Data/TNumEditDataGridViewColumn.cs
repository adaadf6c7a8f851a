// Stands for CSUST.Data.TNumEditDataGridViewColumn (a numeric grid column, served by no registry): a
// text box column whose cells show zero as blank (ShowNullWhenZero), read a blank as zero, round to
// DecimalLength decimals and refuse negative numbers unless AllowNegative.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CSUST.Data
{
    public class TNumEditDataGridViewColumn : DataGridViewTextBoxColumn
    {
        public TNumEditDataGridViewColumn()
        {
            CellTemplate = new TNumEditDataGridViewCell();
        }

        public bool AllowNegative { get; set; } = true;

        public int DecimalLength { get; set; }

        public bool ShowNullWhenZero { get; set; }

        public override object Clone()
        {
            var column = (TNumEditDataGridViewColumn)base.Clone();
            column.AllowNegative = AllowNegative;
            column.DecimalLength = DecimalLength;
            column.ShowNullWhenZero = ShowNullWhenZero;
            return column;
        }
    }

    public class TNumEditDataGridViewCell : DataGridViewTextBoxCell
    {
        private TNumEditDataGridViewColumn Column => OwningColumn as TNumEditDataGridViewColumn;

        private static bool IsNumber(object value) =>
            value != null && Type.GetTypeCode(value.GetType()) >= TypeCode.SByte && Type.GetTypeCode(value.GetType()) <= TypeCode.Decimal;

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (Column != null && Column.ShowNullWhenZero && IsNumber(value) && Convert.ToDecimal(value) == 0m)
                return string.Empty;
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            if (string.IsNullOrWhiteSpace(formattedValue as string))
                formattedValue = "0";
            var value = base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            if (Column == null || !IsNumber(value))
                return value;
            var number = Convert.ToDecimal(value);
            if (number < 0 && !Column.AllowNegative)
                throw new FormatException("Não são permitidos valores negativos.");
            return Convert.ChangeType(Math.Round(number, Column.DecimalLength), value.GetType());
        }
    }
}
