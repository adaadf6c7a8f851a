/*
 * The tests add rows through the entities contexts, run one document generator built by the nested
 * Provider, then open the .docx it writes and search its body text for the expected sentences.
 * Each test uses its own commonhold code, so the rows one test adds do not reach another test's
 * document. Provider builds each service by reflection. It maps an interface to a VELTADEX class,
 * calls the widest constructor and resolves that constructor's parameters the same way. It
 * compiles Func<T> parameters into factories that call back into it. The generated files are read
 * from the Output folder under the test binaries.
 */
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using DocumentFormat.OpenXml.Packaging;
using Serilog;
using VELTADEX.Contracts;
using VELTADEX.DAL;
using VELTADEX.Documents;
using VELTADEX.Documents.TemplateBuilders;
using VELTADEX.DTO;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Expenses;
using VELTADEX.Entities.Search;
using VELTADEX.Entities.Suppliers;
using VELTADEX.UTL;
using Xunit;

namespace VELTADEX.Tests.Documents
{
    /// <summary>
    /// The document jobs of VELTADEX.Documents on rows written here, each .docx opened and read back.
    /// </summary>
    public class DocumentsTests
    {
        /// <summary>
        /// The folder where the tests look for the documents the generators write.
        /// </summary>
        private static readonly string Output = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Output");
        /// <summary>
        /// Provider keeps no state, so a new instance for each test behaves the same as a shared
        /// one.
        /// </summary>
        private readonly Provider _provider = new Provider();

        /// <summary>
        /// The static constructor runs once, before the first test of the class, and deletes the
        /// database file at Settings.DataSource so rows left by an earlier run do not mix with the
        /// ones added here. File.Delete does not fail when that file is absent.
        /// </summary>
        static DocumentsTests() => File.Delete(Settings.DataSource);

        /// <summary>
        /// InnerText joins the body's runs and table cells with no separator, which is why the
        /// assertions below expect neighbouring cells glued together, such as the unit code and
        /// name "A" and "R/C Esq." becoming "AR/C Esq.".
        /// </summary>
        private static string Text(string file)
        {
            // The package is opened read-only and is closed by the using block before the text is
            // returned.
            using (var document = WordprocessingDocument.Open(file, false))
                return document.MainDocumentPart.Document.Body.InnerText;
        }

