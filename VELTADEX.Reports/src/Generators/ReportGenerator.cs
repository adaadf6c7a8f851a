/*
 * Builds the desktop's PDF reports from database rows and the caller's lists. Most methods
 * announce a run through the base class's Started event and close it with Ended, or with Cancelled
 * when there is nothing to make. Payment notices are grouped per commonhold and payer, and each
 * group is paired with its debt total and unused credit. Each group is then e-mailed as its own
 * PDF and/or gathered into one letters PDF. Meeting notices, proxies and absence letters first
 * read the meeting and the commonhold, then render and save their PDF, and may store it through
 * SaveDocumento under the next version number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Reporting.WinForms;
using VELTADEX.Controllers;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.Interfaces;
using VELTADEX.Reports.DTO;
using VELTADEX.Reports.Models;
using VELTADEX.UTL;

namespace VELTADEX.Reports.Generators
{
    /// <summary>
    /// The desktop's and the tasks' reports: payment notices, meeting notices and proxies, the
    /// exercise analysis, the owners' identification and the expired insurance list.
    /// </summary>
    public class ReportGenerator : ReportGeneratorBase
    {
        /// <summary>
        /// Supplies the notices of each commonhold for the list-of-commonholds overload of
        /// GeraAvisos.
        /// </summary>
        private readonly AvisoController _avisoController;

        public ReportGenerator(IPersistanceHandler persistanceHandler, Func<IGCIEntitiesContext> dbContextFactory, ICondominioService condominio, AvisoController avisoController, CancellationTokenSource tokenSource = null)
            : base(persistanceHandler, dbContextFactory, condominio, tokenSource?.Token)
        {
            _avisoController = avisoController;
        }

        /// <summary>
        /// The payer's credit still to use in the commonhold.
        /// </summary>
        public static decimal GetSumCreditos(IGCIEntitiesContext context, string condominio, int codCondomino)
        {
            // The ?? 0 turns a null sum into zero, so a payer with no credit rows in the
            // commonhold gets 0.
            return context.TCredito
                .Where(x => x.CodCondominio == condominio && x.CodPagador == codCondomino)
                .Sum(x => x.Credito) ?? 0;
        }

        /// <summary>
        /// The notices of each commonhold that the filter selects.
        /// </summary>
        public void GeraAvisos(List<CondominioKey> condominios, SearchFilter filter, string mensagem, string debitos)
        {
            var avisos = new List<Aviso>();
            foreach (var condominio in condominios)
            {
                // Each commonhold gets its own search, built from filter.Clone() with its
                // CommonholdId set. The given filter is then passed on to the other overload for
                // its send flags and date.
                var search = filter.Clone();
                search.CommonholdId = condominio.ID;
                avisos.AddRange(_avisoController.GetAvisos(search));
            }
            GeraAvisos(avisos, filter, mensagem, debitos);
        }

        /// <summary>
        /// One PDF of notices per payer: e-mailed to the payers notified by e-mail, and one letter
        /// file of the payers notified by letter (as "TipoEnvioAviso" of the filter asks).
        /// </summary>
        public void GeraAvisos(List<Aviso> avisos, SearchFilter filter, string mensagem, string debitos)
        {
            var tipo = "Aviso";
            OnReportStarted(new GeraReportEventArgs(tipo));
            // A null or empty list fires Cancelled after Started and makes no PDF.
            if (avisos == null || !avisos.Any())
            {
                OnReportCancelled(new GeraReportMessageEventArgs("Sem avisos a processar!", tipo));
                return;
            }

            // With no filter or no flag, the mode is None: neither the e-mail nor the letter
            // branch runs, and only the progress events are fired.
            var envio = filter?.GetFilter<Aviso.Notificacao>("TipoEnvioAviso") ?? Aviso.Notificacao.None;
            var param = new List<ReportParameter> { new ReportParameter("Mensagem", mensagem ?? string.Empty), new ReportParameter("Debitos", debitos ?? string.Empty) };
            var cartas = new List<Aviso>();
            var sums = new List<AvisoReportSum>();
            // Grouped by commonhold and payer together, so a payer in two commonholds gets two
            // PDFs and two sums.
            var porPagador = avisos.GroupBy(x => new { x.CodCondominio, x.CodCondomino }).ToList();
            var done = 0;
            foreach (var pagador in porPagador)
            {
                // Cancellation is checked before each payer. E-mails already sent stay sent, and
                // the letters gathered so far are not saved.
                if (_token.IsCancellationRequested)
                {
                    OnReportCancelled(new GeraReportMessageEventArgs("Geração de avisos cancelada.", tipo));
                    return;
                }

                // The group's first notice supplies the contact data and the keys for the credit
                // lookup.
                var aviso = pagador.First();
                decimal credito;
                // A fresh context per payer, disposed as soon as the credit is read.
                using (var context = dbContextFactory())
                    credito = GetSumCreditos(context, aviso.CodCondominio, aviso.CodCondomino);
                // Pairs the payer's total debt across the group's notices with the credit still
                // unused.
                var sum = new AvisoReportSum(aviso.CodCondomino, pagador.Sum(x => x.Debito), credito);
                // The attorney's addresses are used when there is an attorney with at least one;
                // otherwise the owner's addresses are used.
                var emails = aviso.CodProcurador > 0 && aviso.EmailsProcurador.Any() ? aviso.EmailsProcurador : aviso.EmailsCondomino;

                // The filter and the payer's own TipoEnvio must both allow e-mail, and an address
                // must exist. A payer allowed both ways gets an e-mail and also a letter.
                if (envio.HasFlag(Aviso.Notificacao.Email) && aviso.TipoEnvio.HasFlag(Aviso.Notificacao.Email) && emails.Any())
                {
                    var pdf = GeneratePDF(tipo, ReportFormat.A4, pagador.ToList(), new[] { sum }, (IEnumerable<Aviso>)null, param);
                    // The mail's date is the filter's MinDate, or the current time when there is
                    // none.
                    PersistanceHandler.SendMail(tipo, null, new Dictionary<string, byte[]> { { "Avisos.pdf", pdf } }, aviso.NomeCondomino, aviso.NomeCondominio,
                        filter?.MinDate ?? DateTime.Now, emails, "Avisos de pagamento " + aviso.NomeCondominio,
                        "Exmo(a) Sr.(a) " + aviso.NomeCondomino + "," + Environment.NewLine + Environment.NewLine + "Junto enviamos os avisos de pagamento.");
                }
                if (envio.HasFlag(Aviso.Notificacao.Carta) && aviso.TipoEnvio.HasFlag(Aviso.Notificacao.Carta))
                {
                    cartas.AddRange(pagador);
                    sums.Add(sum);
                }
                // Integer percent after each payer: with 3 payers it reports 33, 66, then 100.
                OnReportPercent(new GeraReportPercentEventArgs(100 * ++done / porPagador.Count, tipo));
            }

            if (cartas.Any())
            {
                // All letters share one PDF, with one sum per payer in the second dataset.
                var pdf = GeneratePDF(tipo, ReportFormat.A4, cartas, sums, (IEnumerable<Aviso>)null, param);
                PersistanceHandler.SavePDF(tipo, null, pdf, "Cartas", true);
            }
            OnReportEnded(new GeraReportEventArgs(tipo));
        }

        /// <summary>
        /// The meeting's notice to every owner of the commonhold: e-mailed to those with an address,
        /// on paper for the others when confirm agrees. The letters are stored as a document of the
        /// meeting.
        /// </summary>
        public void GeraAvisosConvocatoria(EntitySearchFilter filter, List<PagadorKey> registos, string local, short ata, int assembleia, DateTime data, Func<string, bool> confirm)
        {
            var doc = DocumentoKey.TipoDocumento.Convocatoria;
            OnReportStarted(new GeraReportEventArgs(doc.Description));

            // A positive meeting number loads that meeting; otherwise the meeting is found from
            // the filter.
            var meeting = assembleia > 0 ? AssembleiaController.GetAssembleia(assembleia) : AssembleiaController.FindAssembleia(filter);
            // Blocks on the async call until the commonhold is read.
            var condominio = CondominioService.GetCondominioAsync(filter.CommonholdId).Result;
            // One row per owner returned for the commonhold. The attorney's e-mails are used when
            // the owner has an attorney with at least one address. Registo takes the Tag of the
            // first registos entry whose ID is the owner's code, or null when there is none.
            var rows = PagadorController.GetProprietariosByCondominio(filter.CommonholdId).Select(c => new ConvocatoriaReport
            {
                CodCondominio = condominio.Key.ID,
                NomeCondominio = condominio.Key.Nome,
                MoradaCondominio = condominio.Morada,
                CodCondomino = c.CodCondomino,
                NomeCondomino = c.Nome,
                NomeConjuge = c.NomeConjuge,
                MoradaCondomino = string.IsNullOrWhiteSpace(c.MoradaFacturacao) ? c.Morada : c.MoradaFacturacao,
                EmailsCondomino = c.CodProcurador > 0 && c.Procurador.Emails.Any() ? c.Procurador.Emails : c.Emails,
                NomeProcurador = c.Procurador?.Nome,
                MoradaProcurador = c.Procurador?.Morada,
                CodAssembleia = meeting.Key.ID,
                LocalAssembleia = meeting.LocalAssembleia,
                Tipo = meeting.Tipo,
                DataAssembleia = meeting.Key.Data,
                DataAlternativaAssembleia = meeting.DataAlternativaAssembleia,
                OrdemTrabalhos = meeting.OrdemTrabalhos,
                Registo = registos.FirstOrDefault(r => r.ID == c.CodCondomino)?.Tag
            }).ToList();

            // With no owners, the run is cancelled before any mail or file is made.
            if (!rows.Any())
            {
                OnReportCancelled(new GeraReportMessageEventArgs("Sem convocatórias a processar!", doc.Description));
                return;
            }

            var param = new List<ReportParameter> { new ReportParameter("Local", local ?? string.Empty), new ReportParameter("Data", data.ToShortDateString()) };
            // One PDF and one mail per owner with addresses, each mail carrying only that owner's
            // notice.
            foreach (var row in rows.Where(r => r.EmailsCondomino.Any()))
            {
                var pdf = GeneratePDF(doc.ToString(), ReportFormat.A4, new[] { row }, (IEnumerable<ConvocatoriaReport>)null, (IEnumerable<ConvocatoriaReport>)null, param);
                PersistanceHandler.SendMail(doc.ToString(), null, new Dictionary<string, byte[]> { { $"{doc}.pdf", pdf } }, row.NomeCondomino, row.NomeCondominio, data, row.EmailsCondomino,
                    "Convocatória da assembleia de " + row.NomeCondominio, "Exmo(a) Sr.(a) " + row.NomeCondomino + "," + Environment.NewLine + Environment.NewLine + "Junto enviamos a convocatória.");
            }

            var cartas = rows.Where(r => !r.EmailsCondomino.Any()).ToList();
            // The confirm question is asked only when some owners have no e-mail, and its text
            // gives their count. A false answer skips the paper notices and the stored document,
            // but the run still ends normally.
            if (cartas.Any() && confirm($"Há {cartas.Count} condóminos sem email. Gerar as convocatórias em papel?"))
            {
                var pdf = GeneratePDF(doc.ToString(), ReportFormat.A4, cartas, (IEnumerable<ConvocatoriaReport>)null, (IEnumerable<ConvocatoriaReport>)null, param);
                PersistanceHandler.SavePDF(doc.ToString(), null, pdf, condominio.Key.Nome.ToPathSafeString(), true);
                // Only the paper notices are stored as the meeting's document; the e-mailed ones
                // are not.
                SaveDocumento(doc, condominio.Key.ID, meeting.Key.ID, ata, pdf);
            }
            OnReportEnded(new GeraReportEventArgs(doc.Description));
        }

        /// <summary>
        /// The proxy forms of the meeting on the filter's date, one per owner's unit, stored as a
        /// document of the meeting.
        /// </summary>
        public void GeraProcuracoes(EntitySearchFilter filter)
        {
            var doc = DocumentoKey.TipoDocumento.Procuracao;
            OnReportStarted(new GeraReportEventArgs(doc.Description));

            // The meeting is always found from the filter here, and its Ata is later used for the
            // stored document.
            var meeting = AssembleiaController.FindAssembleia(filter);
            var condominio = CondominioService.GetCondominioAsync(filter.CommonholdId).Result;
            List<ProcuracaoReport> rows;
            using (var context = dbContextFactory())
            {
                // The inner join drops units with no owner. It yields one row per unit, in
                // unit-code order, so an owner of 3 units gets 3 forms. The query is fetched with
                // ToList before the projection, so the ToString calls and the meeting fields are
                // applied in memory.
                rows = (from f in context.TFraccao
                        join p in context.TPagador on f.CodProprietario equals (int?)p.CodPagador
                        where f.CodCondominio == filter.CommonholdId
                        orderby f.CodFraccao
                        select new { f, p }).ToList()
                    .Select(x => new ProcuracaoReport
                    {
                        CodCondominio = condominio.Key.ID,
                        NomeCondominio = condominio.Key.Nome,
                        MoradaCondominio = condominio.Morada,
                        CodCondomino = x.p.CodPagador,
                        NomeCondomino = x.p.Nome,
                        NomeConjuge = x.p.Conjuge,
                        CodAssembleia = meeting.Key.ID,
                        DataAssembleia = meeting.Key.Data,
                        DataAlternativaAssembleia = meeting.DataAlternativaAssembleia,
                        CodFracao = x.f.CodFraccao,
                        NomeFracao = x.f.Nome,
                        Permilagem = x.f.Permilagem?.ToString(),
                        Area = x.f.Area?.ToString(),
                        Votos = x.f.NVotos?.ToString()
                    }).ToList();
            }

            // A commonhold with no owned units is cancelled with no PDF and no stored document.
            if (!rows.Any())
            {
                OnReportCancelled(new GeraReportMessageEventArgs("Sem procurações a processar!", doc.Description));
                return;
            }

            var pdf = GeneratePDF(doc.ToString(), ReportFormat.A4, rows, (IEnumerable<ProcuracaoReport>)null, (IEnumerable<ProcuracaoReport>)null, new List<ReportParameter>());
            PersistanceHandler.SavePDF(doc.ToString(), null, pdf, condominio.Key.Nome.ToPathSafeString(), true);
            // Unlike the other meeting documents, the minute number comes from the meeting's key
            // rather than from a parameter.
            SaveDocumento(doc, condominio.Key.ID, meeting.Key.ID, meeting.Key.Ata, pdf);
            OnReportEnded(new GeraReportEventArgs(doc.Description));
        }

        /// <summary>
        /// The exercise analysis of the commonhold: expenses, revenues and balances of the period.
        /// </summary>
        public void GeraAnaliseExercicios(CondominioKey condominio, DateTime dataMin, DateTime dataMax, List<DespesaView> despesas, List<ReceitaView> receitas, List<SaldoView> saldos)
        {
            var tipo = "AnaliseExercicio";
            OnReportStarted(new GeraReportEventArgs(tipo));
            var param = new List<ReportParameter>
            {
                new ReportParameter("Condominio", condominio.Nome),
                new ReportParameter("DataInicio", dataMin.ToShortDateString()),
                new ReportParameter("DataFim", dataMax.ToShortDateString())
            };
            // The three lists fill the three datasets in order: expenses, revenues, balances. No
            // empty check is made, so an empty period still renders.
            var pdf = GeneratePDF(tipo, ReportFormat.A4, despesas, receitas, saldos, param);
            PersistanceHandler.SavePDF(tipo, null, pdf, condominio.Nome.ToPathSafeString(), true);
            OnReportEnded(new GeraReportEventArgs(tipo));
        }

        /// <summary>
        /// The identification of the commonhold's current owners, opened as a PDF.
        /// </summary>
        public async Task GenerateIdentificacaoCondominosReportAsync(string condominioId)
        {
            var tipo = "IdentificacaoCondominos";
            OnReportStarted(new GeraReportEventArgs(tipo));
            // Copies each identification record field for field into the report's row type.
            var rows = (await CondominioService.GetIdentificacaoCondominosAsync(condominioId).ConfigureAwait(false))
                .Select(x => new CommonholdHoldersInformationReport
                {
                    UnitId = x.UnitId,
                    UnitName = x.UnitName,
                    CommonholdId = x.CommonholdId,
                    LandlordId = x.LandlordId,
                    CommonholdName = x.CommonholdName,
                    Address = x.Address,
                    HolderId = x.HolderId,
                    HolderName = x.HolderName,
                    VATNumber = x.VATNumber,
                    IdNumber = x.IdNumber,
                    SpouseName = x.SpouseName,
                    SpouseCCNumber = x.SpouseCCNumber,
                    SpouseVATNumber = x.SpouseVATNumber
                }).ToList();

            // Rendered in landscape A4, unlike the other reports.
            var pdf = GeneratePDF(tipo, ReportFormat.A4_Landscape, rows, (IEnumerable<CommonholdHoldersInformationReport>)null, (IEnumerable<CommonholdHoldersInformationReport>)null, new List<ReportParameter>());
            // The folder is named by the commonhold's ID here, not by its name.
            PersistanceHandler.SavePDF(tipo, null, pdf, condominioId, true);
            OnReportEnded(new GeraReportEventArgs(tipo));
        }

        /// <summary>
        /// The list of a holder's expired (or unrecorded) unit insurances, with the letter's text;
        /// saved and opened when asked.
        /// </summary>
        public async Task<byte[]> GeraSegurosExpiradosAsync(IEnumerable<SegurosExpiradosReport> seguros, string texto, bool abrirFicheiro)
        {
            var tipo = "SegurosExpirados";
            // GeneratePDF runs on a thread-pool thread. This method raises no Started or Ended
            // events.
            var pdf = await Task.Run(() => GeneratePDF(tipo, ReportFormat.A4, seguros.ToList(), (IEnumerable<SegurosExpiradosReport>)null, (IEnumerable<SegurosExpiradosReport>)null,
                new List<ReportParameter> { new ReportParameter("Texto", texto ?? string.Empty) })).ConfigureAwait(false);
            // Opening needs at least one row, since the folder is named after the first row's
            // HolderName; the PDF is returned either way.
            if (abrirFicheiro)
                PersistanceHandler.SavePDF(tipo, null, pdf, seguros.First().HolderName.ToPathSafeString(), true);
            return pdf;
        }

        /// <summary>
        /// The letters to the owners absent from the meeting (registos: the absentees, each with
        /// its registered letter's number as Tag), stored as a document of the meeting.
        /// </summary>
        public void GeraAusencias(EntitySearchFilter filter, List<PagadorKey> registos, short ata, int assembleia, DateTime data)
        {
            var doc = DocumentoKey.TipoDocumento.Ausencias;
            OnReportStarted(new GeraReportEventArgs(doc.Description));

            var meeting = AssembleiaController.GetAssembleia(assembleia);
            var condominio = CondominioService.GetCondominioAsync(filter.CommonholdId).Result;
            // The join keeps only owners whose code appears in registos. An entry matching no
            // owner is dropped, and a code listed twice gives two letters. Registo takes each
            // entry's Tag.
            var rows = PagadorController.GetProprietariosByCondominio(filter.CommonholdId).Join(registos, c => c.CodCondomino, r => r.ID, (c, r) => new AusenciaReport
            {
                CodCondominio = condominio.Key.ID,
                NomeCondominio = condominio.Key.Nome,
                MoradaCondominio = condominio.Morada,
                CodCondomino = c.CodCondomino,
                NomeCondomino = c.Nome,
                NomeConjuge = c.NomeConjuge,
                MoradaCondomino = string.IsNullOrWhiteSpace(c.MoradaFacturacao) ? c.Morada : c.MoradaFacturacao,
                NomeProcurador = c.Procurador?.Nome,
                MoradaProcurador = c.Procurador?.Morada,
                CodAssembleia = meeting.Key.ID,
                DataAssembleia = meeting.Key.Data,
                Registo = r.Tag
            }).ToList();

            // With no matching absentees, the run is cancelled and nothing is stored.
            if (!rows.Any())
            {
                OnReportCancelled(new GeraReportMessageEventArgs("Sem ausências a processar!", doc.Description));
                return;
            }

            var pdf = GeneratePDF(doc.ToString(), ReportFormat.A4, rows, (IEnumerable<AusenciaReport>)null, (IEnumerable<AusenciaReport>)null, new List<ReportParameter> { new ReportParameter("Data", data.ToShortDateString()) });
            // Not opened here: the letters are listed with the meeting's documents, where they open.
            PersistanceHandler.SavePDF(doc.ToString(), null, pdf, condominio.Key.Nome.ToPathSafeString(), false);
            // Stores the letters under the meeting's ID with the given minute number.
            SaveDocumento(doc, condominio.Key.ID, meeting.Key.ID, ata, pdf);
            OnReportEnded(new GeraReportEventArgs(doc.Description));
        }

        /// <summary>
        /// Stores a meeting's document at the next version of its type.
        /// </summary>
        private void SaveDocumento(DocumentoKey.TipoDocumento tipo, string condominio, int assembleia, short? ata, byte[] pdf)
        {
            int versao;
            using (var context = dbContextFactory())
            {
                var tipoId = (int)tipo;
                // Finds the highest version stored for the same commonhold, meeting and type;
                // DefaultIfEmpty(0) makes it 0 when there is none. Existing versions 1 and 2 lead
                // to 3, and a first save gets 1.
                versao = context.Documentos.Where(d => d.CodCondominio == condominio && d.CodAssembleia == assembleia && d.Tipo == tipoId)
                    .Select(d => d.Versao).DefaultIfEmpty(0).Max();
            }
            // The new row keeps the PDF bytes, the current time as issue date, and the type as its
            // integer value.
            PersistanceHandler.SaveDB(new Documento
            {
                CodCondominio = condominio,
                CodAssembleia = assembleia,
                Ata = ata,
                DataEmissao = DateTime.Now,
                PDF = pdf,
                Tipo = (int)tipo,
                Versao = versao + 1
            });
        }
    }
}
