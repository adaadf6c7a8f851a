/*
 * Runs the data layer against the SQLite file: every entity set of the three contexts, login
 * against user rows, the current-account and charge-suggestion procedures, and the cleanup of sent
 * jobs. Each test writes through one context and disposes it. It then reads back through a new
 * context, so results come from the file and not from entities the first context still tracks. The
 * file is removed once, before the class's first test, so a run starts from the schema's own rows
 * plus what these tests add.
 */
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.DAL;
using VELTADEX.Entities.People;
using VELTADEX.UTL;
using VELTADEX.UTL.Models;
using Xunit;

namespace VELTADEX.Tests.Database
{
    /// <summary>
    /// The DAL on the SQLite file that stands in for SQL Server: a fresh file per run of this class,
    /// made from Database/VELTADEX.sql by whichever context opens it first.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// A static constructor runs once per run, before any test of the class. File.Delete does
        /// nothing when the file is absent, so a first run needs no file.
        /// </summary>
        static DatabaseTests() => File.Delete(Settings.DataSource);

        /// <summary>
        /// Reflection picks every public DbSet&lt;&gt; property of each context. Take(1).ToList()
        /// forces a real query for each one. The cast to IQueryable&lt;object&gt; works because
        /// that interface is covariant over entity classes.
        /// </summary>
        [Fact]
        public void EverySetOfTheContextsReadsFromTheSchema()
        {
            // A table or column that the schema lacks fails its query.
            foreach (var open in new Func<DbContext>[] { () => new VELTADEXEntitiesContext(), () => new VELTADEXCoreContext(), () => new UTLDbContext() })
                using (var context = open())
                    foreach (var set in context.GetType().GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
                        ((IQueryable<object>)set.GetValue(context)).Take(1).ToList();
        }

        [Fact]
        public async Task LoginIsCheckedAgainstTheUserRows()
        {
            // The schema's first login is an administrator.
            Assert.True(await new Authority("admin", "admin").ValidateLogin());
            // Authority.User is static and replaced by each successful ValidateLogin, so every
            // assert below reads the user of the latest login.
            Assert.True(Authority.User.IsAdmin);

            var rita = new VELTADEXUser { Name = "Rita", UserName = "rita", Password = "segredo" };
            // The row must be saved before the login can find it; SaveChanges also fills the Id
            // compared below.
            using (var core = new VELTADEXCoreContext())
            {
                core.Users.Add(rita);
                core.SaveChanges();
            }
            Assert.True(await new Authority("rita", "segredo").ValidateLogin());
            Assert.False(Authority.User.IsAdmin);
            // Her row's id stamps what she creates, modifies and checks.
            Assert.Equal(rita.Id, Authority.User.Id);
            // The wrong password against an existing user name is expected to return false.
            Assert.False(await new Authority("rita", "errada").ValidateLogin());
        }

        [Fact]
        public void CurrentAccountListsNoticesAndReceiptsWithTheRunningBalance()
        {
            int payer;
            using (var db = new VELTADEXEntitiesContext())
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = "CC01", Nome = "Edifício Sol", Estado = "1" });
                db.TFraccao.Add(new TFraccao { CodFraccao = "A", CodCondominio = "CC01", Nome = "R/C Esq." });
                var pagador = db.TPagador.Add(new TPagador { Nome = "Ana Lopes" });
                db.SaveChanges();
                // The payer's identity key exists only after the first SaveChanges, and both
                // notices and the receipt need it.
                payer = pagador.CodPagador;
                // Notice 1 was issued 20 days ago with a value of 50 and 20 still owed. Notice 2
                // is issued 5 days ahead.
                var aviso = db.TAviso.Add(new TAviso { CodCondominio = "CC01", CodFraccao = "A", CodPagador = payer, NAviso = 1, Valor = 50m, Debito = 20m, DtEmissao = DateTime.Today.AddDays(-20), DtVencimento = DateTime.Today.AddDays(-10), Descricao = "Quota" });
                db.TAviso.Add(new TAviso { CodCondominio = "CC01", CodFraccao = "A", CodPagador = payer, NAviso = 2, Valor = 50m, Debito = 50m, DtEmissao = DateTime.Today.AddDays(5), DtVencimento = DateTime.Today.AddDays(15), Descricao = "Quota" });
                var recibo = db.TRecibo.Add(new TRecibo { CodCondominio = "CC01", CodPagador = payer, NRecibo = 7, Valor = 30m, Data = DateTime.Today.AddDays(-5) });
                db.SaveChanges();
                // The receipt line needs recibo.CodRecibo and aviso.CodAviso, which are set only
                // by the second SaveChanges, so it is added in a third step.
                db.TLinhasRecibo.Add(new TLinhasRecibo { CodRecibo = recibo.CodRecibo, CodDoc = aviso.CodAviso, Valor = 30m });
                db.SaveChanges();
            }

            using (var db = new VELTADEXEntitiesContext())
            {
                // The notice issued after the date is left out.
                var lines = db.pr_CalculaContaCorrente(payer, "CC01", DateTime.Now.ToDayEnd()).ToList();
                Assert.Equal(new[] { "Aviso", "Recibo" }, lines.Select(l => l.TipoDocumento));
                // Traced: the notice's value of 50 gives a balance of 50, and the receipt's 30
                // brings it to 20. The balance is built from Valor, not from the notice's Debito
                // of 20.
                Assert.Equal(new[] { 50m, 20m }, lines.Select(l => l.Saldo));
                Assert.Equal(1, lines[1].CodigoDocumentoRelacao);
                // The receipt carries no unit of its own, yet its row is expected to show unit A's
                // name.
                Assert.Equal("R/C Esq.", lines[1].Nome);
            }
        }

        [Fact]
        public void ChargesSuggestTheTreatmentOfTheMostSpecificRuleTheDebtReached()
        {
            using (var db = new VELTADEXEntitiesContext())
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = "CC02", Nome = "Edifício Lua", Estado = "1" });
                var pagador = db.TPagador.Add(new TPagador { Nome = "Rui Matos" });
                db.SaveChanges();
                // The notice has 80 owed and fell due 40 days ago. That is enough for both 30-day
                // rules but not for the 60-day one.
                db.TAviso.Add(new TAviso { CodCondominio = "CC02", CodPagador = pagador.CodPagador, Valor = 80m, Debito = 80m, DtVencimento = DateTime.Today.AddDays(-40) });
                // Default rules: e-mail after 30 days, registered letter after 60; for this
                // condominium a simple letter after 30 days replaces the default e-mail.
                db.CobrancasConfig.Add(new CobrancaConfig { Nome = "Email", TipoSujeito = 0, DiasSemPagar = 30, Tratamento = 1 });
                db.CobrancasConfig.Add(new CobrancaConfig { Nome = "Registada", TipoSujeito = 0, DiasSemPagar = 60, Tratamento = 3 });
                db.CobrancasConfig.Add(new CobrancaConfig { Nome = "Carta", TipoSujeito = 1, SujeitoID = "CC02", DiasSemPagar = 30, Tratamento = 2, Modelo = 9 });
                db.SaveChanges();
            }

            using (var db = new VELTADEXEntitiesContext())
            {
                var cobranca = db.pr_CalculaCobrancas("CC02").Single();
                Assert.Equal(80m, cobranca.ValorDivida);
                // Both 30-day rules are reached. The commonhold's rule is expected to win over the
                // default one, giving treatment 2 and model 9 instead of 1.
                Assert.Equal(2, cobranca.Sugestao);
                Assert.Equal(9, cobranca.Modelo);
            }
        }

        [Fact]
        public void CleaningTheJobHistoryRemovesOnlyOldSentJobsOfTheListedKinds()
        {
            using (var db = new UTLDbContext())
            {
                // Three sent jobs. The first is 61 days old with a listed description. The second
                // has the same kind of description but is 59 days old. The third is 90 days old
                // with a description of another kind.
                db.JobSchedules.Add(new JobSchedule { Type = "Email", Description = "Aviso de Cobrança 3/2024", Completed = true, CreatedOn = DateTime.Now, LastSentOn = DateTime.Now.AddDays(-61) });
                db.JobSchedules.Add(new JobSchedule { Type = "Email", Description = "Aviso de Cobrança 4/2024", Completed = true, CreatedOn = DateTime.Now, LastSentOn = DateTime.Now.AddDays(-59) });
                db.JobSchedules.Add(new JobSchedule { Type = "Email", Description = "Outro assunto", Completed = true, CreatedOn = DateTime.Now, LastSentOn = DateTime.Now.AddDays(-90) });
                db.SaveChanges();
            }

            // With a limit of 60 days, only the 61-day "Aviso de Cobrança" job is expected to go.
            // The 59-day one is too recent, and the 90-day one is not of a listed kind.
            DBCommand.cmdCleanJobHistory(60);

            // The sorted descriptions of the whole table are compared, so this expects no other
            // job rows to be present.
            using (var db = new UTLDbContext())
                Assert.Equal(new[] { "Aviso de Cobrança 4/2024", "Outro assunto" }, db.JobSchedules.Select(j => j.Description).OrderBy(d => d).ToArray());
        }
    }
}
