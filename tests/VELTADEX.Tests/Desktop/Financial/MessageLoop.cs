using System;
using System.Threading;
using System.Windows.Forms;
using VELTADEX.Controls;
using VELTADEX.DTO;
using VELTADEX.Tests.Desktop.Commonhold;

namespace VELTADEX.Tests.Desktop.Financial
{
    /// <summary>
    /// Mono runs an invoked delegate under its caller's synchronization context, so the screens'
    /// awaits would not come back to the UI thread. These run the code as the message loop does,
    /// with the WinForms context set.
    /// </summary>
    internal static class MessageLoop
    {
        public static T OnUi<T>(this DesktopFixture ui, Func<T> func) => ui.Ui(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            return func();
        });

        public static void OnUi(this DesktopFixture ui, Action action) => ui.OnUi(() =>
        {
            action();
            return 0;
        });

        /// <summary>
        /// Runs the action from the form's message loop without waiting (it may open a modal window).
        /// </summary>
        public static void Later(this DesktopFixture ui, Form form, Action action) =>
            ui.Ui(() => form.BeginInvoke(new Action(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                action();
            })));

        public static void Press(this DesktopFixture ui, Form form, string button) =>
            ui.Later(form, () => form.Get<Button>(button).PerformClick());

        public static T OpenWith<T>(this DesktopFixture ui, Form owner, string button) where T : Form
        {
            ui.Press(owner, button);
            return ui.Window<T>();
        }

        /// <summary>
        /// Shows a screen built by the container, as the main window does.
        /// </summary>
        public static T Show<T>(this DesktopFixture ui, Action<T> initialize = null) where T : Form => ui.OnUi(() =>
        {
            var form = ui.Provider.Resolve<T>();
            form.Show();
            initialize?.Invoke(form);
            return form;
        });

        /// <summary>
        /// Chooses the commonhold once the control's list has loaded (before that the choice is ignored).
        /// </summary>
        public static bool Choose(this ctlCommonholdAutoComplete commonholds, string id)
        {
            commonholds.SelectedItem = new CondominioKey { ID = id };
            return commonholds.SelectedItem != null;
        }
    }
}
