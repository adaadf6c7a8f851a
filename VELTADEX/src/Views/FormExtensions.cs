using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VELTADEX.Views
{
    public static class FormExtensions
    {
        public static void FireNotification(this Form form, string title, string text = null)
        {
            // Runs on a pool thread so the caller never waits; the icon is disposed after five
            // seconds, which removes the balloon from the tray.
            Task.Run(async () =>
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
