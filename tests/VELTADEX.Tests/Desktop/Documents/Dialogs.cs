using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VELTADEX.Tests.Desktop.Documents
{
    /// <summary>
    /// Answering the standard dialogs the screens open (Mono's message box and file dialog forms).
    /// </summary>
    internal static class Dialogs
    {
        private static Form MessageBox(string caption) =>
            Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Text == caption && f.Visible);

        /// <summary>
        /// Waits for the message box with this caption and presses one of its buttons ("OK", "Yes", ...).
        /// </summary>
        public static void Answer(this DesktopFixture ui, string caption, string button)
        {
            ui.WaitFor(() => MessageBox(caption) != null);
            ui.Ui(() => MessageBox(caption).Controls.OfType<Button>().Single(b => b.Text == button).PerformClick());
        }

        /// <summary>
        /// Closes every message box that comes until the condition (read on the UI thread) holds.
        /// </summary>
        public static void CloseBoxesUntil(this DesktopFixture ui, Func<bool> done)
        {
            ui.WaitFor(() =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    box.Close();
                return done();
            });
        }

        /// <summary>
        /// Picks this file in the open file dialog that is showing.
        /// </summary>
        public static void ChooseFile(this DesktopFixture ui, string path)
        {
            const BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
            Func<Form> dialog = () => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
            ui.WaitFor(() => dialog() != null);
            ui.Ui(() =>
            {
                var owner = (FileDialog)dialog().GetType().GetField("owner", field).GetValue(dialog());
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", field).GetValue(owner)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", field).GetValue(owner)).PerformClick();
            });
        }
    }
}
