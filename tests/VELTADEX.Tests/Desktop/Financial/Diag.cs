using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VELTADEX.Controls;
using VELTADEX.Views.FinancialMovements;
using Xunit;
using VELTADEX.Tests.Desktop.Commonhold;
using Xunit.Abstractions;

namespace VELTADEX.Tests.Desktop.Financial
{
    [Collection("Desktop")]
    public class Diag
    {
        private readonly DesktopFixture _ui; private readonly ITestOutputHelper _o;
        public Diag(DesktopFixture ui, ITestOutputHelper o) { _ui = ui; _o = o; }
        [Fact]
        public void D()
        {
            _o.WriteLine("ctx0 " + _ui.Ui(() => SynchronizationContext.Current?.GetType().FullName));
            _ui.Ui(() => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext()));
            _o.WriteLine("ctx1 " + _ui.Ui(() => SynchronizationContext.Current?.GetType().FullName));
            System.Threading.Tasks.Task t = null;
            var list = _ui.Ui(() => { var f = _ui.Provider.Resolve<frmCommonholdExpenses>(); f.Show(); t = f.InitializeExpensesAsync(_ui.Provider); return f; });
            Thread.Sleep(8000);
            _o.WriteLine("task " + t.Status + " " + t.Exception + " ctx " + _ui.Ui(() => SynchronizationContext.Current?.GetType().FullName));
            var t2 = _ui.Ui(() => list.Get<ctlCommonholdAutoComplete>("ctlCommonholdAutoComplete").LoadDataAsync(_ui.Provider.Resolve<VELTADEX.Interfaces.ICondominioService>()));
            Thread.Sleep(3000);
            _o.WriteLine("t2 " + t2.Status + " " + t2.Exception);
            try { var l = _ui.Ui(() => _ui.Provider.Resolve<VELTADEX.Interfaces.ICondominioService>()).GetCondominios(VELTADEX.DTO.CondominioKey.EstadoCondominio.Activo).Result; _o.WriteLine("count " + l.Count); } catch (Exception ex) { _o.WriteLine("EX " + ex); }
            _ui.Ui(() => {
                foreach (Form f in Application.OpenForms) { _o.WriteLine(f.GetType().Name + " | " + f.Text + " | " + string.Join(";", f.Controls.Cast<Control>().Select(c => c.Text))); }
                _o.WriteLine("suppliers " + list.Get<ComboBox>("comboSuppliers").Items.Count);
                var ctl = list.Get<ctlCommonholdAutoComplete>("ctlCommonholdAutoComplete");
                var cb = ctl.Controls.OfType<ComboBox>().First();
                _o.WriteLine("items " + cb.Items.Count + " first " + string.Join(",", cb.Items.Cast<object>().Take(5)));
                var last = cb.Items.Cast<VELTADEX.DTO.CondominioKey>().Last();
                _o.WriteLine("last " + last.ID);
                ctl.SelectedItem = new VELTADEX.DTO.CondominioKey { ID = last.ID };
                _o.WriteLine("sel " + (ctl.SelectedItem?.ID ?? "null") + " cbsel " + cb.SelectedItem + " idx " + cb.SelectedIndex);
            });
        }
    }
}
