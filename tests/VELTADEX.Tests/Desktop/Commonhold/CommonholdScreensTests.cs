/*
 * Drives the desktop WinForms screens reached from the commonhold record and from unit details,
 * against a database shared by every test in the "Desktop" collection through DesktopFixture. Each
 * test writes its own rows under a fresh code from Screens.NewCode, opens its form the way its
 * caller does (through IFormOpener, the form's constructor and ShowDialog, or a host form built
 * here), and works the named controls through the fixture's helpers on the UI thread. Most forms
 * are first saved with a required value missing, the "Dados em falta" message is dismissed, and
 * the form is then filled and saved. Results are read back through services, controllers or a new
 * database context rather than from the closed form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Controllers;
using VELTADEX.Controllers.Entidades;
using VELTADEX.Controllers.Interfaces;
using VELTADEX.Controllers.Services;
using VELTADEX.Controls;
using VELTADEX.DAL;
using VELTADEX.Documents;
using VELTADEX.DTO;
using VELTADEX.Entities.Insurance;
using VELTADEX.Helpers;
using VELTADEX.Interfaces;
using VELTADEX.Reports.Generators;
using VELTADEX.Services.Equipamentos;
using VELTADEX.Tasks;
using VELTADEX.Tasks.Actions;
using VELTADEX.Tests.Desktop.Financial;
using VELTADEX.ViewModels;
using VELTADEX.Views;
using VELTADEX.Views.Alertas;
using VELTADEX.Views.Bank;
using VELTADEX.Views.Entidades;
using VELTADEX.Views.Equipamentos;
using VELTADEX.Views.InsuranceCompany;
using VELTADEX.Views.InsuranceTabDetails;
using VELTADEX.Views.Zone;
using Xunit;

namespace VELTADEX.Tests.Desktop.Commonhold
{
    /// <summary>
    /// The screens that the commonhold record (frmCondominio) and the unit details open, each
    /// opened as its caller opens it, on rows written here.
    /// </summary>
    [Collection("Desktop")]
    public class CommonholdScreensTests
    {
        /// <summary>
        /// Shared across the collection; it owns the UI thread and the service provider every form
        /// is given.
        /// </summary>
        private readonly DesktopFixture _ui;
        private readonly IFormOpener _opener;

        public CommonholdScreensTests(DesktopFixture ui)
        {
            _ui = ui;
            // Resolved once per test class instance and reused by every test that opens a form
            // through it.
            _opener = ui.Provider.Resolve<IFormOpener>();
        }

        /// <summary>
        /// Resolves on the UI thread through _ui.Ui and hands back the result.
        /// </summary>
        private T Resolve<T>() where T : class => _ui.Ui(() => _ui.Provider.Resolve<T>());

        /// <summary>
        /// A commonhold with one supplier and one contract type (12 months, alert 30 days before).
        /// </summary>
        private (CondominioKey Key, int Supplier, int Type) CommonholdWithSupplier(bool linked = true)
        {
            // A new code per call keeps each test's commonhold, supplier and contract type apart
            // in the shared database.
            var code = Screens.NewCode();
            var key = new CondominioKey { ID = code, Nome = "Edifício " + code };
            int supplier = 0, type = 0;
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = key.ID, Nome = key.Nome, Morada = "Rua do Teste", Estado = "1" });
                var s = db.Fornecedores.Add(new FornecedorDAL { Nome = "Elevadores " + key.ID, Estado = "A" });
                // Saves first, so the supplier's generated Id is filled in before it is read.
                db.SaveChanges();
                supplier = s.Id;
                // Contract type ids are assigned here as one above the current highest, or 1 on an
                // empty table; with a highest id of 4, the new type gets 5.
                type = (db.EquipamentosContratosTipos.Select(t => (int?)t.Id).Max() ?? 0) + 1;
                // A 12-month duration and a 30-day alert lead: the equipment test expects the 12
                // and the alert test the 30.
                db.EquipamentosContratosTipos.Add(new EquipamentoContratoTipoDAL { Id = type, Descricao = "Elevador " + key.ID, DefaultDuracao = 12, DefaultAntecedenciaAlerta = 30 });
                // With linked false the supplier is not yet assigned to the commonhold, so the
                // suppliers test can assign it through the screen.
                if (linked)
                    db.FornecedoresCondominios.Add(new FornecedorCondominioDAL { IdCondominio = key.ID, IdFornecedor = supplier });
            });
            return (key, supplier, type);
        }

        [Fact]
        public async Task TheDocumentSlotAttachesAFileAndKeepsItsIdOnTheCommonhold()
        {
            // The returned path is the file the document editor is given to attach.
            var file = Screens.DocumentFolders();
            var (key, _, _) = CommonholdWithSupplier();
            var service = Resolve<ICondominioService>();
            var condominio = await service.GetCondominioAsync(key.ID);
            // As frmCondominio's ConfigureExternalDocumentControl sets up its NIF slot.
            var host = _ui.Ui(() =>
            {
                var form = new Form();
                form.Controls.Add(new ctlExternalDocument { Name = "docContribuinte", pOwner = DocumentContextProperty.Commonhold, pTipo = DocumentContextType.VATNumber });
                form.Show();
                // The save callback stores the new document id under "NIF" on the commonhold and
                // persists it; the test reads that key back at the end.
                form.Get<ctlExternalDocument>("docContribuinte").Init(_ui.Provider, key, null, id => { condominio.Documents["NIF"] = id; return service.UpdateCondominio(condominio); });
                return form;
            });

            // The first save has no file, so the message titled with an empty string is dismissed
            // before the file is set.
            var editor = _ui.Open<frmDocumentosExternosEditar>(() => host.Get<Button>("btnAnexar").PerformClick());
            _ui.Click(editor, "btnGuardar");
            _ui.Dismiss("");
            _ui.Set(editor, "lblFile", file);
            _ui.Click(editor, "btnGuardar");
            // The slot's open button turns enabled once it holds a document, which marks the
            // attach as finished.
            _ui.Until(() => host.Get<Button>("btnAbrir").Enabled);
            _ui.Ui(host.Close);

            var id = (await service.GetCondominioAsync(key.ID)).Documents["NIF"];
            // The stored document keeps the VATNumber context the slot was created with.
            Assert.Equal(DocumentContextType.VATNumber, Resolve<DocumentManager>().GetDocument(id).Context);
        }

        [Fact]
        public async Task TheRecordsTwoBankSlotsKeepTwoDocuments()
        {
            var file = Screens.DocumentFolders();
            var (key, _, _) = CommonholdWithSupplier();
            // Opens the real commonhold record for this code, where docNIB1 and docNIB2 sit.
            var record = _ui.Record(key.ID);
            foreach (var slot in new[] { "docNIB1", "docNIB2" })
            {
                // Both slots contain buttons of the same names, so each lookup searches only
                // inside the current slot's control; Single fails if a name is missing or
                // repeated.
                Func<string, Button> button = name => (Button)record.Get<ctlExternalDocument>(slot).Controls.Find(name, true).Single();
                // The slot must be ready before the click, so the test waits for its attach button
                // to become enabled.
                _ui.WaitFor(() => button("btnAnexar").Enabled);
                var editor = _ui.Open<frmDocumentosExternosEditar>(() => button("btnAnexar").PerformClick());
                _ui.Set(editor, "lblFile", file);
                _ui.Click(editor, "btnGuardar");
                _ui.Until(() => button("btnAbrir").Enabled);
            }
            _ui.Ui(record.Close);

            var documents = (await Resolve<ICondominioService>().GetCondominioAsync(key.ID)).Documents;
            var paths = new[] { "NIB1", "NIB2" }.Select(slot => Resolve<DocumentManager>().GetDocument(documents[slot]).Path).ToList();
            // The same source file attached in both slots must give two different stored paths,
            // and each must exist on disk.
            Assert.NotEqual(paths[0], paths[1]);
            Assert.All(paths, path => Assert.True(System.IO.File.Exists(PathBuilder.GetFullPath(path))));
        }

        [Fact]
        public void TheSuppliersChosenForTheCommonholdAreSavedAndListed()
        {
            var (key, supplier, _) = CommonholdWithSupplier(linked: false);
            var controller = Resolve<FornecedorController>();
            // As frmCondominio's LoadDetalhes2 sets up its suppliers line.
            var host = _ui.Ui(() =>
            {
                var form = new Form();
                // Values shows the commonhold's current suppliers, and EditForm is the form
                // btnEditar opens.
                var list = new ctlEntityRelationList { Name = "ctlFornecedores", Text = "Fornecedores:", Values = controller.GetFornecedoresKeys(key), EditForm = new frmFornecedoresAtribuir(controller, key) };
                // UpdateList reads the keys again, so the combo reflects what the assign form
                // saved.
                list.UpdateList = () => list.Values = controller.GetFornecedoresKeys(key);
                form.Controls.Add(list);
                form.Show();
                return form;
            });

            var assign = _ui.Open<frmFornecedoresAtribuir>(() => host.Get<Button>("btnEditar").PerformClick());
            // Picks the new supplier in the available list by its display text, as that list has
            // no key to select by.
            _ui.Ui(() => assign.Get<ListBox>("lstDisponiveis").SelectedItem = assign.Get<ListBox>("lstDisponiveis").Items.Cast<object>().Single(f => f.ToString() == "Elevadores " + key.ID));
            _ui.Click(assign, "btnAdicionar");
            _ui.Click(assign, "btnGravar");
            _ui.Closed(assign);

            // Assert.Single returns the one assigned key, which must be the supplier made for this
            // commonhold.
            Assert.Equal(supplier, Assert.Single(controller.GetFornecedoresKeys(key)).ID);
            Assert.Equal("Elevadores " + key.ID, _ui.Ui(() => host.Get<ComboBox>("cbValores").Text));
            _ui.Ui(host.Close);
        }

        [Fact]
        public void ASupplierStillMaintainingEquipmentStaysWithTheCommonhold()
        {
            var (key, supplier, type) = CommonholdWithSupplier();
            // Equipment maintained by the supplier at this commonhold, with a contract that ends
            // in a year.
            Screens.Rows(db => db.Equipamentos.Add(new EquipamentoDAL { IdCondominio = key.ID, IdFornecedor = supplier, TipoContrato = type, Nome = "Elevador", DataVencimentoContrato = DateTime.Today.AddYears(1) }));
            var controller = Resolve<FornecedorController>();

            var assign = _ui.Open<frmFornecedoresAtribuir>(() => new frmFornecedoresAtribuir(controller, key).ShowDialog());
            // Index 0 is the only assigned supplier; removing it and saving must be refused.
            _ui.Ui(() => assign.Get<ListBox>("lstAtribuidos").SelectedIndex = 0);
            _ui.Click(assign, "btnRemover");
            _ui.Click(assign, "btnGravar");
            // Closes the message titled "Fornecedores" that the refused save raises; the supplier
            // stays assigned afterwards.
            _ui.Dismiss("Fornecedores");

            Assert.Single(controller.GetFornecedoresKeys(key));
            _ui.Ui(assign.Close);
        }

        [Fact]
        public void ANewEquipmentIsSavedWithItsContractEndingAfterTheTypesDuration()
        {
            var (key, supplier, type) = CommonholdWithSupplier();
            var result = DialogResult.None;
            // The close callback records the dialog result, and the test then waits for it to
            // become OK.
            var form = _ui.Open<frmEquipamentoEditar>(() => _opener.ShowDialog<frmEquipamentoEditar>(null, f =>
            {
                f.Condominio = key;
                f.Contexto = frmEquipamentoEditar.Context.Insert;
            }, (f, r) => result = r));

            _ui.Click(form, "btnGravar");
            _ui.Dismiss("Dados em falta");
            _ui.Set(form, "txtNome", "Elevador principal");
            // The combos are set by value, using the supplier id and contract type id made above.
            _ui.Ui(() => form.Get<ComboBox>("cbFornecedor").SelectedValue = supplier);
            _ui.Ui(() => form.Get<ComboBox>("cbTipoContrato").SelectedValue = type);
            _ui.Click(form, "btnGravar");
            _ui.WaitFor(() => result == DialogResult.OK);

            var saved = Resolve<IEquipamentoService>().GetEquipamentos(key).Single();
            // DuracaoContrato comes out as 12, the chosen contract type's default duration.
            Assert.Equal(("Elevador principal", supplier, type, (int?)12), (saved.Nome, saved.Fornecedor.ID, saved.TipoContrato.ID, saved.DuracaoContrato));
            // The contract ends 12 months after it starts, measured with AddMonths.
            Assert.Equal(saved.DataInicioContrato.Value.AddMonths(12), saved.DataVencimentoContrato);
        }

        [Fact]
        public void TheEquipmentsAlertIsSavedForItsCommonholdAndContractType()
        {
            var (key, supplier, type) = CommonholdWithSupplier();
            Screens.Rows(db => db.Equipamentos.Add(new EquipamentoDAL { IdCondominio = key.ID, IdFornecedor = supplier, TipoContrato = type, Nome = "Elevador", DataVencimentoContrato = DateTime.Today.AddYears(1) }));
            var equipment = Resolve<IEquipamentoService>().GetEquipamentos(key).Single();
            var form = _ui.Open<frmEquipamentoEditar>(() => _opener.ShowDialog<frmEquipamentoEditar>(null, f =>
            {
                f.Condominio = key;
                f.Equipamento = equipment;
                f.Contexto = frmEquipamentoEditar.Context.Update;
            }));

            // The alert editor opens from the equipment form's alert button, so it works on that
            // equipment's commonhold and contract type.
            var alert = _ui.Open<frmAlertaEquipamentoEditar>(() => form.Get<Button>("btnAlerta").PerformClick());
            _ui.Click(alert, "btnGravar");
            _ui.Dismiss("Dados em falta");
            // The contact field was empty on the first save, which raised the missing-data
            // message.
            _ui.Set(alert, "txtContacto", "manutencao@example.pt");
            _ui.Click(alert, "btnGravar");
            _ui.Closed(alert);
            _ui.Ui(form.Close);

            var saved = Resolve<IEquipamentoAlertaService>().GetAlertas(key).Single();
            // The alert keeps the contract type and takes that type's 30-day lead as its
            // Antecedencia.
            Assert.Equal((type, 30, "manutencao@example.pt"), (saved.TipoContratoEquipamento.ID, saved.Antecedencia, saved.Contacto));
        }

        [Fact]
        public async Task TheAlertsReportShowsTheContractsEndingWithinTheirAlert()
        {
            var (key, supplier, type) = CommonholdWithSupplier();
            Screens.Rows(db =>
            {
                // The contract ends in 5 days and the alert below looks 10 days ahead, so 5 is
                // within the 10 and the equipment must appear in the report.
                db.Equipamentos.Add(new EquipamentoDAL { IdCondominio = key.ID, IdFornecedor = supplier, TipoContrato = type, Nome = "Elevador", Descricao = "Elevador " + key.ID, DataVencimentoContrato = DateTime.Today.AddDays(5) });
                db.AlertasEquipamentos.Add(new AlertaEquipamentoDAL { IdCondominio = key.ID, TipoEquipamento = type, TipoAlerta = 1, Antecedencia = 10, Descricao = "Fim de contrato" });
            });
            // As frmCondominio's "Relatório" button runs the equipment alerts task.
            var alertas = _ui.Ui(() => new TaskAlertasEquipamentos(_ui.Provider.Resolve<IEquipamentoAlertaService>(), _ui.Provider.Resolve<IEquipamentoService>(), _ui.Provider.Resolve<IGCITaskAction>()));
            // LoadAsync must succeed before RunAsync is called.
            Assert.True(await alertas.LoadAsync());

            // RunAsync receives a callback that opens the report form with the data it gathered.
            var report = _ui.Open<frmAlertaReport>(() => alertas.RunAsync(null, data => _opener.ShowDialog<frmAlertaReport>(null, form => form.Data = data, null)));

            Assert.Contains("Elevador " + key.ID, _ui.Ui(() => report.Data));
            Assert.True(_ui.Ui(() => report.Get<Button>("btnGuardar").Enabled));
            _ui.Ui(report.Close);
        }

        [Fact]
        public async Task TheInsuranceUpdateIsSplitAmongTheUnitsByPermilage()
        {
            var code = Screens.NewCode();
            var insurance = 0;
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = code, Nome = "Edifício Seguro", Estado = "1" });
                // Permilages of 600 and 400 make up the whole 1000; only unit A pays the
                // collective insurance.
                db.TFraccao.Add(new TFraccao { CodCondominio = code, CodFraccao = "A", Nome = "R/C", Permilagem = 600, PagaSegColect = true });
                db.TFraccao.Add(new TFraccao { CodCondominio = code, CodFraccao = "B", Nome = "1º", Permilagem = 400, PagaSegColect = false });
                var seguro = db.TSeguro.Add(new TSeguro { CodCondominio = code, Activa = true, NApolice = "AP-9" });
                db.SaveChanges();
                insurance = seguro.CodSeguro;
                // The insurance update: mandatory capital 100000, capital 150000, premium 500.
                db.TActSeguro.Add(new TActSeguro { CodSeguro = insurance, Obrigat = 100000m, Capital = 150000m, Premio = 500m, DtInicio = new DateTime(2024, 1, 1), Activo = true });
            });
            var vm = await Resolve<ICommonholdInsuranceService>().GetCommonholdInsuranceDetailsAsync(code, insurance);

            var form = _ui.Open<frmInsuranceTabDetails>(() => _opener.ShowDialog<frmInsuranceTabDetails>(null, f => f.InitializeForUpdate(_ui.Provider, vm), null));

            // The grid's data source holds the list of per-unit entries that the form built from
            // the update.
            var units = _ui.Ui(() => ((List<CommonholdUnitInsuranceEntry>)form.Get<DataGridView>("dgvFracoes").DataSource).ToList());
            _ui.Ui(form.Close);
            var a = units.Single(u => u.Id == "A");
            // Unit A gets its share of each capital, 100000 × 600 / 1000 = 60000 and 150000 × 600
            // / 1000 = 90000, and the whole premium of 500.
            Assert.Equal(((decimal?)60000m, (decimal?)90000m, (double?)500d), (a.NewMandatoryCapital, a.NewFacCapital, a.NewPremium));
            // Unit B does not pay the collective insurance, so it has no premium.
            Assert.Null(units.Single(u => u.Id == "B").NewPremium);
        }

        [Fact]
        public async Task TheBankAccountIsSavedWithTheNewBank()
        {
            var code = Screens.NewCode();
            var account = 0;
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = code, Nome = "Edifício Banco", Estado = "1" });
                var conta = db.TConta.Add(new TConta { Banco = "Banco Velho", Conta = "000123", NIB = "0001000000012345678", CodTipoConta = 1 });
                db.SaveChanges();
                account = conta.CodConta;
                db.TContaCondom.Add(new TContaCondom { CodConta = account, CodCondominio = code, ContaPrincipal = true });
            });
            // As frmCondominio's Bancos tab opens the account of a row.
            var vm = await Resolve<IBankAccountService>().GetAccountByIdAsync(account);
            // The Bancos tab sets the commonhold's name and code on the account before opening it.
            vm.NomeCondominio = "Edifício Banco";
            vm.CodCondominio = code;
            var form = _ui.Open<frmBank>(() => _opener.ShowDialog<frmBank>(null, f => f.InitializeForUpdate(_ui.Provider, vm)));

            // An empty bank name makes the first save fail with the missing-data message.
            _ui.Set(form, "txtBanco", "");
            _ui.Click(form, "btnGravar");
            _ui.Dismiss("Dados em falta");
            _ui.Set(form, "txtBanco", "Banco Novo");
            _ui.Click(form, "btnGravar");
            _ui.Closed(form);

            // Reads the account back through a new context, bypassing the service.
            using (var db = new VELTADEXEntitiesContext())
            {
                var saved = db.TConta.Single(c => c.CodConta == account);
                // The bank name changes while the account number stays as seeded.
                Assert.Equal(("Banco Novo", "000123"), (saved.Banco, saved.Conta));
            }
        }

        [Fact]
        public async Task TheZoneIsSavedWithItsOpeningBalances()
        {
            var code = Screens.NewCode();
            var zone = 0;
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = code, Nome = "Edifício Zona", Estado = "1" });
                var z = db.TZona.Add(new TZona { CodCondominio = code, Nome = "Zona A", Morada = "Rua A", SaldoInicial = 100m });
                db.SaveChanges();
                zone = z.CodZona;
            });
            // As frmUnitDetails opens the unit's zone.
            var description = await Resolve<IZoneService>().GetUnitZoneDescriptionById(zone);
            var vm = new ZoneVM { Id = description.Id, Description = description.Description, Address = description.Address };
            var form = _ui.Open<frmZone>(() => _opener.Show<frmZone>(null, f => f.InitializeForUpdate(_ui.Provider, vm)));
            // Waits for the form to load the zone's opening balance of 100 before editing it.
            _ui.WaitFor(() => form.Get<NumericUpDown>("numGestaoCorrente").Value == 100m);

            // A description of a single space counts as missing.
            _ui.Set(form, "txtDescricao", " ");
            _ui.Click(form, "btnGravar");
            _ui.Dismiss("Dados em falta");
            _ui.Set(form, "txtDescricao", "Zona Norte");
            _ui.Ui(() => form.Get<NumericUpDown>("numFundoReserva").Value = 50m);
            _ui.Click(form, "btnGravar");
            _ui.Closed(form);

            var saved = await Resolve<IZoneService>().GetZoneById(zone);
            // The opening balance stays at 100 and the reserve fund balance is saved as 50.
            Assert.Equal(("Zona Norte", 100m, 50m), (saved.Name, saved.OpeningBalance, saved.OpeningBalanceFR));
        }

        [Fact]
        public async Task ANewInsuranceCompanyIsSaved()
        {
            // The code makes the insurer's name unique in the shared database, so Contains can
            // find it.
            var name = "Seguros " + Screens.NewCode();
            // As frmUnitDetails opens the insurer editor when the unit has none.
            var form = _ui.Open<frmInsuranceCompany>(() => _opener.Show<frmInsuranceCompany>(null, f => f.InitializeForInsert(_ui.Provider)));

            _ui.Click(form, "btnGravar");
            _ui.Dismiss("Dados em falta");
            _ui.Set(form, "txtNome", name);
            _ui.Click(form, "btnGravar");
            _ui.Closed(form);

            Assert.Contains(await Resolve<IInsuranceCompanyService>().GetInsuranceCompaniesAsync(), c => c.Name == name);
        }

        [Fact]
        public void TheMinuteIsAttachedToTheMeetingWithItsNumber()
        {
            var file = Screens.DocumentFolders();
            var code = Screens.NewCode();
            var key = new CondominioKey { ID = code, Nome = "Edifício " + code };
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = key.ID, Nome = key.Nome, Estado = "1" });
                db.TAssembleia.Add(new TAssembleia { CodCondominio = key.ID, Data = new DateTime(2024, 3, 15) });
            });
            var assembleias = Resolve<AssembleiaController>();
            var meeting = assembleias.GetAssembleiaKeysByCondominio(key).Single();
            var documents = Resolve<DocumentManagerAssembleia>();
            // As frmCondominio's criarDocumento opens it for the minute ("Anexar Ata").
            var form = _ui.Open<frmDocumentosAssembleiasCriar>(() =>
            {
                // The form is built as criarDocumento builds it for a minute, and the using
                // disposes it once ShowDialog returns.
                using (var frm = new frmDocumentosAssembleiasCriar(key, meeting, frmDocumentosAssembleiasCriar.TipoDocumento.Ata, null, true, true))
                {
                    frm.AusenciaController = _ui.Provider.Resolve<AusenciaController>();
                    frm.AssembleiaController = assembleias;
                    frm.NotificationService = _ui.Provider.Resolve<INotificationService>();
                    frm.DocumentManager = documents;
                    frm.ShowDialog();
                }
            });

            // A minute number with no file chosen still fails as missing data.
            _ui.Ui(() => form.Get<NumericUpDown>("numAta").Value = 7);
            _ui.Click(form, "btnGravar");
            _ui.Dismiss("Dados em falta");
            _ui.Set(form, "txtFicheiro", file);
            _ui.Click(form, "btnGravar");
            _ui.Closed(form);

            // The meeting now carries minute number 7, and exactly one minute document for the
            // commonhold exists on disk.
            Assert.Equal((short?)7, assembleias.GetAssembleiaKey(meeting.ID).Ata);
            var minute = Assert.Single(documents.GetDocuments(key, DocumentContextProperty.Meeting, DocumentContextType.Minute));
            Assert.True(System.IO.File.Exists(PathBuilder.GetFullPath(minute.Path)));
            // Another meeting of the commonhold cannot take the same minute number.
            Screens.Rows(db => db.TAssembleia.Add(new TAssembleia { CodCondominio = key.ID, Data = new DateTime(2025, 3, 15) }));
            var other = assembleias.GetAssembleiaKeysByCondominio(key).Single(m => m.ID != meeting.ID);
            other.Ata = 7;
            Assert.False(assembleias.Update(other, key));
        }

        [Fact]
        public void TheNoDebtDeclarationIsForTheCommonholdWhosePayersAreShown()
        {
            // Called for its effect on the document folders; the returned file is not needed here.
            Screens.DocumentFolders();
            var code = Screens.NewCode();
            var name = "Edifício Declaração " + code;
            var payer = 0;
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = code, Nome = name, Morada = "Rua da Paz 9", NContribuinte = "903456789", Estado = "1" });
                var p = db.TPagador.Add(new TPagador { Nome = "Marco Pago " + code, NContribuinte = "234567890" });
                db.SaveChanges();
                payer = p.CodPagador;
                // The payer owns unit A and is also its payer of type 1, so the record's payers
                // tab lists one row.
                db.TFraccao.Add(new TFraccao { CodCondominio = code, CodFraccao = "A", Nome = "R/C", CodProprietario = payer });
                db.PagadoresCondominios.Add(new PagadoresCondominio { CodCondominio = code, CodFraccao = "A", CodPagador = payer, TipoPagador = 1 });
            });
            // Opens the record on its payers tab and waits until the single payer row is loaded.
            var record = _ui.Record(code, "tabPageCondominos");
            var grid = _ui.Ui(() => record.Get<DataGridView>("dgvPagadores"));
            _ui.WaitFor(() => grid.Rows.Count == 1);
            // The list's placeholder, once chosen, leaves the record and its payers as they are.
            _ui.Ui(() => record.Get<ComboBox>("cbCondominio").SelectedIndex = 0);

            // The declaration is expected under Output beside the application, named with the
            // payer's code.
            var file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Output", "DeclaracaoNaoDivida_" + payer + ".docx");
            // OnCellContentClick is protected, so reflection calls it with the declaration button
            // column of row 0, raising the grid's event as a click would; Post queues it on the UI
            // thread.
            _ui.Post(() => typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["BtnAbrirNaoDividaDataGridViewButtonColumn"].Index, 0) }));
            // Waits for the file to exist and for the grid to be enabled again.
            _ui.WaitFor(() => System.IO.File.Exists(file) && grid.Enabled);
            using (var document = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(file, false))
                Assert.Contains(name + " sito Rua da Paz 9", document.MainDocumentPart.Document.Body.InnerText);
            _ui.Ui(record.Close);
        }

        [Fact]
        public void TheAcknowledgementsListEachPayerOnceAndAttachOne()
        {
            var file = Screens.DocumentFolders();
            var code = Screens.NewCode();
            var key = new CondominioKey { ID = code, Nome = "Edifício " + code };
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = key.ID, Nome = key.Nome, Estado = "1" });
                var ana = db.TPagador.Add(new TPagador { Nome = "Ana Proprietária" });
                var rui = db.TPagador.Add(new TPagador { Nome = "Rui Inquilino" });
                db.TAssembleia.Add(new TAssembleia { CodCondominio = key.ID, Data = new DateTime(2024, 5, 10) });
                db.SaveChanges();
                // Ana owns two units: one row for her all the same.
                db.PagadoresCondominios.Add(new PagadoresCondominio { CodCondominio = key.ID, CodFraccao = "A", CodPagador = ana.CodPagador, TipoPagador = 1 });
                db.PagadoresCondominios.Add(new PagadoresCondominio { CodCondominio = key.ID, CodFraccao = "B", CodPagador = ana.CodPagador, TipoPagador = 1 });
                // The second payer is type 2 on unit B, which the first payer also owns.
                db.PagadoresCondominios.Add(new PagadoresCondominio { CodCondominio = key.ID, CodFraccao = "B", CodPagador = rui.CodPagador, TipoPagador = 2 });
            });
            var assembleias = Resolve<AssembleiaController>();
            var meeting = assembleias.GetAssembleiaKeysByCondominio(key).Single();
            // As frmCondominio's "Avisos de receção" opens it.
            var form = _ui.Open<frmDocumentosAssembleiasPagadoresCriar>(() =>
            {
                using (var frm = new frmDocumentosAssembleiasPagadoresCriar(key, meeting))
                {
                    frm.DocumentManager = _ui.Provider.Resolve<DocumentManagerAssembleia>();
                    frm.AssembleiaController = assembleias;
                    frm.ShowDialog();
                }
            });
            var grid = _ui.Ui(() => form.Get<DataGridView>("dgvPagadores"));
            // The payer cell shows the payer's name.
            string[] Payers() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Pagador"].FormattedValue).ToArray();
            // The payer owning two units appears once, and the other payer once, in this order.
            Assert.Equal(new[] { "Ana Proprietária", "Rui Inquilino" }, _ui.Ui(Payers));

            // Ana's "Anexar" button, as a click raises it.
            _ui.Post(() => typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["Anexar"].Index, 0) }));
            // Waits for the attach form that the click opened.
            var attach = _ui.Window<frmDocumentosAssembleiasCriar>();
            _ui.Set(attach, "txtFicheiro", file);
            _ui.Click(attach, "btnGravar");
            _ui.Closed(attach);
            // Row 0 gets a positive DocumentoId once the attach saves, and the list still has two
            // rows.
            _ui.Until(() => grid.Rows.Count == 2 && (int)grid.Rows[0].Cells["DocumentoId"].Value > 0);
            // The stored location of the attached file must resolve to a file that exists.
            Assert.True(System.IO.File.Exists(PathBuilder.GetFullPath(_ui.Ui(() => (string)grid.Rows[0].Cells["Localizacao"].Value))));
            _ui.Ui(form.Close);
        }

        /// <summary>
        /// Unit A's owner has a presence row for the meeting and unit B's owner has none, so only
        /// B's owner is absent; the two arguments are the owners' emails.
        /// </summary>
        private (CondominioKey Key, AssembleiaKey Meeting) MeetingOfTwoOwners(string presentEmail, string absentEmail)
        {
            var code = Screens.NewCode();
            var key = new CondominioKey { ID = code, Nome = "Edifício " + code };
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = key.ID, Nome = key.Nome, Morada = "Rua da Assembleia", Estado = "1" });
                var present = db.TPagador.Add(new TPagador { Nome = "Rita Presente", Morada = "Rua 1", Email = presentEmail });
                var absent = db.TPagador.Add(new TPagador { Nome = "Rui Ausente", Morada = "Rua 2", Email = absentEmail });
                var meeting = db.TAssembleia.Add(new TAssembleia { CodCondominio = key.ID, Data = new DateTime(2024, 4, 20), Morada = "Sala do condomínio", Hora = "20:00", Assunto = "Contas" });
                db.SaveChanges();
                db.TFraccao.Add(new TFraccao { CodCondominio = key.ID, CodFraccao = "A", Nome = "1º Esq", CodProprietario = present.CodPagador });
                db.TFraccao.Add(new TFraccao { CodCondominio = key.ID, CodFraccao = "B", Nome = "1º Dto", CodProprietario = absent.CodPagador });
                db.PagadoresCondominios.Add(new PagadoresCondominio { CodCondominio = key.ID, CodFraccao = "A", CodPagador = present.CodPagador, TipoPagador = 1 });
                db.TPresenca.Add(new TPresenca { CodCondominio = key.ID, CodFraccao = "A", CodAssembleia = meeting.CodAssembleia });
                // The letters carry the office's letterhead.
                if (!db.TLicenca.Any())
                    db.TLicenca.Add(new TLicenca { Nome = "Gestão Exemplo", Morada = string.Join(Environment.NewLine, "Rua Principal 1", "4400-000", "Vila Nova de Gaia"), Telefone = "220000000", Email = "geral@example.pt" });
            });
            // Returns the meeting as the controller reads it, the form the screens take.
            return (key, Resolve<AssembleiaController>().GetAssembleiaKeysByCondominio(key).Single());
        }

        /// <summary>
        /// Resolves the report generator factory and the token source factory from the provider,
        /// hands them to create, shows the form modally inside Open and disposes it after it
        /// closes.
        /// </summary>
        private T OpenReportForm<T>(Func<Func<CancellationTokenSource, ReportGenerator>, Func<CancellationTokenSource>, T> create) where T : Form =>
            _ui.Open<T>(() =>
            {
                using (var frm = create(_ui.Provider.Resolve<Func<CancellationTokenSource, ReportGenerator>>(), _ui.Provider.Resolve<Func<CancellationTokenSource>>()))
                    frm.ShowDialog();
            });

        [Fact]
        public void TheConvocationsOfTheOwnersWithEmailAreQueued()
        {
            var code = Screens.NewCode();
            // Both emails contain the code, so the queued jobs can be counted for this test alone.
            var (key, meeting) = MeetingOfTwoOwners(code + ".rita@example.pt", code + ".rui@example.pt");
            // As frmCondominio's "Gerar Convocatórias" opens it.
            var form = OpenReportForm((factory, tokens) => new frmConvocatoria(key, meeting, 3, _ui.Provider, factory, tokens));

            // The first generate has no place filled in and must raise the missing-data message.
            _ui.Click(form, "btnGerar");
            _ui.Dismiss("Dados em falta");
            _ui.Set(form, "txtLocal", "Vila Nova de Gaia");
            _ui.Click(form, "btnGerar");
            _ui.Closed(form);

            using (var db = new VELTADEX.UTL.UTLDbContext())
                Assert.Equal(2, db.JobSchedules.Count(j => j.SerializedObject.Contains(code)));
        }

        [Fact]
        public void TheLettersToTheAbsentOwnersAreStoredWithTheMeeting()
        {
            var (key, meeting) = MeetingOfTwoOwners(null, null);
            // As frmCondominio's "Gerar Relatório de Ausências" opens it.
            var form = OpenReportForm((factory, tokens) => new frmAusencia(key, meeting, 3, _ui.Provider, factory, tokens));
            var grid = form.Get<DataGridView>("dgvAusentes");
            // Only the owner without a presence row is listed as absent.
            Assert.Equal("Rui Ausente", _ui.Ui(() => Assert.Single((List<PagadorView>)grid.DataSource).Nome));

            _ui.Click(form, "btnGerar");
            _ui.Dismiss("Dados em falta");
            // The first generate was refused while the absent owner's row had no Tag; setting one
            // lets the second generate go through.
            _ui.Ui(() => ((List<PagadorView>)grid.DataSource)[0].Tag = "RR000000001PT");
            _ui.Click(form, "btnGerar");
            _ui.Closed(form);

            using (var db = new VELTADEXEntitiesContext())
                Assert.Equal((short?)3, db.Documentos.Single(d => d.CodCondominio == key.ID && d.CodAssembleia == meeting.ID && d.Tipo == 3).Ata);

            // The commonhold record lists the letters by their type's name, and opens the next absences form with their minute number.
            var record = _ui.Record(key.ID, "tabPageAssembleias");
            var documents = record.Get<DataGridView>("dgvDocumentos");
            _ui.WaitFor(() => documents.Rows.Count == 1);
            // The record's documents grid shows the letters under the absences type's description.
            Assert.Equal(DocumentoKey.TipoDocumento.Ausencias.Description, _ui.Ui(() => documents.Rows[0].Cells["tipoDocumentoDataGridViewTextBoxColumn"].Value));
            // The toolbar handler is private, so reflection calls it on the record, as the
            // absences button would.
            _ui.Later(record, () => typeof(frmCondominio).GetMethod("toolStripButtonAusencias_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(record, new object[] { null, EventArgs.Empty }));
            var next = _ui.Window<frmAusencia>();
            // The next absences form opens with the minute number of the letters already stored,
            // 3.
            Assert.Equal(3m, _ui.Ui(() => next.Get<NumericUpDown>("numAta").Value));
            _ui.Ui(next.Close);
            _ui.Ui(record.Close);
        }
    }
}
