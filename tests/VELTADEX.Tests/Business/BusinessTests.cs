/*
 * Drives the program's services, controllers and report generator against a SQLite database file,
 * after writing the rows each case needs. Write and Payer save those rows through
 * VELTADEXEntitiesContext, AddSettlement saves through VELTADEXCoreContext, and the services get
 * the Legacy and Core factories or a context of their own. All tests share the one database file,
 * so most results are narrowed to the test's commonhold code (B01 to B12) before anything is
 * asserted on them. Two tests set Authority.User.Id, a static value that the litigation test
 * expects to find as the audit log's creator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using VELTADEX.Controllers;
using VELTADEX.Controllers.ExtraordinaryBudgets;
using VELTADEX.Controllers.Insurance;
using VELTADEX.Controllers.Litigations;
using VELTADEX.Controllers.Services;
using VELTADEX.Controllers.Services.FinancialMovements;
using VELTADEX.DAL;
using VELTADEX.DAL.Litigations;
using VELTADEX.DAL.Repositories;
using VELTADEX.DTO;
using VELTADEX.DTO.Alertas;
using VELTADEX.DTO.Keys.Entidades;
using VELTADEX.DTO.Keys.Equipamentos;
using VELTADEX.Entities.Budgets;
using VELTADEX.Entities.Charges;
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Expenses;
using VELTADEX.Entities.Litigations;
using VELTADEX.Entities.Search;
using VELTADEX.Entities.Settlements;
using VELTADEX.Reports.DTO;
using VELTADEX.Reports.Generators;
using VELTADEX.Services;
using VELTADEX.Services.Charges;
using VELTADEX.Services.Entities;
using VELTADEX.Services.Equipamentos;
using VELTADEX.Services.Settlements;
using Xunit;
using static VELTADEX.Entities.Search.SearchParameters;

namespace VELTADEX.Tests.Business
{
    /// <summary>
    /// The business layer (VELTADEX.Controllers) and the reports (VELTADEX.Reports) on the SQLite database: one job of each
    /// family, on rows the test writes (each test in a commonhold of its own), in a fresh database
    /// file.
    /// </summary>
    public class BusinessTests
    {
        /// <summary>
        /// Runs once, before the first test of this class, so rows written by earlier tests in the
        /// same run stay for later ones. File.Delete does nothing when the file does not exist.
        /// </summary>
        static BusinessTests() => System.IO.File.Delete(VELTADEX.UTL.Settings.DataSource);

        /// <summary>
        /// Each call returns a new context; the services built with Legacy or Core receive these
        /// factories rather than a single context instance.
        /// </summary>
        private static readonly Func<IGCIEntitiesContext> Legacy = () => new VELTADEXEntitiesContext();
        private static readonly Func<IGCICoreContext> Core = () => new VELTADEXCoreContext();

        /// <summary>
        /// Saves once after the action, so anything the action adds after its own last SaveChanges
        /// is written here. Keys generated by the database are not set inside the action unless it
        /// saves first, as Payer and several callers do.
        /// </summary>
        private static void Write(Action<VELTADEXEntitiesContext> rows)
        {
            using (var db = new VELTADEXEntitiesContext())
            {
                rows(db);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Saves at once so the generated CodPagador is set when the caller uses it as a key in the
        /// same Write. A payer with an email is flagged for email notices; one without is flagged
        /// for letters.
        /// </summary>
        private static TPagador Payer(VELTADEXEntitiesContext db, string name, string email = null)
        {
            var payer = db.TPagador.Add(new TPagador { Nome = name, Morada = "Rua " + name, MoradaFact = "", Email = email, GCMaisEmail = email != null, GCMaisCarta = email == null });
            db.SaveChanges();
            return payer;
        }

        /// <summary>
        /// A settlement of the payer in the commonhold, with its instalments on the given dates.
        /// </summary>
        private static void AddSettlement(string commonhold, int holder, Settlement.SettlementStatus status, params DateTime[] instalments)
        {
            // Uses its own core context and one final SaveChanges, so the settlement and its
            // details are stored together.
            using (var core = new VELTADEXCoreContext())
            {
                // Reuses the type saved by an earlier call rather than adding another with the
                // same description. This works because each call saves before it returns; a type
                // only added and not yet saved would not be found.
                var type = core.SettlementTypes.FirstOrDefault(t => t.Description == "Prestações") ?? core.SettlementTypes.Add(new SettlementType { Description = "Prestações" });
                // Sum is 100 per instalment, matching each detail's Ammount: three dates give a
                // Sum of 300 and details with Order 0, 1 and 2.
                var settlement = core.Settlements.Add(new Settlement { CommonholdId = commonhold, HolderId = holder, SettlementType = type, Status = status, Sum = 100m * instalments.Length });
                for (var i = 0; i < instalments.Length; i++)
                    core.SettlementDetails.Add(new SettlementDetail { Settlement = settlement, Order = i, Ammount = 100m, PaymentDate = instalments[i] });
                core.SaveChanges();
            }
        }

        [Fact]
        public async Task CommonholdRecordIsSavedAndReadBack()
        {
            // The legacy row exists first, under another name, so UpdateCondominio works on an
            // existing commonhold and the read-back must show the new name.
            Write(db => db.TCondominio.Add(new TCondominio { CodCondominio = "B01", Nome = "Antigo", Estado = "1" }));
            var service = new CondominioService(Legacy, Core);
            var condominio = new Condominio { Key = new CondominioKey { ID = "B01", Nome = "Edifício Mar" }, Morada = "Rua do Mar", NIF = "501234567" };
            // A document entry with value 12, expected back unchanged after the update and the
            // read.
            condominio.Documents["Regulamento"] = 12;

            Assert.True(service.UpdateCondominio(condominio));

            var read = await service.GetCondominioAsync("B01");
            Assert.Equal(("Edifício Mar", "501234567", 12), (read.Key.Nome, read.NIF, read.Documents["Regulamento"]));
        }

        [Fact]
        public async Task PeopleSearchFindsOwnersAndTenantsOfTheCommonholdsInTheStateAsked()
        {
            Write(db =>
            {
                // The test expects Estado "1" to count as Active (B02) and "2" as Inactive (B03).
                db.TCondominio.Add(new TCondominio { CodCondominio = "B02", Nome = "Edifício Rio", Estado = "1" });
                db.TCondominio.Add(new TCondominio { CodCondominio = "B03", Nome = "Edifício Velho", Estado = "2" });
                var owner = Payer(db, "Joana Brites", "joana@example.pt");
                var tenant = Payer(db, "Paulo Brites");
                db.TFraccao.Add(new TFraccao { CodCondominio = "B02", CodFraccao = "A", Nome = "1º Dto", CodProprietario = owner.CodPagador, CodInquilino = tenant.CodPagador });
                // The owner also has a unit in B03, with no tenant, so only the state filter keeps
                // B03 out of the first search.
                db.TFraccao.Add(new TFraccao { CodCondominio = "B03", CodFraccao = "A", Nome = "2º Esq", CodProprietario = owner.CodPagador });
            });
            var service = new PersonGlobalSearchService(Legacy, Core);

            // Both payers match "Brites", yet a person search in active commonholds must give one
            // row: the B02 unit, with owner and tenant names filled in.
            var row = Assert.Single(await service.GetPeopleBySearchPatternAsync("Brites", CockpitSearchType.Person, CommonholdState.Active));
            Assert.Equal(("B02", "Joana Brites", "Paulo Brites"), (row.CommonholdId, row.Owner, row.Tenant));
            // A unit search on part of the owner's email, limited to inactive commonholds, must
            // find only the B03 unit.
            Assert.Equal("B03", Assert.Single(await service.GetPeopleBySearchPatternAsync("joana@", CockpitSearchType.Unit, CommonholdState.Inactive)).CommonholdId);
        }

        [Fact]
        public void NoticesInDebtOfThePayersNotifiedByEmailComeWithTheMainAccount()
        {
            Write(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = "B04", Nome = "Edifício Sol", Morada = "Rua do Sol", NContribuinte = "500000004", Estado = "1" });
                // Saved at once so CodConta is set before the account is linked to B04 as its main
                // account.
                var conta = db.TConta.Add(new TConta { Banco = "Banco Norte", NIB = "000100020003" });
                db.SaveChanges();
                db.TContaCondom.Add(new TContaCondom { CodCondominio = "B04", CodConta = conta.CodConta, ContaPrincipal = true });
                var byEmail = Payer(db, "Ana Email", "ana@example.pt");
                var byLetter = Payer(db, "Rui Carta");
                db.TFraccao.Add(new TFraccao { CodCondominio = "B04", CodFraccao = "A", Nome = "R/C" });
                db.TFraccao.Add(new TFraccao { CodCondominio = "B04", CodFraccao = "B", Nome = "1º" });
                // Three notices: the email payer with 30 in debt, the same payer with nothing in
                // debt, and the letter payer with 40 in debt.
                foreach (var (payer, unit, debt) in new[] { (byEmail, "A", 30m), (byEmail, "A", 0m), (byLetter, "B", 40m) })
                    db.TAviso.Add(new TAviso { CodCondominio = "B04", CodFraccao = unit, CodPagador = payer.CodPagador, NAviso = 1, Valor = 30m, Debito = debt, DtEmissao = DateTime.Today, DtVencimento = DateTime.Today.AddDays(10), Descricao = "Quota", CriadoEm = DateTime.Now });
            });
            var filter = new SearchFilter { CommonholdId = "B04" };
            // Keeps only notices with debt that are sent by email, so the zero-debt notice and the
            // letter payer's notice drop out, leaving the 30 one.
            filter.AddOrUpdate("MostrarApenasDebitos", true);
            filter.AddOrUpdate("TipoEnvioAviso", Aviso.Notificacao.Email);

            var aviso = Assert.Single(new AvisoController(Legacy).GetAvisos(filter));
            // The NIB must come from the commonhold's main account and the email from the payer.
            Assert.Equal((30m, "000100020003", "ana@example.pt"), (aviso.Debito, aviso.NIBCondominio, aviso.EmailsCondomino.Single()));
        }

        [Fact]
        public void ChargesListEveryHolderWithItsCollectionStateAndPendingSettlements()
        {
            // Filled inside the Write action, which runs before Write returns, so the generated
            // ids are ready for the charge and settlements below.
            int withCharge = 0, without = 0;
            Write(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = "B05", Nome = "Edifício Luz", Estado = "1" });
                withCharge = Payer(db, "Carla Dívida").CodPagador;
                without = Payer(db, "Duarte Pago").CodPagador;
                db.PagadoresCondominios.Add(new PagadoresCondominio { CodCondominio = "B05", CodPagador = withCharge, CodFraccao = "A", TipoPagador = 1 });
                db.PagadoresCondominios.Add(new PagadoresCondominio { CodCondominio = "B05", CodPagador = without, CodFraccao = "B", TipoPagador = 1 });
            });
            using (var core = new VELTADEXCoreContext())
            {
                // Only the first holder gets a charge, and its status is created along with it.
                core.Charges.Add(new Charge { CommonholdId = "B05", HolderId = withCharge, Status = new ChargeStatus { Description = "Carta registada" } });
                core.SaveChanges();
            }
            // The charged holder gets two settlements in EmitirVenda and one Inactive. The
            // expected count of "2" below leaves the Inactive one out.
            foreach (var status in new[] { Settlement.SettlementStatus.EmitirVenda, Settlement.SettlementStatus.EmitirVenda, Settlement.SettlementStatus.Inactive })
                AddSettlement("B05", withCharge, status, DateTime.Today);
            var context = new VELTADEXCoreContext();
            // The charge, settlement and status repositories all share this one context.
            var service = new ChargeService(new ChargeRepository(context), new SettlementRepository(context), new ObservableRepository<ChargeStatus>(context));

            var charges = service.GetCharges(new FilterCharge { CommonholdId = "B05" });

            var charged = charges.Single(c => c.HolderId == withCharge);
            Assert.Equal(("Carta registada", "2"), (charged.ChargeStatus.Description, charged.SettlementStatusCount));
            // A holder without a charge is still listed, but with no settlement count.
            Assert.Null(charges.Single(c => c.HolderId == without).SettlementStatusCount);
        }

        [Fact]
        public void SettlementSummaryKeepsTheInstalmentsOfThePeriod()
        {
            var holder = 0;
            Write(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = "B06", Nome = "Edifício Lago", Estado = "1" });
                holder = Payer(db, "Nuno Prestações").CodPagador;
            });
            // Instalments fall on 15 January, 15 February and 15 March 2024.
            AddSettlement("B06", holder, Settlement.SettlementStatus.Active, new DateTime(2024, 1, 15), new DateTime(2024, 2, 15), new DateTime(2024, 3, 15));

            // The period runs from 15 February to 15 March. January falls outside it, and both
            // bounds count as inside, since the instalments dated on them are expected back.
            var rows = new SettlementService(new VELTADEXCoreContext()).GetSettlementsSummary(new FilterSettlement { CommonholdId = "B06" }, new DateTime(2024, 2, 15), new DateTime(2024, 3, 15));

            Assert.Equal(new[] { new DateTime(2024, 2, 15), new DateTime(2024, 3, 15) }, rows.Select(r => r.PaymentDate).OrderBy(d => d));
        }

        [Fact]
        public void EquipmentAndTheirAlertsAreListedForEveryCommonholdWhenNoneIsGiven()
        {
            int type = 0, supplier = 0;
            Write(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = "B07", Nome = "Edifício Vento", Estado = "1" });
                var t = db.EquipamentosContratosTipos.Add(new EquipamentoContratoTipoDAL { Descricao = "Elevador", DefaultAntecedenciaAlerta = 30, DefaultDuracao = 12 });
                var s = db.Fornecedores.Add(new FornecedorDAL { Nome = "Elevadores Lda" });
                // Saved inside the action so the generated ids can be copied out before Write
                // returns.
                db.SaveChanges();
                (type, supplier) = (t.Id, s.Id);
            });
            var condominio = new CondominioKey { ID = "B07", Nome = "Edifício Vento" };
            // Each service gets its own entities context.
            IEquipamentoService equipamentos = new EquipamentoService(new EquipamentoRepository(new VELTADEXEntitiesContext()));
            IEquipamentoAlertaService alertas = new EquipamentoAlertaService(new EquipamentoAlertaRepository(new VELTADEXEntitiesContext()));

            Assert.True(equipamentos.Insert(new DTO.Equipamentos.Equipamento { Nome = "Elevador A", Condominio = condominio, TipoContrato = new EquipamentoContratoTipoKey { ID = type }, Fornecedor = new FornecedorKey { ID = supplier }, DataVencimentoContrato = DateTime.Today.AddDays(10) }).Success);
            Assert.True(alertas.InsertAlerta(new AlertaEquipamento { Descricao = "Fim de contrato", Condominio = condominio, TipoContratoEquipamento = new EquipamentoContratoTipoKey { ID = type }, Antecedencia = 15 }).Success);

            // GetEquipamentos and GetAlertas take no commonhold, so rows of other tests may be
            // listed too; Single picks out the B07 one.
            Assert.Equal("Elevadores Lda", equipamentos.GetEquipamentos().Single(e => e.Condominio.ID == "B07").Fornecedor.Nome);
            Assert.Equal(15, alertas.GetAlertas().Single(a => a.Condominio.ID == "B07").Antecedencia);
        }

        [Fact]
        public async Task APaymentCoveringAnExpenseSettlesIt()
        {
            int supplier = 0;
            Write(db =>
            {
                var s = db.Fornecedores.Add(new FornecedorDAL { Nome = "Limpezas Lda" });
                db.SaveChanges();
                supplier = s.Id;
            });
            // The rubric is saved first so its generated Id can be set on the expense.
            var rubric = new RubricEntity { Name = "Limpeza" };
            using (var core = new VELTADEXCoreContext())
            {
                core.Rubric.Add(rubric);
                core.SaveChanges();
            }
            var expenses = new ExpenseService(Core);
            var service = new FinancialMovementsCentralizedService(Core, Legacy, expenses, new PaymentService(Core), null, null, null);
            // No commonhold row is written for B08; the expense refers to it only by its code.
            var (inserted, id) = await service.InsertExpenseAsync(new ExpenseEntity { CommonholdId = "B08", SupplierId = supplier, RubricId = rubric.Id, ExpenseDate = DateTime.Today, Value = 80m, Description = "Limpeza de maio" });

            Assert.True(inserted);
            // The payment equals the expense value of 80, so the expense must then appear among
            // the settled ones.
            Assert.True(await service.InsertPaymentAsync(new PaymentEntity { ExpenseId = id, Value = 80m, PaymentDate = DateTime.Today }, PaymentContextTypeEnum.Expense));

            var settled = await service.GetCommonHoldExpensesAsync(new ExpenseListFilters { CommonholdId = "B08", LiquidationState = LiquidationStateEnum.Settled });
            var entry = Assert.Single(settled.Expenses);
            Assert.Equal(("Limpezas Lda", "Limpeza", 80m), (entry.SupplierName, entry.RubricName, entry.Payments.Single().Value));
        }

        /// <summary>
        /// Three units of one owner: A with an insurer, a policy and an expiry of yesterday; B
        /// expiring in a year; C on the collective policy with no expiry date. The attorney's email
        /// is stored with spaces around it.
        /// </summary>
        private static void WriteInsuredUnits(string commonhold)
        {
            Write(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = commonhold, Nome = "Edifício Seguro " + commonhold, Estado = "1" });
                var company = db.TCompanhia.Add(new TCompanhia { Nome = "Seguros Atlântico" });
                var attorney = db.TProcurador.Add(new TProcurador { Nome = "Dr. Vasco", Email = " vasco@example.pt " });
                // Saved so the attorney's generated key can be set on the owner, whose key is in
                // turn saved before the units use it.
                db.SaveChanges();
                var owner = db.TPagador.Add(new TPagador { Nome = "Marta Seguro", Email = "marta@example.pt", CodProcurador = attorney.CodProcurador });
                db.SaveChanges();
                db.TFraccao.Add(new TFraccao { CodCondominio = commonhold, CodFraccao = "A", Nome = "1º Esq", CodProprietario = owner.CodPagador, CodCompanhia = company.CodCompanhia, NApolice = "AP-1", DtExpiracao = DateTime.Today.AddDays(-1) });
                db.TFraccao.Add(new TFraccao { CodCondominio = commonhold, CodFraccao = "B", Nome = "1º Dto", CodProprietario = owner.CodPagador, DtExpiracao = DateTime.Today.AddYears(1) });
                db.TFraccao.Add(new TFraccao { CodCondominio = commonhold, CodFraccao = "C", Nome = "2º Esq", CodProprietario = owner.CodPagador, PagaSegColect = true });
            });
        }

        [Fact]
        public void ExpiredIndividualInsurancesAreThoseOfUnitsOutsideTheCollectivePolicy()
        {
            WriteInsuredUnits("B09");

            var expired = new IndividualInsuranceService(Serilog.Log.Logger, Legacy).GetExpired().Where(x => x.CommonholdId == "B09").ToList();

            // Only unit A is expected: B has not expired, and C pays the collective insurance.
            var policy = Assert.Single(expired);
            // The attorney contact must come back trimmed of the spaces it was stored with.
            Assert.Equal(("A", "Seguros Atlântico", "vasco@example.pt"), (policy.UnitId, policy.PolicyInsurer, policy.AttourneyContacts.Single()));
        }

        [Fact]
        public async Task ANewLitigationIsStoredWithItsCreationAuditedForTheUser()
        {
            // A static user id, expected below as the audit log's CreatedBy.
            Authority.User.Id = 7;
            var service = new LitigationService(new LitigationRepository(Core, new VELTADEXUserService(new VELTADEXCoreContext())));

            var created = await service.InsertLitigationAsync(new Litigation("B10", new Litigator(0, "Advogados & Associados", "Rua da Lei", "", ""), "Dívida de quotas", 500m, DateTime.Today, null, DateTime.Now, 7, null, null));

            // Single with a predicate: the B10 filter must return exactly one litigation, and that
            // litigation must belong to B10.
            var stored = Assert.Single(await service.GetLitigationsAsync(new SearchFilter { CommonholdId = "B10" }), l => l.CommonholdId == "B10");
            Assert.Equal(("Advogados & Associados", true), (stored.Litigator.Name, stored.Active));
            // A fresh context reads the audit log as it was stored, not as the service's context
            // tracked it.
            using (var core = new VELTADEXCoreContext())
                Assert.Equal(7, core.LitigationAuditLog.Single(a => a.LitigationId == created.Id).CreatedBy);
        }

        [Fact]
        public async Task AnExtraordinaryBudgetIsSplitIntoMonthlyInstalments()
        {
            Authority.User.Id = 7;
            var service = new ExtraordinaryBudgetService(Core);
            // The budget is 300 over 3 instalments from 20 March 2024; unit A carries all 300 and
            // unit B nothing.
            var budget = new ExtraordinaryBudget
            {
                CommonholdId = "B11", Description = "Pintura", Value = 300m, Installments = 3, StartDate = new DateTime(2024, 3, 20),
                Details = new List<ExtraordinaryBudgetDistribution> { new ExtraordinaryBudgetDistribution { UnitId = "A", ZoneId = 1, Value = 300m }, new ExtraordinaryBudgetDistribution { UnitId = "B", ZoneId = 1, Value = 0m } }
            };

            var (success, id) = await service.InsertExtraordinaryBudgetAsync(budget);

            Assert.True(success);
            var details = (await service.GetCommonholdExtraordinaryBudgetAsync(id)).Details.OrderBy(d => d.Date).ToList();
            // Each instalment is dated on the first of its month, starting with the month of
            // StartDate: 20 March gives 1 March, 1 April and 1 May.
            Assert.Equal(new[] { new DateTime(2024, 3, 1), new DateTime(2024, 4, 1), new DateTime(2024, 5, 1) }, details.Select(d => d.Date));
            // 300 / 3 gives 100 per line, and unit B, with value 0, gets no lines at all.
            Assert.All(details, d => Assert.Equal(("A", 100m), (d.UnitId, d.Value)));

            // With one instalment the line is dated at the start month too.
            budget = new ExtraordinaryBudget
            {
                CommonholdId = "B11", Description = "Portão", Value = 50m, Installments = 1, StartDate = new DateTime(2024, 6, 10),
                Details = new List<ExtraordinaryBudgetDistribution> { new ExtraordinaryBudgetDistribution { UnitId = "A", ZoneId = 1, Value = 50m } }
            };
            id = (await service.InsertExtraordinaryBudgetAsync(budget)).id;
            Assert.Equal(new DateTime(2024, 6, 1), Assert.Single((await service.GetCommonholdExtraordinaryBudgetAsync(id)).Details).Date);
        }

        [Fact]
        public async Task TheExpiredInsuranceReportIsAPdfOfTheRowsWritten()
        {
            WriteInsuredUnits("B12");
            Write(db =>
            {
                // The license row is added only while the table is empty, so a row already in the
                // shared file is kept.
                if (!db.TLicenca.Any())
                    db.TLicenca.Add(new TLicenca { Nome = "Gestão Exemplo", Morada = string.Join(Environment.NewLine, "Rua Principal 1", "4400-000", "Vila Nova de Gaia"), Telefone = "220000000", Email = "geral@example.pt" });
            });
            // Maps the expired policies of B12 onto the report's row type.
            var rows = new IndividualInsuranceService(Serilog.Log.Logger, Legacy).GetExpired().Where(x => x.CommonholdId == "B12")
                .Select(x => new SegurosExpiradosReport { CommonholdName = x.CommonholdName, HolderName = x.HolderName, UnitName = x.UnitName, PolicyNumber = x.PolicyNumber, PolicyInsurer = x.PolicyInsurer });
            var persistance = new DocumentPersistance(Serilog.Log.Logger, Legacy, () => new VELTADEX.UTL.UTLDbContext());
            var generator = new ReportGenerator(persistance, Legacy, new CondominioService(Legacy, Core), new AvisoController(Legacy));

            // Code page 1252 turns the returned bytes into a string that the assertions below can
            // search.
            var pdf = Encoding.GetEncoding(1252).GetString(await generator.GeraSegurosExpiradosAsync(rows, "Envie o comprovativo.", false));

            // The output must start with the PDF header and must contain, as plain text, the
            // holder's name, the policy number and the message given to the generator.
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("Marta Seguro", pdf);
            Assert.Contains("AP-1", pdf);
            Assert.Contains("Envie o comprovativo.", pdf);
        }
    }
}