        [Fact]
        public async Task TheMinuteHoldsTheMeetingAndTheCommonholdOfTheDatabase()
        {
            int meeting;
            using (var db = new VELTADEXEntitiesContext())
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = "DC01", Nome = "Edifício Aurora", Morada = "Rua das Flores 1", NContribuinte = "901234567", Estado = "1" });
                var assembleia = db.TAssembleia.Add(new TAssembleia { CodCondominio = "DC01", Data = new DateTime(2025, 3, 14), Hora = "21:00", Morada = "Sala do condomínio", Assunto = "Aprovação das contas de 2024" });
                var owner = db.TPagador.Add(new TPagador { Nome = "Rui Costa", Conjuge = "Inês Costa" });
                db.SaveChanges();
                // The meeting key is read only after SaveChanges has filled it in. The unit added
                // next needs the owner's key, which is filled in by the same save.
                meeting = assembleia.CodAssembleia;
                db.TFraccao.Add(new TFraccao { CodCondominio = "DC01", CodFraccao = "A", Nome = "R/C Esq.", CodProprietario = owner.CodPagador, Permilagem = 125m, NVotos = 1 });
                db.SaveChanges();
            }
            // Earlier files for minute number 12 are removed so that the Single() below finds
            // exactly one match. GetFiles would throw if the folder were missing, hence the Exists
            // check.
            Array.ForEach(Directory.Exists(Output) ? Directory.GetFiles(Output, "MinutaAta_12 *") : new string[0], File.Delete);

            // The meeting key carries minute number 12, which the file name and the title use. The
            // last date of the period comes back in the accounts line checked below.
            await _provider.Resolve<MinutaAta>().GeraMinutaAta(new CondominioKey { ID = "DC01", Nome = "Edifício Aurora" },
                new AssembleiaKey { ID = meeting, Ata = 12, Data = new DateTime(2025, 3, 14) }, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), null, 2025, true);

            // Single() throws when no file matches and when more than one does.
            var text = Text(Directory.GetFiles(Output, "MinutaAta_12 *.docx").Single());
            Assert.Contains("Minuta da ata n.º 12", text);
            // This sentence joins the meeting's time, place and subject with the commonhold's
            // name, address and tax number from the rows above.
            Assert.Contains("pelas 21:00, em Sala do condomínio, reuniu a assembleia de condóminos do Edifício Aurora, sito em Rua das Flores 1, contribuinte 901234567", text);
            Assert.Contains("Ordem de trabalhos: Aprovação das contas de 2024", text);
            // The attendance table lists the unit with its owner and spouse.
            Assert.Contains("AR/C Esq.", text);
            // The owner and spouse columns of the same row come out joined.
            Assert.Contains("Rui CostaInês Costa", text);
            // The expected date uses the current culture's short date pattern.
            Assert.Contains("Contas do exercício findo em " + new DateTime(2024, 12, 31).ToShortDateString(), text);
        }

        [Fact]
        public async Task TheNoDebtDeclarationStatesWhatThePayerStillOwes()
        {
            int payer;
            using (var db = new VELTADEXEntitiesContext())
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = "DC02", Nome = "Edifício Brisa", Morada = "Av. do Mar 20", NContribuinte = "902345678", Estado = "1" });
                var pagador = db.TPagador.Add(new TPagador { Nome = "Marta Sousa", NContribuinte = "212345678" });
                db.SaveChanges();
                payer = pagador.CodPagador;
                db.TFraccao.Add(new TFraccao { CodCondominio = "DC02", CodFraccao = "B", Nome = "1.º Dto", CodProprietario = payer });
                // Only the notice already due counts; the credit lowers it.
                db.TAviso.Add(new TAviso { CodCondominio = "DC02", CodPagador = payer, Valor = 60m, Debito = 60m, DtEmissao = DateTime.Today.AddDays(-40), DtVencimento = DateTime.Today.AddDays(-10) });
                // This notice is issued today and falls due later, so it is not owed yet.
                db.TAviso.Add(new TAviso { CodCondominio = "DC02", CodPagador = payer, Valor = 60m, Debito = 60m, DtEmissao = DateTime.Today, DtVencimento = DateTime.Today.AddDays(30) });
                db.TCredito.Add(new TCredito { CodCondominio = "DC02", CodPagador = payer, Valor = 14.5m, Credito = 14.5m, Data = DateTime.Today.AddDays(-5) });
                db.SaveChanges();
            }

            // The declaration reports success through its bool result.
            Assert.True(await _provider.Resolve<DeclaracaoNaoDivida>().GerarDeclaracao(new CondominioKey { ID = "DC02", Nome = "Edifício Brisa" }, new PagadorKey { ID = payer, Nome = "Marta Sousa" }));

            // The file name is built from the payer key alone, so no wildcard search is needed.
            var text = Text(Path.Combine(Output, "DeclaracaoNaoDivida_" + payer + ".docx"));
            // Worked value: the overdue notice of 60 minus the credit of 14.5 gives 45.5, written
            // with the current culture's currency format.
            Assert.Contains("Edifício Brisa sito Av. do Mar 20, contribuinte 902345678, declara que Marta Sousa (NIF: 212345678), condómino das frações B, tem dívida ao condomínio no valor de " + 45.5m.ToString("C2"), text);
        }

        [Fact]
        public async Task TheExpenseReportListsTheExpensesOfThePeriod()
        {
            using (var core = new VELTADEXCoreContext())
            {
                var supplier = core.Supplier.Add(new SupplierEntity { Name = "Elevadores Norte" });
                var rubric = core.Rubric.Add(new RubricEntity { Name = "Manutenção de elevadores", CreatedAt = DateTime.Now });
                // The supplier and rubric are saved first so that their Ids exist for the expense
                // rows.
                core.SaveChanges();
                core.Expense.Add(new ExpenseEntity { CommonholdId = "DC03", ExpenseNumber = "7", Description = "Revisão anual", DocumentNumber = "FT 2025/31", SupplierId = supplier.Id, RubricId = rubric.Id, ExpenseDate = new DateTime(2025, 2, 10), Value = 120.5m, CreatedAt = DateTime.Now });
                // This expense is dated after MaxDate. It must be left out, which the last
                // assertion checks through its document number.
                core.Expense.Add(new ExpenseEntity { CommonholdId = "DC03", ExpenseNumber = "8", DocumentNumber = "FT 2025/99", SupplierId = supplier.Id, RubricId = rubric.Id, ExpenseDate = new DateTime(2025, 6, 1), Value = 80m, CreatedAt = DateTime.Now });
                core.SaveChanges();
            }

            // The commonhold name given in the filter is the one printed in the heading. The
            // expenses themselves are chosen by CommonholdId and by the date bounds.
            var result = await _provider.Resolve<ExpensesDocBuilderTemplate>().GenerateExpensesDoc(new FinantialMovementsSearchFilter
            {
                CommonholdId = "DC03", CommonholdName = "Edifício Cais", MinDate = new DateTime(2025, 1, 1), MaxDate = new DateTime(2025, 3, 31)
            }, CancellationToken.None);

            // Message holds the path of the generated document here.
            var text = Text(result.Message);
            Assert.Contains("Despesas: Edifício Cais", text);
            Assert.Contains("Manutenção de elevadores", text);
            // Under its rubric's title, the expense's own description.
            Assert.Contains("Revisão anualElevadores NorteFT 2025/31" + 120.5m.ToString("C2"), text);
            Assert.DoesNotContain("FT 2025/99", text);
        }

        [Fact]
        public async Task TheIrsDeclarationStatesWhatThePayerPaidInTheYear()
        {
            int payer;
            using (var db = new VELTADEXEntitiesContext())
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = "DC05", Nome = "Edifício Estrela", Morada = "Rua do Sol 5", NContribuinte = "905678901", Estado = "1" });
                var pagador = db.TPagador.Add(new TPagador { Nome = "Paulo Reis", NContribuinte = "223456789" });
                db.SaveChanges();
                payer = pagador.CodPagador;
                db.TFraccao.Add(new TFraccao { CodCondominio = "DC05", CodFraccao = "C", Nome = "2.º Esq.", CodProprietario = payer });
                // Unit A is added after C, yet the expected sentence lists "A e C".
                db.TFraccao.Add(new TFraccao { CodCondominio = "DC05", CodFraccao = "A", Nome = "Loja", CodProprietario = payer });
                // The receipts and the credit of 2024 count; the receipt of 2025 does not.
                db.TRecibo.Add(new TRecibo { CodCondominio = "DC05", CodPagador = payer, NRecibo = 1, Data = new DateTime(2024, 3, 1), Valor = 100m });
                // A receipt timed in the evening of the year's last day still belongs to the year.
                db.TRecibo.Add(new TRecibo { CodCondominio = "DC05", CodPagador = payer, NRecibo = 2, Data = new DateTime(2024, 12, 31, 18, 0, 0), Valor = 50.25m });
                // This receipt falls in the following year and must not be counted.
                db.TRecibo.Add(new TRecibo { CodCondominio = "DC05", CodPagador = payer, NRecibo = 3, Data = new DateTime(2025, 1, 2), Valor = 999m });
                db.TCredito.Add(new TCredito { CodCondominio = "DC05", CodPagador = payer, Valor = 10m, Credito = 10m, Data = new DateTime(2024, 6, 1) });
                db.SaveChanges();
            }

            Assert.True(await _provider.Resolve<DeclaracaoIRS>().GerarDeclaracao(new CondominioKey { ID = "DC05", Nome = "Edifício Estrela" }, new PagadorKey { ID = payer, Nome = "Paulo Reis" }, 2024));

            // The file name carries the payer key and the year.
            var text = Text(Directory.GetFiles(Output, "DeclaracaoIRS_" + payer + " 2024.docx").Single());
            // Worked value: the receipts of 100 and 50.25 plus the credit of 10 give 160.25, and
            // the 999 receipt is excluded. The amount is also spelled out in words.
            Assert.Contains("Edifício Estrela sito Rua do Sol 5, contribuinte 905678901, declara que Paulo Reis (NIF: 223456789) pagou no ano de 2024 o valor de "
                + 160.25m.ToString("C2") + " (cento e sessenta euros e vinte e cinco cêntimos), relativo às frações A e C.", text);
        }

        [Fact]
        public async Task TheSaleDeclarationStatesTheDebtAndListsTheNoticesOwed()
        {
            int payer;
            using (var db = new VELTADEXEntitiesContext())
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = "DC06", Nome = "Edifício Farol", Morada = "Rua do Porto 6", NContribuinte = "906789012", Estado = "1" });
                var pagador = db.TPagador.Add(new TPagador { Nome = "Sofia Lima", NContribuinte = "234567890" });
                db.SaveChanges();
                payer = pagador.CodPagador;
                db.TFraccao.Add(new TFraccao { CodCondominio = "DC06", CodFraccao = "D", Nome = "3.º Dto", CodProprietario = payer });
                // The notice fell due ten days ago, so it is owed. Its number, 41, and its
                // description appear in the debts table checked below.
                db.TAviso.Add(new TAviso { CodCondominio = "DC06", CodPagador = payer, CodFraccao = "D", NAviso = 41, Descricao = "Quota do trimestre", Valor = 75m, Debito = 75m, DtEmissao = DateTime.Today.AddDays(-40), DtVencimento = DateTime.Today.AddDays(-10) });
                db.SaveChanges();
            }

            Assert.True(await _provider.Resolve<DeclaracaoAlienacao>().GerarDeclaracao(new CondominioKey { ID = "DC06", Nome = "Edifício Farol" }, new PagadorKey { ID = payer, Nome = "Sofia Lima" }, DateTime.Now));

            // The file name joins the payer key with today's date in yyyy-MM-dd form.
            var text = Text(Directory.GetFiles(Output, "Alienação_" + payer + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".docx").Single());
            Assert.Contains("Edifício Farol sito Rua do Porto 6, contribuinte 906789012, declara que Sofia Lima (NIF: 234567890), condómino das frações D, tem dívida ao condomínio no valor de "
                + 75m.ToString("C2") + " (setenta e cinco euros).", text);
            // The debts table lists the notice that is owed.
            Assert.Contains("41 Aviso" + DateTime.Today.AddDays(-40).ToShortDateString() + DateTime.Today.AddDays(-10).ToShortDateString() + "Quota do trimestre" + 75m.ToString("C2"), text);
        }

        [Fact]
        public async Task TheExpenseDocumentHoldsTheExpenseItWasGivenAndMarksMissingDates()
        {
            // No database rows are needed here, because the document is built only from this
            // object. Revenue is false, so the title reads "Despesa". No due date is given, so its
            // slot stays blank.
            var result = await _provider.Resolve<ExpenseOrRevenueReportBuilder>().GenerateDoc(new ReportRevenuOrExpenseDoc
            {
                Commonhold = "DC07 - Edifício Gaivota", Revenue = false, Supplier = "Limpezas Sul", Rubric = "Limpeza", Description = "Escadas de março",
                ReleaseNumber = "12", Value = 1234.5m, IssueDate = new DateTime(2025, 3, 31), PaymentDate = new DateTime(2025, 4, 10)
            }, CancellationToken.None);

            // Success must be true before Message is used as a file path.
            Assert.True(result.Success);
            var text = Text(result.Message);
            Assert.Contains("DC07 - Edifício Gaivota", text);
            Assert.Contains("Despesa n.º 12", text);
            // The missing due date is printed as the "__/__/____" placeholder between the two
            // dates that were given.
            Assert.Contains("Emissão: " + new DateTime(2025, 3, 31).ToShortDateString() + "  Vencimento: __/__/____  Pagamento: " + new DateTime(2025, 4, 10).ToShortDateString(), text);
            Assert.Contains("Limpezas Sul / Limpeza / Escadas de março", text);
            // This value uses the "N2" number format followed by " €", not the currency format
            // used by the other tests.
            Assert.Contains("Valor: " + 1234.5m.ToString("N2") + " €", text);
        }

        [Fact]
        public void AnExternalDocumentIsStoredAndReadBack()
        {
            // A temporary source file, which must still exist after indexing.
            var source = Path.GetTempFileName();
            File.WriteAllText(source, "registo predial da fração A");
            var commonhold = new CondominioKey { ID = "DC04", Nome = "Edifício Duna" };
            var manager = new DocumentManager();

            // The chain is commonhold then unit. The stored path below shows the unit name "R/C
            // Esq." turned into the folder "R_C Esq.", with the slash replaced.
            var builder = new PathBuilder().AppendCondominio(commonhold).AppendFracao(new FracaoKey { ID = "A", Nome = "R/C Esq." });
            // HolderId 5 is read back from the stored entry.
            var document = new Document { Context = DocumentContextType.LandRegistry, Owner = DocumentContextProperty.Unit, OwnerID = "A", HolderId = 5, DateEntry = DateTime.Now };
            Assert.True(manager.IndexDocument(builder, source, "RegistoPredial_A.txt", document));

            // The lookup filters by commonhold, owner kind and context. Single() requires exactly
            // one stored entry.
            var stored = manager.GetDocuments(commonhold, DocumentContextProperty.Unit, DocumentContextType.LandRegistry).Single();
            Assert.Equal(document.ID, stored.ID);
            Assert.Equal(5, stored.HolderId);
            // The stored path is relative. The next line turns it into a full path with
            // PathBuilder.GetFullPath.
            Assert.Equal(Path.Combine("Condominios", "Edifício Duna", "Fracções", "R_C Esq.", "RegistoPredial_A.txt"), stored.Path);
            Assert.Equal("registo predial da fração A", File.ReadAllText(PathBuilder.GetFullPath(stored.Path)));
            Assert.True(File.Exists(source));

            // A chain BuildPath refuses (a minute report without its meeting) files nothing.
            Assert.False(manager.IndexDocument(new PathBuilder().AppendCondominio(commonhold), source, "RelatorioAta.txt", new Document { Context = DocumentContextType.MinuteReport, Owner = DocumentContextProperty.Commonhold, DateEntry = DateTime.Now }));
            // The refused call leaves nothing stored under that context.
            Assert.Empty(manager.GetDocuments(commonhold, DocumentContextProperty.Commonhold, DocumentContextType.MinuteReport));
        }

        /// <summary>
        /// Builds each class from its widest constructor, as the programs' container does.
        /// </summary>
        private sealed class Provider : IServicesProvider
        {
            /// <summary>
            /// Get returns an object, which is cast to the requested type here.
            /// </summary>
            public T Resolve<T>() where T : class => (T)Get(typeof(T));

            /// <summary>
            /// Nothing is cached. Except for the provider and the logger, each request, and each
            /// call of a Func factory, builds new instances.
            /// </summary>
            private object Get(Type type)
            {
                if (type == typeof(IServicesProvider)) return this;
                if (type == typeof(ILogger)) return Log.Logger;
                // For Func<X>, the returned delegate calls this private Get with X each time it is
                // invoked and converts the object result to X.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Func<>))
                {
                    var made = type.GetGenericArguments()[0];
                    var get = Expression.Call(Expression.Constant(this), typeof(Provider).GetMethod(nameof(Get), BindingFlags.NonPublic | BindingFlags.Instance), Expression.Constant(made));
                    return Expression.Lambda(type, Expression.Convert(get, made)).Compile();
                }
                if (type.IsInterface)
                {
                    // The class that implements it, the one of its own name first (a generic one closed
                    // over the same arguments).
                    var wanted = type;
                    // IGCIEntitiesContext is mapped directly. Any other interface is matched
                    // against the concrete types of assemblies whose full name starts with
                    // "VELTADEX": classes assignable to it, or open generic classes implementing
                    // its generic definition. A class whose name is the interface's name without
                    // its first letter sorts first, and generic names keep their arity suffix, so
                    // I<Name>`1 matches <Name>`1. First() throws when no class qualifies.
                    var made = type == typeof(IGCIEntitiesContext) ? typeof(VELTADEXEntitiesContext)
                        : AppDomain.CurrentDomain.GetAssemblies().Where(a => a.FullName.StartsWith("VELTADEX")).SelectMany(a => a.GetTypes())
                            .Where(t => !t.IsAbstract && !t.IsInterface && (wanted.IsAssignableFrom(t) || wanted.IsGenericType && t.IsGenericTypeDefinition &&
                                t.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == wanted.GetGenericTypeDefinition())))
                            .OrderBy(t => t.Name == wanted.Name.Substring(1) ? 0 : 1).First();
                    // An open generic class is closed over the interface's own type arguments.
                    type = made.IsGenericTypeDefinition ? made.MakeGenericType(type.GetGenericArguments()) : made;
                }
                // Contexts are built with their public parameterless constructor instead of the
                // widest one.
                if (typeof(System.Data.Entity.DbContext).IsAssignableFrom(type)) return Activator.CreateInstance(type);
                // When several constructors have the same number of parameters, the first one
                // returned by GetConstructors wins.
                var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
                // Each parameter is resolved by its declared type through the same rules,
                // recursively.
                return constructor.Invoke(constructor.GetParameters().Select(p => Get(p.ParameterType)).ToArray());
            }
        }
    }
}
