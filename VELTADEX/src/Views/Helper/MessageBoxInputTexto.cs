using System.Windows.Forms;

namespace VELTADEX.Views.Helper
{
    /// <summary>
    /// Modal prompt for a short text (Feedback) and a long one (FeedbackBig), e.g. a note's title and
    /// description.
    /// </summary>
    public class MessageBoxInputTexto : Form
    {
        private readonly TextBox _text = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox _bigText = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };

        public MessageBoxInputTexto(string label, string bigLabel, string title, string text, string bigText)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(400, 260);
            Padding = new Padding(8);
            _text.Text = text;
            _bigText.Text = bigText;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            Controls.Add(_bigText);
            Controls.Add(new Label { Text = bigLabel, Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(_text);
            Controls.Add(new Label { Text = label, Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        public string Feedback => _text.Text;

        public string FeedbackBig => _bigText.Text;
    }
}
