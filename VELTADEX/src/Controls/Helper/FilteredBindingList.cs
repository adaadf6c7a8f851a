/*
 * Keeps a private master list, _all, beside the visible items and rebuilds the visible items from
 * it each time Filter is set. Insert, remove and clear update _all only outside ApplyFilter, which
 * sets _filtering so that its own Clear and Add touch just the visible items. Conditions that fail
 * to parse, or that name an unknown property, are dropped. Values are compared as exact strings
 * after Convert.ToString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;

namespace VELTADEX.Controls.Helper
{
    /// <summary>
    /// BindingList that a BindingSource can filter. Filter holds conditions "[Property] = 'value'"
    /// joined by " AND " (the form the filter column headers write); an empty filter shows every item.
    /// </summary>
    public class FilteredBindingList<T> : BindingList<T>, IBindingListView
    {
        /// <summary>
        /// Matches one condition such as [Status] = 'it''s', where a doubled quote stands for a
        /// single quote inside the value.
        /// </summary>
        private static readonly Regex Condition = new Regex(@"^\[(?<p>[^\]]+)\]\s*=\s*'(?<v>(?:[^']|'')*)'$");
        private readonly List<T> _all = new List<T>();
        private string _filter;
        private bool _filtering;

        public string Filter
        {
            get { return _filter; }
            set
            {
                _filter = string.IsNullOrWhiteSpace(value) ? null : value;
                ApplyFilter();
            }
        }

        public bool SupportsFiltering => true;
        public bool SupportsAdvancedSorting => false;
        public ListSortDescriptionCollection SortDescriptions => null;

        public void ApplySort(ListSortDescriptionCollection sorts) => throw new NotSupportedException();

        public void RemoveFilter() => Filter = null;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (!_filtering) _all.Add(item);
        }

        protected override void RemoveItem(int index)
        {
            // The item is removed from _all before the base call, while this[index] still refers
            // to it; List.Remove drops only the first equal item.
            if (!_filtering) _all.Remove(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            if (!_filtering) _all.Clear();
            base.ClearItems();
        }

        private void ApplyFilter()
        {
            var properties = TypeDescriptor.GetProperties(typeof(T));
            var conditions = (_filter ?? string.Empty)
                .Split(new[] { " AND " }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => Condition.Match(c.Trim()))
                .Where(m => m.Success)
                .Select(m => new { Property = properties[m.Groups["p"].Value], Value = m.Groups["v"].Value.Replace("''", "'") })
                .Where(c => c.Property != null)
                .ToList();

            // The flag is set first so that ClearItems and Add below skip _all, and the finally
            // block restores both flags even if a property getter throws.
            _filtering = true;
            RaiseListChangedEvents = false;
            try
            {
                ClearItems();
                foreach (var item in _all.Where(i => conditions.All(c => string.Equals(Convert.ToString(c.Property.GetValue(i)), c.Value))))
                    Add(item);
            }
            finally
            {
                RaiseListChangedEvents = true;
                _filtering = false;
            }
            // Events were suppressed during the rebuild, so this single reset tells bound controls
            // to reread the whole list.
            ResetBindings();
        }
    }
}
