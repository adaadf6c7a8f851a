/*
 * Tests the desktop program's start through the container built by ProgramComposition: the
 * container verifies, the log-in refuses one password and opens the main window on another, and
 * each menu entry opens its screen. The composition is made once for the class and bound to the
 * fixture's UI thread by On, which begins its scope there. Resolve and the forms built with its
 * Provider therefore run on that thread. The menu test seeds two buildings, a supplier and a
 * litigation, then clicks each item in turn. It answers the chooser dialogs that some screens
 * raise and closes every form except the main one before the next item.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Controllers.Litigations;
using VELTADEX.Controls.Maintenance;
using VELTADEX.Controls.Settlements;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Litigations;
using VELTADEX.Entities.Settlements;
using VELTADEX.Tests.Desktop;
using VELTADEX.Tests.Desktop.Documents;
using VELTADEX.Tests.Desktop.Commonhold;
using VELTADEX.Views;
using VELTADEX.Views.Charges;
using VELTADEX.Views.Contencioso;
using VELTADEX.Views.Documentos;
using VELTADEX.Views.FinancialMovements;
using VELTADEX.Views.Helper;
using VELTADEX.Views.Litigations;
using VELTADEX.Views.Maintenance;
using VELTADEX.Views.PortalCondomino;
using VELTADEX.Views.Search;
using VELTADEX.Views.Settlements;
using Xunit;

namespace VELTADEX.Tests.DesktopStart
{
    /// <summary>
    /// The desktop's start: its container, the log-in, and the main window's menu.
    /// </summary>
    [Collection("Desktop")]
    public class DesktopStartTests : IClassFixture<ProgramComposition>
    {
        private readonly DesktopFixture _ui;
        private readonly ProgramComposition _program;

        public DesktopStartTests(DesktopFixture ui, ProgramComposition program)
        {
            _ui = ui;
            // On binds the shared composition only on its first call, so every test of the class
            // reuses the same container and scope.
            _program = program.On(ui);
        }

        /// <summary>
        /// Verify runs on the UI thread because the scoped services need the thread scope that On
        /// began there.
        /// </summary>
        [Fact]
        public void TheProgramsCompositionVerifies() => _ui.Ui(() => _program.Container.Verify());

        [Fact]
        public void LoginRefusesAWrongPasswordAndOpensTheMainWindowOnTheRightOne()
        {
            // The log-in form gets the program's provider, as the main window does later.
            var login = _ui.Ui(() => { var form = new Login(_program.Provider); form.Show(); return form; });
            _ui.Set(login, "txtUtilizador", "admin");
            _ui.Set(login, "txtPassword", "errada");
            _ui.Click(login, "btnEntrar");
            // The refusal is dismissed through the fixture before the check that the log-in form
            // stays visible and no main window opened.
            _ui.Dismiss("Login");
            Assert.True(_ui.Ui(() => login.Visible && !Application.OpenForms.OfType<frmMain>().Any()));

            _ui.Set(login, "txtPassword", "admin");
            _ui.Click(login, "btnEntrar");
            // Window waits for the main window to open after the right password.
            var main = _ui.Window<frmMain>();
            _ui.Ui(main.Close);
            // The test waits until closing the main window also disposes the log-in form.
            _ui.WaitFor(() => login.IsDisposed);
        }

        [Fact]
        public async Task TheMainWindowOpensEachScreenOfItsMenu()
        {
            // Two buildings let the status letter screen be opened once for each, which checks
            // that a second letter opens beside the first.
            var code = Screens.NewCode();
            var other = Screens.NewCode();
            // A supplier: the expenses screen asks for one.
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = code, Nome = "Edifício " + code, Morada = "Rua do Teste", Estado = "1" });
                db.TCondominio.Add(new TCondominio { CodCondominio = other, Nome = "Edifício " + other, Morada = "Rua do Teste", Estado = "1" });
                db.Fornecedores.Add(new FornecedorDAL { Nome = "Fornecedor " + code });
            });
            // The litigation is stored through the container's service for the first building, so
            // the litigations detail screen has one to choose.
            var litigation = await _program.Resolve<LitigationService>().InsertLitigationAsync(new Litigation(code, new Litigator(0, "Advogado", "Rua", "210000000", "adv@example.com"),
                "Ação " + code, 100m, DateTime.Today, null, DateTime.Now, 1, new LitigationDocument[0], new LitigationNote[0]));

            var main = _ui.Ui(() => { var form = new frmMain(_program.Provider); form.Show(); return form; });
            // The menu strip's search box gets a text before any item is clicked, including
            // Pesquisar, which opens the global search window.
            _ui.Ui(() => main.MainMenuStrip.Items["txtPesquisa"].Text = "Teste");
            // Items with sub-menus are replaced by their entries and the others kept, all keyed by
            // their text; ToDictionary throws if two entries share a text.
            var items = _ui.Ui(() => main.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(m => m.HasDropDownItems ? m.DropDownItems.OfType<ToolStripMenuItem>() : new[] { m }).ToDictionary(i => i.Text));
            try
            {
                foreach (var (item, screen) in new[]
                {
                    ("Ficha do condomínio", typeof(frmCondominio)), ("Despesas", typeof(frmCommonholdExpenses)), ("Receitas", typeof(frmCommonholdRevenues)),
                    ("Conferir movimentos", typeof(frmCheckfFinancialMovements)), ("Relatório de intervenções", typeof(frmInterventionReport)),
                    ("Verbas extraordinárias", typeof(frmVerbasExtraordinarias)), ("Documentos externos", typeof(frmDocumentosExternos)),
                    ("Avisos", typeof(frmAvisos)), ("Avisos em série", typeof(frmAvisosemSerie)), ("Textos de cobrança", typeof(frmCobrancasConfig)),
                    ("Acordos", typeof(frmSettlements)), ("Tipos de acordo", typeof(frmSettlementTypes)), ("Estados de cobrança", typeof(frmChargeStatuses)),
                    ("Estados de cobrança dos pagadores", typeof(frmCobrancaEstadosPagadores)), ("Processos de contencioso", typeof(frmProcessosContencioso)),
                    ("Processos judiciais", typeof(frmLitigationsDetail)), ("Carta de estado", typeof(frmLitigationStatusLetter)), ("Circulares", typeof(frmCirculares)),
                    ("Utilizadores da aplicação", typeof(frmApplicationUsers)), ("Pedidos de acesso", typeof(frmRegistosListar)), ("Pesquisar", typeof(frmSearchGlobalWindow))
                })
                {
                    // The click is posted rather than run inline, so a dialog it opens does not
                    // block the test that must answer it.
                    _ui.Post(items[item].PerformClick);
                    // These two screens first ask for a building in a combo dialog, and the detail
                    // screen then also asks for the litigation.
                    if (screen == typeof(frmLitigationsDetail) || screen == typeof(frmLitigationStatusLetter))
                        Choose<CondominioKey>(x => x.ID == code);
                    if (screen == typeof(frmLitigationsDetail))
                        Choose<Litigation>(x => x.Id == litigation.Id);
                    // Polls until a form of exactly the screen's type is open.
                    _ui.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType() == screen));
                    if (screen == typeof(frmLitigationStatusLetter))
                    {
                        // Another building chosen while a letter is open gets its own letter; each names its building.
                        _ui.Post(items[item].PerformClick);
                        // The second click asks for a building again, and this time the other one
                        // is chosen.
                        Choose<CondominioKey>(x => x.ID == other);
                        // The building labels of all open letters are compared regardless of
                        // order, which passes only when exactly two letters are open, one for each
                        // building.
                        _ui.WaitFor(() => Application.OpenForms.OfType<frmLitigationStatusLetter>().Select(f => f.Get<Label>("lblCondominio").Text).OrderBy(t => t)
                            .SequenceEqual(new[] { "Edifício " + code, "Edifício " + other }.OrderBy(t => t)));
                    }
                    // The statuses share the agreements' context: a dialog, so no other window saves it while they are typed.
                    if (screen == typeof(frmChargeStatuses))
                        Assert.True(_ui.Ui(() => Application.OpenForms.OfType<frmChargeStatuses>().Single().Modal));
                    if (screen == typeof(frmSettlementTypes))
                    {
                        // A type typed and the window closed without saving is gone on reopening, and not stored with the next save.
                        _ui.Ui(SettlementTypes("Cancelado " + code).FindForm().Close);
                        _ui.Post(items[item].PerformClick);
                        // The reopened window gets a new type, and the cancelled one must not be
                        // among its rows.
                        var types = SettlementTypes("Acordo " + code);
                        Assert.DoesNotContain("Cancelado " + code, Descriptions(types));
                        _ui.Post(types.Parent.Controls.OfType<Button>().Single(b => b.Text == "Gravar").PerformClick);
                        // A fresh context reads the database itself, polling until the posted save
                        // has run.
                        _ui.WaitFor(() => { using (var core = new VELTADEXCoreContext()) return core.SettlementTypes.Any(t => t.Description == "Acordo " + code); });
                        // A repeated description is refused with its message, and neither stored nor kept for the next save.
                        _ui.Post(items[item].PerformClick);
                        // Entering the saved description again and saving must raise the refusal.
                        _ui.Post(SettlementTypes("Acordo " + code).Parent.Controls.OfType<Button>().Single(b => b.Text == "Gravar").PerformClick);
                        Refused("Já existe um tipo de acordo com a mesma descrição!");
                        using (var core = new VELTADEXCoreContext())
                            Assert.Equal(new[] { "Acordo " + code }, core.SettlementTypes.Where(t => t.Description.EndsWith(code)).Select(t => t.Description).ToArray());
                        _ui.Post(items[item].PerformClick);
                        // Reopened with no row added, the grid must list the description once.
                        types = SettlementTypes();
                        Assert.Single(Descriptions(types), "Acordo " + code);
                        // A type an agreement uses is not deleted.
                        using (var core = new VELTADEXCoreContext())
                        {
                            // An agreement referring to the type is stored directly, so deleting
                            // that type must be refused.
                            core.Settlements.Add(new Settlement { CommonholdId = code, SettlementTypeId = core.SettlementTypes.Single(t => t.Description == "Acordo " + code).Id, Status = Settlement.SettlementStatus.Active });
                            core.SaveChanges();
                        }
                        // The row is removed through the grid's binding list, as a deletion in the
                        // grid would remove it.
                        _ui.Ui(() => ((IBindingList)types.DataSource).Remove(((IBindingList)types.DataSource).Cast<SettlementType>().Single(t => t.Description == "Acordo " + code)));
                        _ui.Post(types.Parent.Controls.OfType<Button>().Single(b => b.Text == "Gravar").PerformClick);
                        Refused("Não é possível apagar o tipo de acordo porque ainda tem acordos associados!");
                        using (var core = new VELTADEXCoreContext())
                            Assert.True(core.SettlementTypes.Any(t => t.Description == "Acordo " + code));
                    }
                    // Every form other than the main window is closed, so the open-forms checks
                    // for the next item see only its screen.
                    _ui.Ui(() => Application.OpenForms.Cast<Form>().Where(f => f != main).ToList().ForEach(f => f.Close()));
                }

                // Intervenções shows a control inside the main window instead of a form, so the
                // check looks among the main window's controls.
                _ui.Post(items["Intervenções"].PerformClick);
                _ui.WaitFor(() => main.Controls.OfType<ctlListInterventions>().Single().Visible);
            }
            finally
            {
                // Screens that load in the background may still report (the maintenance server is not up here).
                _ui.CloseBoxesUntil(() => { main.Close(); return main.IsDisposed; });
            }
        }

        /// <summary>
        /// The grid of the types window once it shows the types, with the type given entered in it.
        /// </summary>
        private DataGridView SettlementTypes(string description = null)
        {
            // Waits for the types window to be visible, then for its grid to be bound, before the
            // grid is read or edited.
            _ui.WaitFor(() => Application.OpenForms.OfType<frmSettlementTypes>().Any(f => f.Visible));
            var grid = _ui.Ui(() => Application.OpenForms.OfType<frmSettlementTypes>().Single().Get<ctlSettlementTypes>("ctlTipos").Controls.OfType<DataGridView>().Single());
            _ui.WaitFor(() => grid.DataSource != null);
            if (description == null)
                return grid;
            // Typed into the row "Novo" adds.
            _ui.Ui(() =>
            {
                // Novo must leave the grid editing a new row, so the editing control takes the
                // description and EndEdit commits it to the bound list.
                grid.Parent.Controls.OfType<Button>().Single(b => b.Text == "Novo").PerformClick();
                grid.EditingControl.Text = description;
                grid.EndEdit();
            });
            return grid;
        }

        /// <summary>
        /// The types window's refusal, with its message, closed.
        /// </summary>
        private void Refused(string message)
        {
            Form box = null;
            // The wait keeps the most recent visible form with the save-error title in box, so the
            // box can be read after the wait.
            _ui.WaitFor(() => (box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Text == "Erro ao gravar tipos de acordo")) != null);
            // The message is read by reflection from the box's nonpublic field msgbox_text.
            Assert.Equal(message, _ui.Ui(() => box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)));
            _ui.Ui(box.Close);
        }

        /// <summary>
        /// Reads the descriptions of the grid's bound types on the UI thread.
        /// </summary>
        private string[] Descriptions(DataGridView types) => _ui.Ui(() => ((IBindingList)types.DataSource).Cast<SettlementType>().Select(t => t.Description).ToArray());

        /// <summary>
        /// Answers the main window's question with the item chosen.
        /// </summary>
        private void Choose<T>(Func<T, bool> which)
        {
            // Finds the most recent visible combo dialog whose items include values of T, which
            // tells a building chooser from a litigation chooser.
            Func<MessageBoxCombo> box = () => Application.OpenForms.OfType<MessageBoxCombo>().LastOrDefault(f => f.Visible && f.Controls.OfType<ComboBox>().Single().Items.OfType<T>().Any());
            _ui.WaitFor(() => box() != null);
            _ui.Ui(() =>
            {
                var combo = box().Controls.OfType<ComboBox>().Single();
                // Single fails the test if no item or more than one item matches.
                combo.SelectedItem = combo.Items.OfType<T>().Single(which);
                // Setting DialogResult on a form shown modally closes it and returns OK to the
                // code that showed it.
                box().DialogResult = DialogResult.OK;
            });
        }
    }
}
