/*
 * Each test builds a fresh TasksProgram and seeds only the rows one switch of the tasks program
 * needs. It then runs the program with that switch and checks the result: an email job queued in
 * jobs_schedule, a mail file written, or old rows removed. The helpers build on each other:
 * EquipmentContract adds to the commonhold and payer from Commonhold. QueuedBody reads back the
 * serialized body of a pending email job by its subject. The alertaDelays test also starts the
 * maintenance stub first, since that switch reads its data from it.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace VELTADEX.Tests.Tasks
{
    /// <summary>
    /// Each switch of the tasks program (VELTADEX.Tasks) run as Main builds it, on rows entered for its job.
    /// </summary>
    public class TasksTests
    {
        /// <summary>
        /// Whatever today's date, this is the 10th of the previous month: the first of this month,
        /// moved back one month, plus nine days. It matches the PayDay of 10 used below.
        /// </summary>
        private static readonly DateTime LastMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1).AddDays(9);

        /// <summary>
        /// Commonhold CC01 with state '1' and payer 7; every other seed refers to these two keys.
        /// </summary>
        private static void Commonhold(TasksProgram program)
        {
            program.Sql("INSERT INTO TCondominio (CodCondominio, Nome, Estado) VALUES ('CC01', 'Edifício Sol', '1')");
            program.Sql("INSERT INTO TPagador (CodPagador, Nome) VALUES (7, 'Ana Lopes')");
        }

        private static void EquipmentContract(TasksProgram program)
        {
            Commonhold(program);
            program.Sql("INSERT INTO EquipamentosContratosTipos (Id, Descricao, DefaultAntecedenciaAlerta) VALUES (1, 'Elevadores', 30)");
            program.Sql("INSERT INTO TFornecedor (CodFornecedor, Nome) VALUES (1, 'Elevadores Norte')");
            // expires in 5 days, alerted 10 days before
            program.Sql("INSERT INTO Equipamentos (TipoContrato, IdCondominio, IdFornecedor, Nome, Descricao, DataVencimentoContrato) VALUES (1, 'CC01', 1, 'Elevador A', 'Elevador principal', @p0)", DateTime.Today.AddDays(5));
            // The alert row ties contract type 1 to CC01 with its own lead time of 10 days, next
            // to the type's default of 30.
            program.Sql("INSERT INTO AlertasEquipamentos (Descricao, TipoEquipamento, IdCondominio, Antecedencia) VALUES ('Renovação', 1, 'CC01', 10)");
        }

        /// <summary>
        /// The ?? gives an empty string when no pending email job has this subject, so the Contains
        /// checks fail rather than work on null.
        /// </summary>
        private static string QueuedBody(TasksProgram program, string subject) =>
            (string)program.Sql("SELECT SerializedObject FROM jobs_schedule WHERE Type = 'Email' AND Description = @p0 AND Completed = 0", subject) ?? "";

        [Fact]
        public void AlertaEquipamentosQueuesTheContractsDueForRenewal()
        {
            using (var program = new TasksProgram())
            {
                EquipmentContract(program);
                program.Run("-alertaEquipamentos");
                // The queued body must name both the contract's equipment description and its
                // supplier.
                Assert.Contains("Elevador principal", QueuedBody(program, "Alertas pendentes"), StringComparison.Ordinal);
                Assert.Contains("Elevadores Norte", QueuedBody(program, "Alertas pendentes"), StringComparison.Ordinal);
            }
        }

        [Fact]
        public void AnUnmatchedSwitchRunsNothing()
        {
            using (var program = new TasksProgram())
            {
                EquipmentContract(program);
                // The switch differs from -alertaEquipamentos only in the case of one letter, and
                // the test expects no job at all in the queue.
                program.Run("-alertaequipamentos");
                // Compared with 0L because SQLite returns COUNT(*) as a long.
                Assert.Equal(0L, program.Sql("SELECT COUNT(*) FROM jobs_schedule"));
            }
        }

        [Fact]
        public void AlertaAcordosQueuesTheShortfallOfLastMonthsInstalments()
        {
            using (var program = new TasksProgram())
            {
                Commonhold(program);
                program.Sql("INSERT INTO SettlementTypes (Id, Description) VALUES (1, 'Prestações')");
                // A settlement of 300 for payer 7 in CC01, with PayDay 10 and one instalment of
                // 100 due on LastMonth. The receipt of 40, two days later, is the only payment.
                program.Sql("INSERT INTO Settlements (Id, CommonholdId, HolderId, SettlementTypeId, Sum, PayDay, Status) VALUES (1, 'CC01', 7, 1, 300, 10, 1)");
                program.Sql("INSERT INTO SettlementDetails (PaymentDate, Ammount, \"Order\", SettlementId) VALUES (@p0, 100, 1, 1)", LastMonth);
                program.Sql("INSERT INTO TRecibo (CodCondominio, NRecibo, Data, CodPagador, Valor) VALUES ('CC01', 1, @p0, 7, 40)", LastMonth.AddDays(2));
                program.Run("-alertaAcordos");
                var body = QueuedBody(program, "Alertas pendentes");
                Assert.Contains("Ana Lopes", body, StringComparison.Ordinal);
                // 100 due, 40 paid
                Assert.Contains(">60.00<", body, StringComparison.Ordinal);
            }
        }

        [Fact]
        public void AlertaCobrancasQueuesThePayersWhoseCollectionIsSettled()
        {
            using (var program = new TasksProgram())
            {
                Commonhold(program);
                // A collection state row links payer 7 to CC01; the payer's name must then appear
                // in the queued alert.
                program.Sql("INSERT INTO CobrancaPagadoresEstados (IDCobrancaEstado, CodPagador, CodCondominio) VALUES (1, 7, 'CC01')");
                program.Run("-alertaCobrancas");
                Assert.Contains("Ana Lopes", QueuedBody(program, "Alertas pendentes"), StringComparison.Ordinal);
            }
        }

        [Fact]
        public void AsyncJobsWritesTheQueuedMailsToThePickupFolderAndMarksThemSent()
        {
            using (var program = new TasksProgram())
            {
                // A pending email job whose SerializedObject holds the message as JSON. -asyncJobs
                // should turn it into a single .eml file in the program's mail folder.
                program.Sql("INSERT INTO jobs_schedule (Type, Description, Priority, MaxRetries, SerializedObject, CreatedOn) VALUES ('Email', 'Aviso de Cobrança', 50, 5, @p0, @p1)",
                    "{\"From\":0,\"To\":\"ana@exemplo.example\",\"Subject\":\"Aviso de Cobranca\",\"Body\":\"Quota de maio\",\"IsBodyHtml\":false}", DateTime.Now);
                program.Run("-asyncJobs");
                // Single demands exactly one written mail file.
                var mail = File.ReadAllText(Directory.GetFiles(Path.Combine(program.Folder, "mail"), "*.eml").Single());
                Assert.Contains("Subject: Aviso de Cobranca", mail, StringComparison.Ordinal);
                Assert.Contains("ana@exemplo.example", mail, StringComparison.Ordinal);
                // After sending, the job's row must be flagged Completed.
                Assert.Equal(1L, program.Sql("SELECT COUNT(*) FROM jobs_schedule WHERE Completed = 1"));
            }
        }

        [Fact]
        public void AlertaDelaysQueuesTheOverdueInterventionsOfEachTechnician()
        {
            using (var program = new TasksProgram())
            {
                Commonhold(program);
                // The stub's data: one priority whose options set delayDays to 1, one status, one
                // technician, and one intervention in CC01 created ten days ago, well past one
                // day.
                program.StartMaintenance("{\"Priorities\":[{\"Id\":1,\"Name\":\"Urgente\",\"Options\":\"{\\\"delayDays\\\":1}\"}],\"Statuses\":[{\"Id\":1,\"Name\":\"Novo\"}]," +
                    "\"Technicians\":[{\"Id\":1,\"Name\":\"Rui Costa\",\"Email\":\"rui@tecnicos.example\"}]," +
                    $"\"Interventions\":[{{\"Id\":1,\"CommonholdId\":\"CC01\",\"PriorityId\":1,\"StatusId\":1,\"TechnicianId\":1,\"CreatedOn\":\"{DateTime.Now.AddDays(-10):s}\",\"InitialObservations\":\"Fuga de água\"}}]}}");
                program.Run("-alertaDelays");
                // This switch queues its mail under its own subject, not the one the alert
                // switches use.
                var body = QueuedBody(program, "Atrasos de Serviço");
                Assert.Contains("Rui Costa", body, StringComparison.Ordinal);
                Assert.Contains("Fuga de", body, StringComparison.Ordinal);
            }
        }

        [Fact]
        public void CleanHistoryDeletesOldSentJobsAndKeepsRecentOnes()
        {
            using (var program = new TasksProgram())
            {
                // Two completed jobs, last sent 90 and 10 days ago.
                foreach (var days in new[] { 90, 10 })
                    program.Sql("INSERT INTO jobs_schedule (Type, Description, Completed, MaxRetries, LastSentOn) VALUES ('Email', 'Alertas pendentes', 1, 5, @p0)", DateTime.Now.AddDays(-days));
                program.Run("-cleanHistory");
                // Only one row may remain. A LastSentOn later than 11 days ago shows it is the
                // 10-day one.
                Assert.Equal(1L, program.Sql("SELECT COUNT(*) FROM jobs_schedule"));
                Assert.True((DateTime)program.Sql("SELECT LastSentOn FROM jobs_schedule") > DateTime.Now.AddDays(-11));
            }
        }
    }
}
