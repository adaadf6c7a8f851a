using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VELTADEX.Shared
{
    /// <summary>
    /// Extensions the screens use to touch controls from other threads and to bind lists to grids.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Marshals through the control's form, whose handle the UI thread made: a child control
        /// still without a handle (hidden) would answer false and make its handle on the calling thread.
        /// </summary>
        public static void InvokeIfRequired(this Control control, Action action)
        {
            var form = control.FindForm() ?? control;
            if (form.InvokeRequired)
                form.Invoke(action);
            else
                action();
        }

        public static void InvokeIfRequired(this ISynchronizeInvoke control, MethodInvoker action)
        {
            if (control.InvokeRequired)
                control.Invoke(action, null);
            else
                action();
        }

        /// <summary>
        /// Adds an item to the grid's bound list and puts the cursor in its cell of the given column,
        /// as Mono's grid drops what is typed into its own new row.
        /// </summary>
        public static void AddNewRow(this DataGridView grid, string column)
        {
            if (!(grid.DataSource is IBindingList list))
                return;
            grid.EndEdit();
            var item = list.AddNew();
            // Committed at once: a list that waits for EndNew (Entity Framework's) would not keep it otherwise.
            (list as ICancelAddNew)?.EndNew(list.IndexOf(item));
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[column];
            grid.BeginEdit(true);
        }

        public static bool ContainsIgnoreCase(this string value, string part)
        {
            return value != null && part != null && value.IndexOf(part, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// One column per public property (nullable types unwrapped), one row per item. includeObject
        /// adds a column "obj" holding the item itself; removeIgnored leaves out the properties
        /// marked [Browsable(false)].
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> data, bool includeObject = false, bool removeIgnored = true)
        {
            var properties = TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>()
                .Where(p => !removeIgnored || p.IsBrowsable)
                .ToList();
            var table = new DataTable(typeof(T).Name);
            foreach (var property in properties)
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            if (includeObject)
                table.Columns.Add("obj", typeof(object));
            foreach (var item in data)
            {
                var row = table.NewRow();
                foreach (var property in properties)
                    row[property.Name] = property.GetValue(item) ?? DBNull.Value;
                if (includeObject)
                    row["obj"] = item;
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
