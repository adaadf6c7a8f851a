// Stands for the item collections of GroupControls' RadioButtonList and CheckBoxList (served by no
// registry): each item's button is kept as a child control of the list, in item order.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace GroupControls
{
    public abstract class ButtonListItem
    {
        internal readonly ButtonBase Button;

        protected ButtonListItem(ButtonBase button)
        {
            Button = button;
            Button.AutoSize = true;
        }

        public string Text
        {
            get => Button.Text;
            set => Button.Text = value;
        }
    }

    public sealed class ButtonListItemCollection<T> : Collection<T> where T : ButtonListItem
    {
        private readonly Control _owner;

        internal ButtonListItemCollection(Control owner)
        {
            _owner = owner;
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _owner.Controls.Add(item.Button);
            _owner.Controls.SetChildIndex(item.Button, index);
        }

        protected override void SetItem(int index, T item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            _owner.Controls.Remove(this[index].Button);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            _owner.Controls.Clear();
            base.ClearItems();
        }
    }
}
