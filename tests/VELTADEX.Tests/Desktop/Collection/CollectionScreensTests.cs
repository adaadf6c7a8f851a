/*
 * Drives the collection windows of the desktop program through the shared UI fixture. Each test
 * builds its own commonhold under a fresh code, opens the windows, fills and presses their
 * controls on the UI thread, and checks the outcome in the database or in the windows' grids.
 * Private handlers that would need focus or a mouse are called through reflection. Windows that
 * block their caller are opened from delegates posted to the UI thread while the test waits for
 * them. Results are polled until they appear, because the screens may finish their work after the
 * call that starts it has returned.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controls;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Charges;
using VELTADEX.Entities.Settlements;
using VELTADEX.Reports.Generators;
using VELTADEX.Tests.Desktop.Commonhold;
using VELTADEX.Tests.Desktop.Documents;
using VELTADEX.Tests.Desktop.Financial;
using VELTADEX.UTL;
using VELTADEX.Views;
using VELTADEX.Views.Charges;
using VELTADEX.Views.Contencioso;
using VELTADEX.Views.Settlements;
using Xunit;

namespace VELTADEX.Tests.Desktop.Collection
{
    /// <summary>
    /// Payment notices, collection settings, agreements, debt-collection processes and
    /// extraordinary budgets, each screen opened as the main window or its caller opens it, on a
    /// commonhold with one unit, its owner (notified by e-mail and by letter) and a notice of this
    /// month written here.
    /// </summary>
    [Collection("Desktop")]
    public class CollectionScreensTests
    {
        /// <summary>
        /// Binding flags that reach the forms' private handlers and properties by reflection.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Injected by xUnit and shared by the tests of the "Desktop" collection, which run one
        /// after another. Every call into the windows goes through it.
        /// </summary>
        private readonly DesktopFixture _ui;

        public CollectionScreensTests(DesktopFixture ui)
        {
            _ui = ui;
        }

        private (CondominioKey Key, int Payer) Commonhold()
        {
            // A new code per call keeps tests that share one database from meeting each other's
            // rows. The name built from it also keys the e-mail count in MailsTo.
            var key = new CondominioKey { ID = Screens.NewCode() };
            key.Nome = "Edifício " + key.ID;
            int payer = 0;
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = key.ID, Nome = key.Nome, Morada = "Rua das Cobranças", NContribuinte = "500100200", Estado = "1" });
                var zone = db.TZona.Add(new TZona { CodCondominio = key.ID, Nome = "Bloco A" });
                var owner = db.TPagador.Add(new TPagador { Nome = "Maria " + key.ID, Morada = "Rua 1", MoradaFact = "", Email = $"maria{key.ID}@exemplo.pt", GCMaisEmail = true, GCMaisCarta = true });
                // The owner is saved first because the unit, the payer link and the notice all
                // need its generated key.
                db.SaveChanges();
                payer = owner.CodPagador;
                // With a permillage of 1000, the single unit carries the whole building's share.
                db.TFraccao.Add(new TFraccao { CodCondominio = key.ID, CodFraccao = "A", Nome = "Fração A", CodZona = zone.CodZona, CodProprietario = payer, Permilagem = 1000 });
                db.PagadoresCondominios.Add(new PagadoresCondominio { CodCondominio = key.ID, CodPagador = payer, CodFraccao = "A", TipoPagador = 1 });
                var first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                // The notice is issued on the first of this month, falls due ten days later and
                // has its full 50 still owed.
                db.TAviso.Add(new TAviso { CodCondominio = key.ID, CodPagador = payer, CodFraccao = "A", NAviso = 1, DtEmissao = first, DtVencimento = first.AddDays(10), Descricao = "Quota", Valor = 50, Debito = 50, CriadoEm = first });
            });
            return (key, payer);
        }

        private T ReportScreen<T>(Func<IServicesProvider, Func<CancellationTokenSource, ReportGenerator>, Func<CancellationTokenSource>, T> create) where T : Form => _ui.OnUi(() =>
        {
            // The window gets the provider, a factory that makes a report generator for a
            // cancellation source, and a factory for those sources, all resolved from the
            // fixture's provider. It is shown modeless on the UI thread.
            var form = create(_ui.Provider, _ui.Provider.Resolve<Func<CancellationTokenSource, ReportGenerator>>(), _ui.Provider.Resolve<Func<CancellationTokenSource>>());
            form.Show();
            return form;
        });

        /// <summary>
        /// Rows written through the screens' own context, which keeps the lists of charge statuses
        /// and agreement types it has loaded for the session.
        /// </summary>
        private T Scoped<T>(Func<IGCICoreContext, T> add) => _ui.Ui(() =>
        {
            // Runs on the UI thread. The row is returned after SaveChanges, so its generated key
            // is already set.
            var core = _ui.Provider.Resolve<IGCICoreContext>();
            var row = add(core);
            core.SaveChanges();
            return row;
        });

        private static int MailsTo(CondominioKey key)
        {
            // Counts queued jobs whose description names this commonhold. Since the name carries
            // the unique code, e-mails from other tests are not counted. Each e-mail queued for it
            // adds one.
            using (var db = new UTLDbContext())
                return db.JobSchedules.Count(j => j.Description.Contains("Avisos de pagamento " + key.Nome));
        }

        [Fact]
        public void NoticesAreFoundPrintedAndQueuedByEmailOneByOneAndInABatch()
        {
            var (key, _) = Commonhold();
            Screens.DocumentFolders();
            // The letterhead of the notices is the licence's address.
            Screens.Rows(db =>
            {
                if (!db.TLicenca.Any())
                    db.TLicenca.Add(new TLicenca { Nome = "Gestão Exemplo", Morada = string.Join(Environment.NewLine, "Rua Principal 1", "4400-000", "Vila Nova de Gaia") });
            });
            // Printed notices are written as PDF files in Output under the test's base folder.
            // Listing them first lets the wait below spot a new one.
            var output = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Output")).FullName;
            var before = Directory.GetFiles(output, "*.pdf");

            var notices = ReportScreen((p, r, t) => new frmAvisos(p, r, t));
            var commonholds = _ui.Ui(() => notices.Get<ComboBox>("cbCondominio"));
            _ui.WaitFor(() => commonholds.Enabled);
            // The box's Enter handler is called directly, as focusing it would be. The test then
            // waits until the list holds more than one item before picking this commonhold.
            _ui.OnUi(() => typeof(frmAvisos).GetMethod("cbCondominio_Enter", Private).Invoke(notices, new object[] { commonholds, EventArgs.Empty }));
            _ui.WaitFor(() => commonholds.Items.Count > 1);
            _ui.OnUi(() => commonholds.SelectedValue = key.ID);
            _ui.Press(notices, "btnPesquisar");
            // The search is expected to list only the notice written by Commonhold.
            _ui.WaitFor(() => notices.Get<ListView>("lstAvisos").Items.Count == 1);
            // Generating is expected both to write a new PDF and to queue one e-mail for the
            // owner.
            _ui.Press(notices, "btnGerar");
            _ui.WaitFor(() => Directory.GetFiles(output, "*.pdf").Except(before).Any());
            _ui.WaitFor(() => MailsTo(key) == 1);
            // The letters' file is opened and the report ends, so the form closes without asking.
            _ui.Later(notices, notices.Close);
            _ui.WaitFor(() => !notices.Visible);

            // The batch window sends for the commonholds selected in its list. Only this one is
            // chosen, with e-mail on and PDF off.
            var batch = ReportScreen((p, r, t) => new frmAvisosemSerie(p, r, t));
            var list = _ui.Ui(() => batch.Get<ListBox>("lstCondominios"));
            _ui.WaitFor(() => list.Items.Count > 0);
            _ui.OnUi(() =>
            {
                // The selection is cleared first, so only this commonhold is selected whatever the
                // list starts with.
                list.ClearSelected();
                list.SelectedItem = list.Items.Cast<CondominioKey>().Single(c => c.ID == key.ID);
                batch.Get<CheckBox>("checkBoxMail").Checked = true;
                batch.Get<CheckBox>("checkBoxPDF").Checked = false;
            });
            // The services' scope is the UI thread's here (the program's flows to the worker thread):
            // the generator is made on it before the worker uses it.
            _ui.Ui(() => typeof(VELTADEXReportForm).GetProperty("ReportGenerator", Private).GetValue(batch));
            _ui.Press(batch, "btnSend");
            // The count is cumulative: one from the single-notice run, then one per batch. Waiting
            // for btnSend to be enabled again lets the first batch finish before the second press.
            _ui.WaitFor(() => MailsTo(key) == 2 && batch.Get<Button>("btnSend").Enabled);
            // A second batch in the same window.
            _ui.Press(batch, "btnSend");
            _ui.WaitFor(() => MailsTo(key) == 3 && batch.Get<Button>("btnSend").Enabled);
            _ui.Ui(batch.Close);
        }

        [Fact]
        public void ACollectionTextChargeStatusesAndAPayersStateAreSaved()
        {
            var (key, payer) = Commonhold();
            var name = "Carta 30 dias " + key.ID;
            var model = 0;
            // A text of type "C" is written so that the rule editor's model box can pick it. Its
            // key is read only after SaveChanges sets it.
            Screens.Rows(db => { var t = db.TTextos.Add(new TTextos { NomeTexto = "Modelo " + key.ID, TipoTexto = "C" }); db.SaveChanges(); model = t.CodTexto; });
            var texts = _ui.Show<frmCobrancasConfig>();
            // btNovo enables once the window has loaded. btGravar becomes visible when the editor
            // enters edit mode.
            _ui.WaitFor(() => texts.Get<Button>("btNovo").Enabled);
            _ui.Press(texts, "btNovo");
            _ui.WaitFor(() => texts.Get<Button>("btGravar").Visible);
            _ui.Set(texts, "txNome", name);
            _ui.Set(texts, "txDias", "30");
            _ui.Ui(() => texts.Get<ComboBox>("cbModelo").SelectedValue = model);
            _ui.Press(texts, "btGravar");
            // The database is polled until the rule is stored with its 30 days.
            _ui.WaitFor(() => { using (var db = new VELTADEXEntitiesContext()) return db.CobrancasConfig.Any(c => c.Nome == name && c.DiasSemPagar == 30); });
            _ui.Ui(texts.Close);
            // Reopened, the saved rule shows its model.
            texts = _ui.Show<frmCobrancasConfig>();
            var rules = _ui.Ui(() => texts.Get<DataGridView>("dataGridView1"));
            _ui.WaitFor(() => rules.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["Nome"].Value == name));
            // Making a cell of the rule's row current selects the rule, which fills the editor,
            // the model box included.
            _ui.OnUi(() => rules.CurrentCell = rules.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Nome"].Value == name).Cells["Nome"]);
            Assert.Equal(model, _ui.Ui(() => texts.Get<ComboBox>("cbModelo").SelectedValue));
            // Editar after a cancelled edit edits the chosen rule; tied to the commonhold, it keeps it when edited again.
            _ui.OnUi(() => { texts.Get<Button>("btEditar").PerformClick(); texts.Get<Button>("btCancelar").PerformClick(); texts.Get<Button>("btEditar").PerformClick(); });
            _ui.OnUi(() => texts.Get<RadioButton>("rbCondominio").Checked = true);
            var subject = _ui.Ui(() => texts.Get<ComboBox>("cbSujeito"));
            // The subject box fills once the commonhold subject type is chosen. Its items are read
            // on the UI thread while waiting.
            _ui.WaitFor(() => _ui.Ui(() => subject.Items.Count) > 0);
            _ui.OnUi(() => subject.SelectedItem = subject.Items.Cast<CondominioKey>().Single(c => c.ID == key.ID));
            _ui.OnUi(() => texts.Get<Button>("btGravar").PerformClick());
            _ui.OnUi(() => texts.Get<Button>("btEditar").PerformClick());
            // Opened for editing again, the subject box is expected to come back on this
            // commonhold.
            _ui.WaitFor(() => _ui.Ui(() => subject.SelectedItem as CondominioKey)?.ID == key.ID);
            _ui.Set(texts, "txDias", "45");
            _ui.OnUi(() => texts.Get<Button>("btGravar").PerformClick());
            using (var db = new VELTADEXEntitiesContext())
                Assert.True(db.CobrancasConfig.Any(c => c.Nome == name && c.DiasSemPagar == 45 && c.SujeitoID == key.ID));
            _ui.Ui(texts.Close);

            // A status typed into the row "Novo" adds.
            var statuses = _ui.Show<frmChargeStatuses>();
            var grid = _ui.Ui(() => statuses.Get<DataGridView>("dgvStatuses"));
            _ui.WaitFor(() => grid.DataSource != null);
            _ui.OnUi(() =>
            {
                // "Novo" starts editing the new row's first cell, so the editing control takes the
                // description. EndEdit commits it before the current cell moves to DocumentText.
                // There, BeginEdit(true) opens the cell with its text selected for the second
                // value.
                statuses.Get<Button>("btnNovo").PerformClick();
                grid.EditingControl.Text = "Aviso " + key.ID;
                grid.EndEdit();
                grid.CurrentCell = grid.CurrentRow.Cells["DocumentText"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Em cobrança amigável";
                grid.EndEdit();
            });
            _ui.Press(statuses, "btnGravar");
            // Saving closes the window, and Closed waits for that.
            _ui.Closed(statuses);
            int status;
            using (var db = new VELTADEXEntitiesContext())
            {
                // The description and document text are stored as Descricao and TextoAtas. The new
                // id is kept to set the payer's state further down.
                var stored = db.CobrancaEstados.Single(c => c.Descricao == "Aviso " + key.ID);
                Assert.Equal("Em cobrança amigável", stored.TextoAtas);
                status = stored.IDCobrancaEstado;
            }
            // A status typed and the window closed without saving is gone on reopening, and not stored with the next save.
            statuses = _ui.Show<frmChargeStatuses>();
            grid = _ui.Ui(() => statuses.Get<DataGridView>("dgvStatuses"));
            _ui.WaitFor(() => grid.DataSource != null);
            _ui.OnUi(() =>
            {
                statuses.Get<Button>("btnNovo").PerformClick();
                grid.EditingControl.Text = "Cancelado " + key.ID;
                grid.EndEdit();
            });
            // Closed without pressing btnGravar, so the typed row is never saved.
            _ui.Ui(statuses.Close);
            statuses = _ui.Show<frmChargeStatuses>();
            grid = _ui.Ui(() => statuses.Get<DataGridView>("dgvStatuses"));
            _ui.WaitFor(() => grid.DataSource != null);
            // The reopened grid's binding list is read as ChargeStatus rows. The discarded
            // description must be absent there, and also from the database after the next save.
            Assert.DoesNotContain("Cancelado " + key.ID, _ui.Ui(() => ((System.ComponentModel.IBindingList)grid.DataSource).Cast<ChargeStatus>().Select(c => c.Description).ToList()));
            _ui.Press(statuses, "btnGravar");
            _ui.Closed(statuses);
            using (var db = new VELTADEXEntitiesContext())
                Assert.False(db.CobrancaEstados.Any(c => c.Descricao == "Cancelado " + key.ID));

            var states = _ui.Show<frmCobrancaEstadosPagadores>();
            var commonholds = _ui.Ui(() => states.Get<ComboBox>("cbCondominio"));
            _ui.WaitFor(() => commonholds.Items.Count > 0);
            _ui.OnUi(() => commonholds.SelectedItem = commonholds.Items.Cast<CondominioKey>().Single(c => c.ID == key.ID));
            _ui.Press(states, "btnCarregar");
            var payers = _ui.Ui(() => states.Get<DataGridView>("dgvEstados"));
            // The list for this commonhold is expected to hold one row, its only payer.
            _ui.WaitFor(() => payers.Rows.Count == 1);
            // The state cell takes the status id. Saving is expected to store a row tying payer,
            // commonhold and that status.
            _ui.OnUi(() => payers.Rows[0].Cells["colEstado"].Value = status);
            _ui.Press(states, "btnGravar");
            _ui.WaitFor(() => { using (var db = new VELTADEXEntitiesContext()) return db.CobrancaPagadoresEstados.Any(c => c.CodCondominio == key.ID && c.CodPagador == payer && c.IDCobrancaEstado == status); });
        }

        [Fact]
        public void AnAgreementIsCreatedSeenInItsHistoryEditedAndDeleted()
        {
            var (key, payer) = Commonhold();
            // Both rows go through the screens' own context so the agreement windows list them.
            Scoped(core =>
            {
                core.ChargeTypes.Add(new ChargeStatus { Description = "Acordo " + key.ID });
                return core.SettlementTypes.Add(new SettlementType { Description = "Acordo " + key.ID });
            });
            var agreements = _ui.Show<frmSettlements>();
            var commonholds = _ui.Ui(() => agreements.Get<ComboBox>("cbCondominio"));
            _ui.WaitFor(() => commonholds.Items.Count > 1);
            _ui.OnUi(() => commonholds.SelectedValue = key.ID);
            _ui.Press(agreements, "btnLoad");
            // The test waits for the load to enable btnCriar before using it.
            _ui.WaitFor(() => agreements.Get<Button>("btnCriar").Enabled);

            // What closing the window raises would reach the user as the unhandled-error dialog
            // (a delegate posted by the tests would drop it).
            Exception raised = null;
            // The click runs from a posted delegate because the edit window it opens blocks until
            // closed. Any exception is kept in raised instead of escaping.
            _ui.Later(agreements, () => { try { agreements.Get<Button>("btnCriar").PerformClick(); } catch (Exception ex) { raised = ex; } });
            var edit = _ui.Window<frmEditSettlement>();
            // Both boxes must have loaded, and the payer box must offer only this commonhold's
            // owner.
            _ui.WaitFor(() => edit.Get<ComboBox>("cbAcordos").Items.Count > 0 && edit.Get<ComboBox>("cbPagadores").Items.Count == 1);
            _ui.OnUi(() =>
            {
                edit.Get<ComboBox>("cbAcordos").SelectedItem = edit.Get<ComboBox>("cbAcordos").Items.Cast<SettlementType>().Single(t => t.Description == "Acordo " + key.ID);
                // Three monthly instalments of 50 make the total of 150. btnDetalhes builds the
                // instalment lines from these values before OK saves them.
                edit.Get<NumericUpDown>("txtPrestacoes").Value = 3;
                edit.Get<NumericUpDown>("txtValorMensal").Value = 50;
                edit.Get<NumericUpDown>("txtValorTotal").Value = 150;
                edit.Get<Button>("btnDetalhes").PerformClick();
            });
            _ui.Press(edit, "btOK");
            // The wait also ends on an exception, so a failure shows at Assert.Null instead of as
            // a timeout.
            _ui.WaitFor(() => edit.IsDisposed || raised != null);
            Assert.Null(raised);
            var grid = _ui.Ui(() => agreements.Get<DataGridView>("dgvSettlements"));
            _ui.WaitFor(() => grid.Rows.Count == 1);

            // The history has one line per instalment: what was due that month against what came in.
            _ui.Later(agreements, () => typeof(frmSettlements).GetMethod("dgvSettlements_CellContentClick", Private)
                .Invoke(agreements, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["analisarButtonColumn"].Index, 0) }));
            var history = _ui.Window<frmSettlementHistory>();
            var lines = _ui.Ui(() => history.Get<DataGridView>("dgvHistory"));
            _ui.WaitFor(() => lines.Rows.Count == 3);
            // No receipt was written for this payer, so the first month compares 0 received
            // against 50 due: 0 − 50 = −50.
            Assert.Equal(-50m, _ui.Ui(() => (decimal)lines.Rows[0].Cells["Difference"].Value));
            _ui.Ui(history.Close);

            // Double-clicking row 0 opens the stored agreement. The window counts as ready once
            // its status box shows.
            _ui.Later(agreements, () => typeof(frmSettlements).GetMethod("dgvSettlements_CellDoubleClick", Private)
                .Invoke(agreements, new object[] { grid, new DataGridViewCellEventArgs(0, 0) }));
            edit = _ui.Window<frmEditSettlement>();
            _ui.WaitFor(() => edit.Get<ComboBox>("cbEstados").Visible);
            _ui.Set(edit, "txtNotas", "Paga ao dia 8");
            // The instalments are redone from a later start.
            _ui.OnUi(() =>
            {
                // From a start in month 2, the three instalments fall in months 2, 3 and 4, the
                // months asserted below.
                edit.Get<DateTimePicker>("dtInicio").Value = new DateTime(2027, 2, 15);
                edit.Get<Button>("btnDetalhes").PerformClick();
            });
            _ui.Press(edit, "btOK");
            _ui.Closed(edit);
            using (var core = new VELTADEXCoreContext())
            {
                var stored = core.Settlements.Single(s => s.CommonholdId == key.ID && s.HolderId == payer);
                Assert.Equal("Paga ao dia 8", stored.Notes);
                Assert.Equal(new[] { 2, 3, 4 }, core.SettlementDetails.Where(d => d.SettlementId == stored.Id).OrderBy(d => d.Order).ToList().Select(d => d.PaymentDate.Month));
            }

            // Another payer's agreement, listed first, is deleted from the grid's menu: the list keeps the other one, and its instalments go with it.
            int other;
            // The second payer gets only a holder row, with no unit, which is enough to own an
            // agreement.
            Screens.Rows(db => db.TPagador.Add(new TPagador { Nome = "Ana " + key.ID, Morada = "Rua 2", MoradaFact = "" }));
            using (var core = new VELTADEXCoreContext())
            {
                // The agreement and its single instalment of 100 are written through a new core
                // context. Its Id, set by SaveChanges, is used to check that both are gone after
                // the delete.
                var ana = core.Settlements.Add(new Settlement { CommonholdId = key.ID, HolderId = core.Holders.Single(h => h.Name == "Ana " + key.ID).Id, SettlementTypeId = core.SettlementTypes.Single(t => t.Description == "Acordo " + key.ID).Id, Status = Settlement.SettlementStatus.Active, Sum = 100m });
                core.SettlementDetails.Add(new SettlementDetail { Settlement = ana, Order = 1, Ammount = 100m, PaymentDate = DateTime.Today });
                core.SaveChanges();
                other = ana.Id;
            }
            // Reloading lists both agreements.
            _ui.Press(agreements, "btnLoad");
            _ui.WaitFor(() => grid.Rows.Count == 2);
            // The menu delete acts on the first row, the other payer's agreement. Its confirmation
            // is answered Yes and its closing message OK.
            _ui.Later(agreements, () => grid.ContextMenuStrip.Items["tsApagarAcordo"].PerformClick());
            _ui.Answer("Remover acordo", "Yes");
            _ui.Answer("Remover acordo", "OK");
            _ui.WaitFor(() => grid.Rows.Count == 1);
            // The remaining row must be bound to the first payer's agreement.
            Assert.Equal(payer, _ui.Ui(() => ((Settlement)grid.Rows[0].DataBoundItem).HolderId));
            using (var core = new VELTADEXCoreContext())
                Assert.False(core.Settlements.Any(s => s.Id == other) || core.SettlementDetails.Any(d => d.SettlementId == other));

            // A second delete removes the last agreement, leaving none for this commonhold.
            _ui.Later(agreements, () => grid.ContextMenuStrip.Items["tsApagarAcordo"].PerformClick());
            _ui.Answer("Remover acordo", "Yes");
            _ui.Answer("Remover acordo", "OK");
            _ui.WaitFor(() => grid.Rows.Count == 0);
            using (var core = new VELTADEXCoreContext())
                Assert.False(core.Settlements.Any(s => s.CommonholdId == key.ID));
            _ui.Ui(agreements.Close);
        }

        [Fact]
        public void ADebtCollectionProcessIsOpenedAndAStepItsStagesDoNotAllowIsRefused()
        {
            var (key, payer) = Commonhold();
            // A second commonhold is created so that its process for its own owner must stay out
            // of the first commonhold's list. The first owner's state there must also stay
            // unchanged.
            var (other, debtor) = Commonhold();
            Screens.Rows(db =>
            {
                db.Processos.Add(new Processo { CodCondominio = other.ID, CodPagador = debtor, DataInicio = DateTime.Today, Estado = "E" });
                db.CobrancaPagadoresEstados.Add(new CobrancaPagadorEstado { CodCondominio = other.ID, CodPagador = payer, IDCobrancaEstado = 2 });
                // Stage rows are added only when Find misses their key, since the shared database
                // may already hold them.
                foreach (var (id, name) in new[] { ("E", "Elegível"), ("P", "Entrada"), ("S", "Saneada"), ("A", "Apagado") })
                    if (db.ContenciosoEstados.Find(id) == null)
                        db.ContenciosoEstados.Add(new ContenciosoEstado { IDContenciosoEstado = id, Descricao = name });
            });
            var processes = _ui.Show<frmProcessosContencioso>();
            var commonholds = _ui.Ui(() => processes.Get<ComboBox>("cbCondominio"));
            _ui.WaitFor(() => commonholds.Items.Count > 0);
            _ui.OnUi(() => commonholds.SelectedItem = commonholds.Items.Cast<CondominioKey>().Single(c => c.ID == key.ID));

            // OpenWith presses btnNovo and returns the process window. The commonhold's owner is
            // its only payer.
            var process = _ui.OpenWith<frmProcessoContencioso>(processes, "btnNovo");
            _ui.WaitFor(() => process.Get<ComboBox>("cbPagadores").Items.Count == 1);
            // Opening closes the window, and the new process is then awaited in the list.
            _ui.Press(process, "btnAbrir");
            _ui.Closed(process);
            var grid = _ui.Ui(() => processes.Get<DataGridView>("dgvProcessos"));
            // The lambda finds the payer's row by its bound key each time it is called, so it
            // follows the grid's current order.
            Func<int> row = () => grid.Rows.Cast<DataGridViewRow>().Single(r => ((ContenciosoProcessoKey)r.DataBoundItem).Pagador.ID == payer).Index;
            _ui.WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Any(r => ((ContenciosoProcessoKey)r.DataBoundItem).Pagador.ID == payer));
            // Only the chosen commonhold's processes are listed.
            Assert.True(_ui.Ui(() => grid.Rows.Cast<DataGridViewRow>().All(r => ((ContenciosoProcessoKey)r.DataBoundItem).Condominio.ID == key.ID)));

            // The double-click handler is called with that row's index to open the payer's
            // process.
            _ui.Later(processes, () => typeof(frmProcessosContencioso).GetMethod("dgvProcessos_CellDoubleClick", Private)
                .Invoke(processes, new object[] { grid, new DataGridViewCellEventArgs(0, row()) }));
            process = _ui.Window<frmProcessoContencioso>();
            var stages = _ui.Ui(() => process.Get<ComboBox>("cbEstados"));
            _ui.WaitFor(() => stages.Items.Count > 0);
            // An eligible process cannot go straight to "Saneada".
            _ui.OnUi(() => stages.SelectedItem = stages.Items.Cast<ContenciosoEstadoKey>().Single(s => s.ID == "S"));
            _ui.Press(process, "btnAlterarEstado");
            // The refusal shows a message titled "Estado inválido". It is dismissed, and the
            // window stays open for another choice.
            _ui.Dismiss("Estado inválido");
            // "Entrada" is accepted, and the window closes.
            _ui.OnUi(() => stages.SelectedItem = stages.Items.Cast<ContenciosoEstadoKey>().Single(s => s.ID == "P"));
            _ui.Press(process, "btnAlterarEstado");
            _ui.Closed(process);
            using (var db = new VELTADEXEntitiesContext())
            {
                Assert.Equal("P", db.Processos.Single(p => p.CodCondominio == key.ID && p.CodPagador == payer).Estado);
                // The payer's collection status moves on in this commonhold only.
                Assert.Equal(3, db.CobrancaPagadoresEstados.Single(c => c.CodCondominio == key.ID && c.CodPagador == payer).IDCobrancaEstado);
                // The other commonhold keeps the state 2 seeded at setup. No state row was seeded
                // for this commonhold, so the row found there with 3 was written by the step.
                Assert.Equal(2, db.CobrancaPagadoresEstados.Single(c => c.CodCondominio == other.ID && c.CodPagador == payer).IDCobrancaEstado);
            }
            _ui.Ui(processes.Close);
        }

        [Fact]
        public void AnExtraordinaryBudgetIsSplitByPermillageSavedAndShown()
        {
            var (key, _) = Commonhold();
            var budgets = _ui.Show<frmVerbasExtraordinarias>();
            // The commonhold picker sits inside a container, so the search looks one level down.
            // Choose is polled until it can pick this code.
            var commonholds = _ui.Ui(() => budgets.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<ctlCommonholdAutoComplete>()).Single());
            _ui.WaitFor(() => commonholds.Choose(key.ID));
            // The buttons are found by their text, also one level down.
            var create = _ui.Ui(() => budgets.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == "Novo"));
            _ui.WaitFor(() => create.Enabled);
            _ui.Later(budgets, create.PerformClick);
            var form = _ui.Window<frmVerbasExtraordinariasCriar>();
            var split = _ui.Ui(() => form.Get<DataGridView>("dataGridView1"));
            // The split grid starts with one row, for the commonhold's single unit.
            _ui.WaitFor(() => split.Rows.Count == 1);
            _ui.Set(form, "txtDescription", "Pintura da fachada");
            _ui.Set(form, "txtValor", "1200");
            _ui.Set(form, "txtPrestações", "12");
            // The amount's Leave handler is called directly, since no focus moves, and it
            // recalculates the split. Traced: 1200 at a permillage of 1000 is 1200, and over 12
            // instalments that gives 100 a month.
            _ui.OnUi(() => typeof(frmVerbasExtraordinariasCriar).GetMethod("txtValor_Leave", Private).Invoke(form, new object[] { null, EventArgs.Empty }));
            Assert.Equal(100m, _ui.Ui(() => (decimal)split.Rows[0].Cells["Prestacao"].Value));
            // Calculated and not saved: closing asks to discard, and Cancel keeps the window.
            _ui.Later(form, form.Close);
            // The discard question has an empty title. Cancel leaves the window open.
            _ui.Answer("", "Cancel");
            Assert.True(_ui.Ui(() => form.Visible));
            _ui.Press(form, "btnSave");
            // Saving shows a message with an empty title, which is dismissed. One budget is then
            // expected in the database.
            _ui.Dismiss("");
            using (var core = new VELTADEXCoreContext())
                Assert.Single(core.ExtraordinaryBudgets.Where(b => b.CommonholdId == key.ID));
            // Saved: it closes with no question.
            _ui.Later(form, form.Close);
            _ui.Closed(form);

            // Listed once the create window closes; its "Ver" opens the saved budget.
            var grid = _ui.Ui(() => budgets.Controls.OfType<DataGridView>().Single());
            _ui.WaitFor(() => grid.Rows.Count == 1);
            var see = _ui.Ui(() => budgets.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == "Ver"));
            Assert.True(_ui.Ui(() => see.Visible));
            _ui.Later(budgets, see.PerformClick);
            var shown = _ui.Window<frmVerbasExtraordinariasVer>();
            var rows = _ui.Ui(() => shown.Get<DataGridView>("dataGridView1"));
            // Saved as one line a month per unit: twelve of 100.
            _ui.WaitFor(() => rows.Rows.Count == 12);
            // Every line holds the 100 traced above.
            Assert.All(_ui.Ui(() => rows.Rows.Cast<DataGridViewRow>().Select(r => (decimal)r.Cells["Valor"].Value).ToList()), v => Assert.Equal(100m, v));
            _ui.Ui(shown.Close);
            _ui.Ui(budgets.Close);
        }
    }
}
