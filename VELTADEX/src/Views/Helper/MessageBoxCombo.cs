using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VELTADEX.Views.Helper
{
    /// <summary>
    /// Modal prompt with a list to choose from; Feedback is the chosen item once OK is pressed.
    /// </summary>
    public class MessageBoxCombo : Form
    {
        private readonly ComboBox _combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };

        /// <param name="selected">Text of the item chosen at first (the first item when empty).</param>
        /// <param name="displayMember">Property shown for each item (ToString when empty).</param>
        public MessageBoxCombo(string prompt, string title, List<object> items, string selected, string displayMember)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(320, 90);
            Padding = new Padding(8);

            _combo.DisplayMember = displayMember;
            _combo.Items.AddRange(items.ToArray());
            _combo.SelectedItem = items.FirstOrDefault(i => i.ToString() == selected) ?? items.FirstOrDefault();

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            Controls.Add(_combo);
            Controls.Add(new Label { Text = prompt, Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public object Feedback => _combo.SelectedItem;
    }
}
