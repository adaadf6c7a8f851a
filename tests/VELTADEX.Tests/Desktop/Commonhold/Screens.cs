using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VELTADEX.DAL;
using VELTADEX.Reports.Generators;
using VELTADEX.UTL;
using VELTADEX.Views;
using VELTADEX.UTL.Models;

namespace VELTADEX.Tests.Desktop.Commonhold
{
    /// <summary>
    /// Driving the screens of these tests from the test thread: what may open a modal window is
    /// posted to the UI thread, and the window is then awaited among the open forms.
    /// </summary>
    internal static class Screens
    {
        private static readonly Random Random = new Random();

        /// <summary>
        /// A commonhold code (four characters, as the documents keep them) no row has yet: the
        /// database file outlives a run.
        /// </summary>
        public static string NewCode()
        {
            using (var db = new VELTADEXEntitiesContext())
                while (true)
                {
                    var code = "T" + new string(Enumerable.Range(0, 3).Select(_ => "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789"[Random.Next(36)]).ToArray());
                    if (!db.TCondominio.Any(c => c.CodCondominio == code))
                        return code;
                }
        }

        public static void Rows(Action<VELTADEXEntitiesContext> rows)
        {
            using (var db = new VELTADEXEntitiesContext())
            {
                rows(db);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The repository and output folders of the documents, under the tests' folder (the program
        /// makes the repository at first use).
        /// </summary>
        public static string DocumentFolders()
        {
            using (var db = new UTLDbContext())
            {
                foreach (var setting in new[] { ("ReportOutputPath", "Output"), ("DocumentosExternosRootPath", "Documentos") })
                    if (db.AppSettings.Find(setting.Item1) == null)
                        db.AppSettings.Add(new AppSetting { Key = setting.Item1, Value = setting.Item2 });
                db.SaveChanges();
            }
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "digitalizacao.pdf");
            File.WriteAllText(file, "%PDF-1.4 digitalização");
            return file;
        }

        /// <summary>
        /// Runs action on the UI thread without waiting for it (it may show a modal window).
        /// </summary>
        public static void Post(this DesktopFixture ui, Action action)
        {
            if (_poster == null)
                _poster = ui.Ui(() =>
                {
                    var control = new Control();
                    control.CreateControl();
                    return control;
                });
            _poster.BeginInvoke(action);
        }

        private static Control _poster;

        /// <summary>
        /// The commonhold record, shown with the commonhold chosen and, when given, the tab selected.
        /// </summary>
        public static frmCondominio Record(this DesktopFixture ui, string commonhold, string tab = null)
        {
            var record = ui.Ui(() =>
            {
                var form = new frmCondominio(ui.Provider, ui.Provider.Resolve<Func<CancellationTokenSource, ReportGenerator>>(), ui.Provider.Resolve<Func<CancellationTokenSource>>());
                form.Show();
                return form;
            });
            var commonholds = ui.Ui(() => record.Get<ComboBox>("cbCondominio"));
            ui.WaitFor(() => commonholds.Items.Count > 1);
            ui.Ui(() => commonholds.SelectedValue = commonhold);
            if (tab != null)
                ui.Ui(() => record.Get<TabControl>("tabControl1").SelectedTab = record.Get<TabPage>(tab));
            return record;
        }

        public static T Open<T>(this DesktopFixture ui, Action show) where T : Form
        {
            ui.Post(show);
            return ui.Window<T>();
        }

        public static T Window<T>(this DesktopFixture ui) where T : Form
        {
            ui.WaitFor(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            return ui.Ui(() => Application.OpenForms.OfType<T>().Last());
        }

        public static TControl Get<TControl>(this Form form, string name) where TControl : Control =>
            (TControl)form.Controls.Find(name, true).Single();

        public static void Click(this DesktopFixture ui, Form form, string button) =>
            ui.Post(() => form.Get<Button>(button).PerformClick());

        public static void Set(this DesktopFixture ui, Form form, string control, string text) =>
            ui.Ui(() => form.Get<Control>(control).Text = text);

        /// <summary>
        /// Waits for the message box with this caption (Mono shows it as a form) and closes it.
        /// </summary>
        public static void Dismiss(this DesktopFixture ui, string caption)
        {
            Func<Form> box = () => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Text == caption);
            ui.WaitFor(() => box() != null);
            ui.Ui(() => box().Close());
        }

        public static void Closed(this DesktopFixture ui, Form form) => ui.Until(() => !form.Visible);

        /// <summary>
        /// WaitFor, naming what is still open (a message box, usually) when it fails.
        /// </summary>
        public static void Until(this DesktopFixture ui, Func<bool> condition)
        {
            try
            {
                ui.WaitFor(condition);
            }
            catch (TimeoutException)
            {
                throw new TimeoutException("Still open: " + ui.Ui(() => string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'"))));
            }
        }
    }
}
