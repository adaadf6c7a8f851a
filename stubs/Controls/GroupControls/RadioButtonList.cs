// Stands for GroupControls.RadioButtonList and RadioButtonListItem (served by no registry): a
// top-down FlowLayoutPanel of RadioButtons, one per item, with SelectedIndex and SelectedIndexChanged.
using System;
using System.Linq;
using System.Windows.Forms;

namespace GroupControls
{
    public class RadioButtonListItem : ButtonListItem
    {
        public RadioButtonListItem() : base(new RadioButton())
        {
        }

        public bool Checked
        {
            get => ((RadioButton)Button).Checked;
            set => ((RadioButton)Button).Checked = value;
        }
    }

    public class RadioButtonList : FlowLayoutPanel
    {
        public RadioButtonList()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            Items = new ButtonListItemCollection<RadioButtonListItem>(this);
        }

        public event EventHandler SelectedIndexChanged;

        public ButtonListItemCollection<RadioButtonListItem> Items { get; }

        /// <summary>The index of the checked item, -1 when none is.</summary>
        public int SelectedIndex
        {
            get => Items.IndexOf(Items.FirstOrDefault(i => i.Checked));
            set
            {
                for (int i = 0; i < Items.Count; i++)
                    Items[i].Checked = i == value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ((RadioButton)e.Control).CheckedChanged += Item_CheckedChanged;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            ((RadioButton)e.Control).CheckedChanged -= Item_CheckedChanged;
            base.OnControlRemoved(e);
        }

        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
