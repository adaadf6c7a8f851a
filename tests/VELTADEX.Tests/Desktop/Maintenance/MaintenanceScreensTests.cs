/*
 * Drives the maintenance screens end to end through the desktop fixture's UI thread. Each test
 * seeds its data either as database rows (Commonhold) or through the maintenance services taken
 * from the container. It then opens screens with Open, which posts the showing action so a modal
 * window cannot block the test thread, and finds the window among the open forms. It fills and
 * clicks controls, and waits with Closed until the form is no longer visible. Results are checked
 * back through the same services, the job table or the server's output folder. Codes from
 * Screens.NewCode keep each test's rows apart from those of earlier runs in the same database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Controls.Maintenance;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Helpers;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities;
using VELTADEX.Maintenance.Entities.EntityModels;
using VELTADEX.Tests.Desktop.Commonhold;
using VELTADEX.Tests.Desktop.Documents;
using VELTADEX.Tests.Maintenance;
using VELTADEX.UTL;
using VELTADEX.ViewModels;
using VELTADEX.Views.Maintenance;
using Xunit;

namespace VELTADEX.Tests.Desktop.Maintenance
{
    /// <summary>
    /// The maintenance screens (JOBS D13) against the running maintenance server stand-in: the
    /// interventions board and its intervention form, validation and payment with the invoice
    /// report, the app users and the promotion of unlisted materials.
    /// </summary>
    [Collection("Desktop")]
    public class MaintenanceScreensTests : IClassFixture<MaintenanceServerFixture>
    {
        private readonly DesktopFixture _ui;
        private readonly MaintenanceServerFixture _server;
        /// <summary>
        /// The opener is registered as a singleton, so resolving it here, off the UI thread, needs
        /// no scope; the tests use it to show forms by type.
        /// </summary>
        private readonly IFormOpener _opener;

        public MaintenanceScreensTests(DesktopFixture ui, MaintenanceServerFixture server)
        {
            _ui = ui;
            _server = server;
            _opener = ui.Provider.Resolve<IFormOpener>();
        }

        /// <summary>
        /// Resolution runs on the UI thread because the scoped lifestyle is thread-scoped and only
        /// that thread has begun a scope; a scoped service resolved on the test thread would find
        /// no active scope.
        /// </summary>
        private T Resolve<T>() where T : class => _ui.Ui(() => _ui.Provider.Resolve<T>());

        /// <summary>
        /// Adds a commonhold under a fresh four-character code with state "1". A licence row is
        /// added only while that table is empty, so repeated runs keep a single one. The returned
        /// key's ToString is what the board's grid cells are matched against.
        /// </summary>
        private static CondominioKey Commonhold(string name)
        {
            var key = new CondominioKey { ID = Screens.NewCode(), Nome = name };
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = key.ID, Nome = key.Nome, Estado = "1" });
                if (!db.TLicenca.Any())
                    db.TLicenca.Add(new TLicenca { Nome = "Gestão Exemplo", Morada = string.Join(Environment.NewLine, "Rua Principal 1", "4400-000", "Vila Nova de Gaia"), Telefone = "220000000", Email = "geral@example.pt" });
            });
            return key;
        }

        private async Task<Technician> TechnicianAsync(string name)
        {
            var technician = new Technician { Name = name, Email = "tecnico@example.pt", Type = 0 };
            Assert.True((await Resolve<ITechnicianService>().CreateAsync(technician)).Success);
            return technician;
        }

        /// <summary>
        /// Calls the grid's protected OnCellDoubleClick by reflection, so CellDoubleClick handlers
        /// run as if the user had double-clicked that cell. It must run on the UI thread, which is
        /// why callers hand it to Open.
        /// </summary>
        private static void DoubleClick(DataGridView grid, int column, int row) =>
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });

        /// <summary>
        /// Creates an intervention from the board's button and checks that it reaches the pending
        /// grid and queues an e-mail job. It then reopens it by double-click, sets status 5, and
        /// checks the saved values and the finalized grid.
        /// </summary>
        [Fact]
        public async Task AnInterventionIsCreatedOnTheBoardAndThenFinished()
        {
            var key = Commonhold("Edifício Elevador");
            var technician = await TechnicianAsync("Técnico " + key.ID);
            // The board, as the main window hosts it.
            var board = _ui.Ui(() =>
            {
                // The control gets a shown host form so that it has a window and FindForm returns
                // that host, which is closed at the end.
                var host = new Form();
                var control = new ctlListInterventions { Dock = DockStyle.Fill };
                host.Controls.Add(control);
                host.Show();
                control.Init(_ui.Provider, _opener, new List<CondominioKey> { key });
                return control;
            });
            // The create button being enabled is taken as the sign that the board has finished
            // loading its commonholds.
            _ui.WaitFor(() => board.Controls.Find("btnCreateIntervention", true).Single().Enabled);

            // The click is posted rather than invoked, so the test thread goes on to wait for the
            // window even if the click shows it modally.
            var form = _ui.Open<frmIntervention>(() => ((Button)board.Controls.Find("btnCreateIntervention", true).Single()).PerformClick());
            // Priorities, technician and rate are set only once the priority list has items; the
            // form fills it after it is shown.
            _ui.WaitFor(() => form.Get<ComboBox>("cbPrioridade").Items.Count > 0);
            _ui.Ui(() =>
            {
                form.Get<ComboBox>("cbPrioridade").SelectedIndex = 2;
                // The technician is chosen by object from the combo's bound List<Technician>,
                // matched on Id, so two technicians with the same text cannot be confused.
                form.Get<ComboBox>("cbTecnico").SelectedItem = ((List<Technician>)form.Get<ComboBox>("cbTecnico").DataSource).Single(t => t.Id == technician.Id);
                form.Get<NumericUpDown>("nudPrecoHora").Value = 25m;
            });
            _ui.Set(form, "txtObservacoes", "Elevador parado no 3.º andar");
            // Click posts the press, and Closed then waits for the form to hide; on timeout,
            // Closed names what is still open, such as a validation message box.
            _ui.Click(form, "btnGravar");
            _ui.Closed(form);

            var pending = _ui.Ui(() => (DataGridView)board.Controls.Find("dgvPendentes", true).Single());
            // The commonhold column holds key.ToString(). Because the code is fresh, only this
            // test's row can match.
            _ui.WaitFor(() => pending.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["condominioTextBoxColumn"].Value == key.ToString()));
            // The request number read here identifies the intervention both in the grid and in the
            // service call further down.
            var id = _ui.Ui(() => (int)pending.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["condominioTextBoxColumn"].Value == key.ToString()).Cells["pedidoTextBoxColumn"].Value);
            // The technician got the work order by e-mail.
            using (var db = new UTLDbContext())
                Assert.Contains(db.JobSchedules.ToList(), j => j.Description.Contains("Novo pedido de manutenção (" + key + ")"));

            // Opened again from the board, and marked finished.
            var edit = _ui.Open<frmIntervention>(() => DoubleClick(pending, 0, pending.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells["pedidoTextBoxColumn"].Value == id).Index));
            // Waiting for the stored observations confirms that the edit form has loaded this
            // intervention before its status is changed.
            _ui.WaitFor(() => edit.Get<TextBox>("txtObservacoes").Text == "Elevador parado no 3.º andar");
            Assert.Equal(technician.Name, _ui.Ui(() => edit.Get<ComboBox>("cbTecnico").Text));
            _ui.Ui(() => edit.Get<ComboBox>("cbEstado").SelectedValue = 5);
            _ui.Click(edit, "btnGravar");
            _ui.Closed(edit);

            var saved = await Resolve<IInterventionService>().GetAsync(id);
            // The rate of 25 and the observations typed into the form must come back unchanged,
            // together with the new status 5.
            Assert.Equal((5, 25m, "Elevador parado no 3.º andar"), (saved.StatusId, saved.TechnicianRate.Value, saved.InitialObservations));
            var finished = _ui.Ui(() => (DataGridView)board.Controls.Find("dgvFinalized", true).Single());
            // The finalized grid has its own column names, hence the "1" suffix on the request
            // column.
            _ui.WaitFor(() => finished.Rows.Cast<DataGridViewRow>().Any(r => (int)r.Cells["pedidoTextBoxColumn1"].Value == id));
            _ui.Ui(() => board.FindForm().Close());
        }

        /// <summary>
        /// Seeds a finished intervention (status 5) and a material through the services, then pays
        /// it on the payment form with a one-hour duration and two units of the material. It checks
        /// the validation data and status 6, then generates the invoice report and waits for a
        /// fresh PDF.
        /// </summary>
        [Fact]
        public async Task AFinishedInterventionIsPaidAndGoesIntoTheInvoiceReport()
        {
            var key = Commonhold("Edifício Pagamento");
            var technician = await TechnicianAsync("Técnico " + key.ID);
            var intervention = new Intervention { Type = 0, CommonholdId = key.ID, PriorityId = 1, StatusId = 5, TechnicianId = technician.Id, TechnicianRate = 30m, InitialObservations = "Lâmpadas da escada" };
            Assert.True((await Resolve<IInterventionService>().CreateAsync(intervention)).Success);
            // The start is taken a second back, so the >= check on the report's write time still
            // accepts a file stamped within the same second.
            var start = DateTime.Now.AddSeconds(-1);
            var material = new Material { Name = "Casquilho " + key.ID, DefaultCost = 1m, DefaultPrice = 2m };
            Assert.True((await Resolve<IMaterialService>().CreateAsync(material)).Success);
            // The material's id is read back from the catalogue by its name, which the commonhold
            // code makes unique.
            var materialId = (await Resolve<IMaterialService>().ListAsync()).Single(m => m.Name == material.Name).Id;

            // As the board's "Pagar" button opens it for an internal intervention.
            var payment = _ui.Open<frmInterventionPayment>(() => _opener.ShowDialog<frmInterventionPayment>(null, f => f.Intervention = new InterventionListViewModel
            {
                Id = intervention.Id, Type = InterventionListViewModel.Types.Internal, Commonhold = key.ToString(), Technician = technician.Name
            }));
            // The initial observations appearing in the label show that the form has loaded the
            // intervention.
            _ui.WaitFor(() => payment.Get<Label>("lblInitialObservations").Text == "Lâmpadas da escada");
            _ui.Set(payment, "txtObsPag", "Pago por transferência");
            // A material adjustment entered in the grid, once it shows the intervention's, is saved with
            // the payment (Mono's grid can't add a bound row beside its new-row placeholder, so that is
            // turned off first).
            var adjustments = _ui.Ui(() => payment.Get<DataGridView>("dgvMaterials"));
            // Until the binding source holds a list, the adjustments have not loaded, and an Add
            // would not land among them.
            _ui.WaitFor(() => _ui.Ui(() => ((BindingSource)adjustments.DataSource).DataSource is System.Collections.IList));
            _ui.Ui(() =>
            {
                adjustments.AllowUserToAddRows = false;
                ((BindingSource)adjustments.DataSource).Add(new InterventionAdjustmentMaterialEntityModel { MaterialId = materialId, Quantity = 2 });
            });
            // "01:00" comes back as a TimeAdjustment of 60 below, so one hour is stored as 60
            // minutes.
            _ui.Set(payment, "txtDuration", "01:00");
            _ui.Click(payment, "btnOK");
            _ui.Closed(payment);

            var validated = await Resolve<IInterventionService>().GetValidateAsync(intervention.Id);
            Assert.Equal(("Pago por transferência", 60), (validated.PaymentObservations, validated.TimeAdjustment));
            Assert.Equal((materialId, 2m), validated.MaterialAdjustments.Select(m => (m.MaterialId, m.Quantity)).Single());
            // Paying moves the intervention from status 5 to status 6.
            Assert.Equal(6, (await Resolve<IInterventionService>().GetAsync(intervention.Id)).StatusId);

            var report = _ui.Open<frmInterventionReport>(() => _opener.Show<frmInterventionReport>(null, null));
            _ui.Click(report, "btnGerar");
            // Message boxes are closed while waiting for the generate button to be enabled again
            // and for a PDF in the server folder written after start; files from earlier runs fail
            // the time check.
            _ui.CloseBoxesUntil(() => report.Get<Button>("btnGerar").Enabled
                && Directory.GetFiles(_server.Folder, "*InterventionsInvoice*.pdf").Any(f => File.GetLastWriteTime(f) >= start));
            _ui.Ui(report.Close);
        }

        /// <summary>
        /// Adds an application user through the form and checks that an empty save is refused. It
        /// verifies that the user gets the technician role and a linked technician record. It then
        /// disables the user and checks that the row leaves the grid and the account is no longer
        /// enabled.
        /// </summary>
        [Fact]
        public async Task AnAppUserIsAddedAsATechnicianAndThenDisabled()
        {
            var name = "tecnico" + Screens.NewCode();
            var users = _ui.Open<frmApplicationUsers>(() => _opener.Show<frmApplicationUsers>(null, null));
            var user = _ui.Open<frmApplicationUser>(() => users.Get<Button>("btnNovo").PerformClick());
            // Saving with nothing filled in is refused.
            _ui.Click(user, "btnGravar");
            // If the empty save were accepted, no box with this caption would appear and the wait
            // would time out.
            _ui.Dismiss("Utilizador da aplicação");
            _ui.Set(user, "txtUtilizador", name);
            _ui.Set(user, "txtNome", "Joaquim " + name);
            _ui.Set(user, "txtEmail", name + "@example.pt");
            _ui.Click(user, "btnGravar");
            _ui.Closed(user);

            var grid = _ui.Ui(() => users.Get<DataGridView>("dgvUsers"));
            _ui.WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["Utilizador"].Value == name));
            // The same listing with true still finds the user after it is disabled, as the last
            // assertion relies on.
            var created = (await Resolve<IMaintenanceUserService>().ListAsync(true)).Single(u => u.UserName == name);
            Assert.Equal("Técnico", created.GetRoleDescription());
            Assert.Equal("Joaquim " + name, (await Resolve<ITechnicianService>().GetByUserIdAsync(created.Id)).Name);

            // Making one of the user's cells current is what selects the user the activate button
            // acts on.
            _ui.Ui(() => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Utilizador"].Value == name).Cells["Utilizador"]);
            _ui.Click(users, "btnAtivar");
            // The button asks for confirmation, and nothing changes until "Yes" is pressed.
            _ui.Answer("Utilizadores da aplicação", "Yes");
            _ui.WaitFor(() => !grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["Utilizador"].Value == name));
            Assert.False((await Resolve<IMaintenanceUserService>().ListAsync(true)).Single(u => u.UserName == name).Enabled);
            _ui.Ui(users.Close);
        }

        /// <summary>
        /// Offers two unlisted materials to the promotion form, one of them the upper-case name of
        /// a catalogued material. Only one row is shown, so the form treats names that differ only
        /// in case as the same. After promotion the catalogue holds exactly two names with the
        /// code: the listed one and the new cable, at its cost and price.
        /// </summary>
        [Fact]
        public async Task UnlistedMaterialsNotInTheCatalogueArePromotedToIt()
        {
            var code = Screens.NewCode();
            var listed = new Material { Name = "Lâmpada LED " + code, DefaultCost = 2m, DefaultPrice = 4m };
            Assert.True((await Resolve<IMaterialService>().CreateAsync(listed)).Success);

            // As the payment form offers what the technicians reported outside the catalogue.
            var form = _ui.Open<frmPromoteMaterials>(() => _opener.ShowDialog<frmPromoteMaterials>(null, f => f.Materials = new List<InterventionUnlistedMaterial>
            {
                new InterventionUnlistedMaterial { Description = "Cabo 3x2,5 " + code, Quantity = 10, Cost = 1.2m, Price = 2m },
                new InterventionUnlistedMaterial { Description = listed.Name.ToUpper(), Quantity = 2, Cost = 2m, Price = 4m },
            }));
            // The upper-case duplicate of the listed material must not appear among the rows to
            // promote.
            _ui.WaitFor(() => form.Get<DataGridView>("dgvMaterials").Rows.Count == 1);
            _ui.Click(form, "btnPromover");
            _ui.Closed(form);

            var catalogue = (await Resolve<IMaterialService>().ListAsync()).Where(m => m.Name.Contains(code)).ToList();
            // Two catalogue entries means the duplicate was not added a second time.
            Assert.Equal(2, catalogue.Count);
            Assert.Equal((1.2m, 2m), catalogue.Where(m => m.Name == "Cabo 3x2,5 " + code).Select(m => (m.DefaultCost, m.DefaultPrice)).Single());
        }
    }
}
