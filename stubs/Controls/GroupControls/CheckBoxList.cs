// Stands for GroupControls.CheckBoxList and CheckBoxListItem (served by no registry): a top-down
// FlowLayoutPanel of CheckBoxes, one per item; each item raises CheckStateChanged.
using System;
using System.Windows.Forms;

namespace GroupControls
{
    public class CheckBoxListItem : ButtonListItem
    {
        /// <summary>The subtext and tool tip are not shown by this stand-in.</summary>
        public CheckBoxListItem(string text, string subtext = null, string toolTipText = null) : base(new CheckBox())
        {
            Text = text;
            // CheckedChanged: Mono raises CheckStateChanged only on clicks, not when Checked is set.
            ((CheckBox)Button).CheckedChanged += (sender, e) => CheckStateChanged?.Invoke(this, e);
        }

        public event EventHandler CheckStateChanged;

        public bool Checked
        {
            get => ((CheckBox)Button).Checked;
            set => ((CheckBox)Button).Checked = value;
        }
    }

    public class CheckBoxList : FlowLayoutPanel
    {
        public CheckBoxList()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
            Items = new ButtonListItemCollection<CheckBoxListItem>(this);
        }

        public ButtonListItemCollection<CheckBoxListItem> Items { get; }
    }
}
