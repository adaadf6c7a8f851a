/*
 * Produces a one-page report for a single expense or revenue. The shared Word template becomes a
 * file named from the commonhold text and the current time. Its placeholders are then replaced by
 * the movement's fields through the simple template builder, and the file path is returned in the
 * result message. Success mirrors the replacement outcome. If file creation fails, the fresh
 * Result is returned untouched, and exceptions are logged and turned into an error message.
 */
namespace VELTADEX.Documents.TemplateBuilders
{
    using VELTADEX.Entities;
    using VELTADEX.Entities.FinancialMovements;
    using VELTADEX.Patterns.ResultObject;
    using VELTADEX.UTL.Helper;
    using VELTADEX.UTL;
    using Serilog;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    public class ExpenseOrRevenueReportBuilder
    {
        private static readonly ILogger _logger = Log.ForContext(typeof(ExpenseOrRevenueReportBuilder));

        private readonly TemplateBuilder _templateBuilder;
        private readonly SimpleTemplateBuilder _simpleTemplateBuilder;
        private readonly DocumentManager _documentManager;
        public ExpenseOrRevenueReportBuilder(TemplateBuilder templateBuilder, DocumentManager documentManager, SimpleTemplateBuilder simpleTemplateBuilder)
        {
            _templateBuilder = templateBuilder;
            _documentManager = documentManager;
            _simpleTemplateBuilder = simpleTemplateBuilder;
        }

        public async Task<IResult> GenerateDoc(ReportRevenuOrExpenseDoc docData, CancellationToken cancellationToken)
        {
            var result = new Result();
            try
            {
                #region Definir template e diretoria
                string sourceFile = null;
                var backDirectory = docData.Commonhold;
                var headerName = docData.Commonhold;
                // A comma-separated commonhold keeps its full text for the header but only the
                // part before the first comma for the file name: "Edifício Sol, Lisboa" gives
                // "Edifício Sol". A null commonhold throws here and ends in the catch block.
                if (headerName.Contains(','))
                {
                    backDirectory = docData.Commonhold.Split(',')[0];
                }

                // Dots instead of colons in the time part keep the name valid on Windows, as in
                // 2024-03-15 14.05.09. The Revenue flag alone picks between the Revenue and
                // Expense types.
                if (PathBuilder.CreateFileFromTemplate(
                        docData.Revenue ? DocumentContextType.Revenue : DocumentContextType.Expense,
                        @"Templates\ReportExpenseOrRevenue.docx",
                        out sourceFile, backDirectory, DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss")))
                {
                    #region Definir valores para substituir
                    // Missing due or payment dates print as a blank date mask. Dates and the N2
                    // amount follow the current culture: 1234.5 gives 1,234.50 € under en-US.
                    var replaceValues = new Dictionary<string, string>
                    {
                        { "DocHeaderName", headerName },
                        { "RevenueOrExpense", docData.RevenueOrExpense },
                        { "DataEmissao", docData.IssueDate.ToShortDateString() },
                        { "DataVencimento", docData.DueDate.HasValue ? docData.DueDate.Value.ToShortDateString() : "__/__/____" },
                        { "DataPagamento", docData.PaymentDate.HasValue ? docData.PaymentDate.Value.ToShortDateString() : "__/__/____" },
                        { "NLancamento", docData.ReleaseNumber },
                        { "FornecedorRubricaDescricao", docData.Supplier + " / " + docData.Rubric + " / " + docData.Description },
                        { "Valor", docData.Value.ToString("N2") + " €" }
                    };
                    #endregion
                    var substituded = await _simpleTemplateBuilder.Build(sourceFile, replaceValues).ConfigureAwait(false);
                    result.Success = substituded;
                    // On success, the caller receives the created file's path through Message.
                    result.Message = sourceFile;
                }
                #endregion
                return result;
            }
            catch (Exception ex)
            {
                var error = "Ocorreu um erro ao gerar documento de despesas";
                _logger.Error(ex, error);
                // Success is not set here. The message joins the fixed text, a blank line and the
                // exception text.
                result.Message = error + "\n\n" + ex.Message;
                return result;
            }
        }
    }
}
