/*
 * Builds the receipt-notice pages of registered letters. The recipients are first narrowed by
 * payer type. For each one kept, the payer's record is looked up and merged with the commonhold
 * into a report row, and the row is optionally doubled. The rows are rendered into one A4 PDF,
 * which is written to savePath and opened. The base class's events frame the run: Started first,
 * then Cancelled when nobody is selected, Error when no PDF comes back, or Ended after the file is
 * written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Reporting.WinForms;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Interfaces;
using VELTADEX.Reports.DTO;
using VELTADEX.Services.Entidades;

namespace VELTADEX.Reports.Generators
{
    /// <summary>
    /// Makes the postal receipt notices (avisos de receção) of registered letters: one page per
    /// recipient, addressed to the payer's attorney when there is one.
    /// </summary>
    public class AvisosRecepcaoReportGenerator : ReportGeneratorBase
    {
        /// <summary>
        /// Names the report for GeneratePDF and the events, and begins the file name: Tipo, a
        /// space, then the issue date as yyyyMMdd.
        /// </summary>
        private const string Tipo = "AvisoRecepcao";

        private readonly ILegacyPagadorService _legacyPagadorService;

        public AvisosRecepcaoReportGenerator(IPersistanceHandler persistanceHandler, Func<IGCIEntitiesContext> dbContextFactory, ICondominioService condominio, ILegacyPagadorService legacyPagadorService, CancellationTokenSource tokenSource = null)
            : base(persistanceHandler, dbContextFactory, condominio, tokenSource?.Token)
        {
            _legacyPagadorService = legacyPagadorService;
        }

        /// <summary>
        /// Writes the notices of the recipients (only those of the given payer type, when one is
        /// given; twice each for original and copy when asked) to savePath and opens the file.
        /// Returns the file's path, or null when there is nothing to make.
        /// </summary>
        public async Task<string> GeraAvisosRecepcaoAsync(string commonholdKey, List<PagadorView> receipients, Pagador.TipoPagador? PagadorTypeToGenerateByDefault, DateTime DataDeEmissao, string TextoNome, bool gerarOriginalCopia, string savePath)
        {
            OnReportStarted(new GeraReportEventArgs(Tipo));

            // A null payer type keeps every recipient; otherwise only recipients whose Tipo equals
            // it are kept.
            var selected = receipients.Where(x => PagadorTypeToGenerateByDefault == null || x.Tipo == PagadorTypeToGenerateByDefault).ToList();
            if (!selected.Any())
            {
                OnReportCancelled(new GeraReportMessageEventArgs("Sem avisos de receção a processar!", Tipo));
                return null;
            }

            var condominio = await CondominioService.GetCondominioAsync(commonholdKey).ConfigureAwait(false);
            var rows = new List<AvisoRecepcaoReport>();
            foreach (var receipient in selected)
            {
                // One payer lookup per recipient, by the recipient's ID.
                var condomino = _legacyPagadorService.GetCondomino(receipient.ID);
                // The billing address is used unless it is blank, in which case the ordinary
                // address is used. Without an attorney, the attorney's name and address stay null.
                // Registo carries the recipient's Tag, the letter's registration.
                var row = new AvisoRecepcaoReport
                {
                    CodCondominio = condominio.Key.ID,
                    NomeCondominio = condominio.Key.Nome,
                    CodCondomino = condomino.CodCondomino,
                    NomeCondomino = condomino.Nome,
                    NomeConjuge = condomino.NomeConjuge,
                    MoradaCondomino = string.IsNullOrWhiteSpace(condomino.MoradaFacturacao) ? condomino.Morada : condomino.MoradaFacturacao,
                    CodProcurador = condomino.CodProcurador,
                    NomeProcurador = condomino.Procurador?.Nome,
                    MoradaProcurador = condomino.Procurador?.Morada,
                    Registo = receipient.Tag
                };
                rows.Add(row);
                // The same row is added twice, so the original and the copy land on adjacent
                // pages: 3 recipients give 6 pages.
                if (gerarOriginalCopia)
                    rows.Add(row);
            }

            var param = new List<ReportParameter> { new ReportParameter("TextoNome", TextoNome ?? string.Empty) };
            // Only the first dataset is filled; the other two are passed as null.
            var pdf = GeneratePDF<AvisoRecepcaoReport, AvisoRecepcaoReport, AvisoRecepcaoReport>(Tipo, ReportFormat.A4, rows, null, null, param);
            // A null PDF ends the run with an error event, and no file is written.
            if (pdf == null)
            {
                OnReportError(new GeraReportMessageEventArgs("Não foi possível gerar os avisos de receção.", Tipo));
                return null;
            }

            // Does nothing when the folder already exists.
            Directory.CreateDirectory(savePath);
            var file = Path.Combine(savePath, $"{Tipo} {DataDeEmissao:yyyyMMdd}.pdf");
            // Two runs with the same issue date get the same name, and the second overwrites the
            // first.
            File.WriteAllBytes(file, pdf);
            PersistanceHandler.OpenPDF(file);

            OnReportEnded(new GeraReportEventArgs(Tipo));
            return file;
        }
    }
}
