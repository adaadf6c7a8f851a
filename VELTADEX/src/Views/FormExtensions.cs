using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Shared;

namespace VELTADEX.Views
{
    public static class FormExtensions
    {
        public static void FireNotification(this Form form, string title, string text = null)
        {
            // Runs on the form's UI thread, which owns the icon's window, and the caller never waits;
            // the icon is disposed after five seconds, which removes the balloon from the tray.
            form.InvokeIfRequired(async () =>
            {
                using (var notification = new NotifyIcon
                {
                    Visible = true,
                    Icon = Properties.Resources.veltadex_ico,
                    BalloonTipTitle = title ?? "Notificação",
                    BalloonTipText = text ?? "A processar operação"
                })
                {
                    notification.ShowBalloonTip(500);

                    await Task.Delay(5000).ConfigureAwait(true);
                }
            });
        }
    }
}
