/*
 * Produces an expense listing report from a financial movement filter. The report is named and
 * headed after the commonhold, or else after the supplier or rubric. The Word template becomes a
 * timestamped file, and the template builder fills the header fields and the expenses table from
 * the same filter. The created file path is returned in the result message. If file creation
 * fails, the fresh Result is returned as is, and exceptions are logged and reported in the
 * message.
 */
namespace VELTADEX.Documents.TemplateBuilders
{
    using VELTADEX.Documents.TemplateBuilders.TableBuilders;
    using VELTADEX.Entities;
    using VELTADEX.Entities.Search;
    using VELTADEX.Patterns.ResultObject;
    using VELTADEX.UTL.Helper;
    using VELTADEX.UTL;
    using Serilog;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public class ExpensesDocBuilderTemplate : IDocument
    {
        private static readonly ILogger _logger = Log.ForContext(typeof(ExpensesDocBuilderTemplate));

        private readonly TemplateBuilder _templateBuilder;
        private readonly DocumentManager _documentManager;
        public ExpensesDocBuilderTemplate(TemplateBuilder templateBuilder, DocumentManager documentManager)
        {
            _templateBuilder = templateBuilder;
            _documentManager = documentManager;
        }
        public async Task<IResult> GenerateExpensesDoc(FinantialMovementsSearchFilter filters, CancellationToken cancellationToken)
        {
            var result = new Result();
            try
            {
                #region Definir template e diretoria
                string sourceFile = null;
                var backDirectory = filters.CommonholdName;
                // Supplier is checked before rubric, so with no commonhold and both ids set, the
                // supplier name wins; an id of 0 counts as unset. With a commonhold id, the
                // commonhold name is used even if a supplier or rubric is also set.
                if (filters.CommonholdId == null && filters.SupplierId != null && filters.SupplierId != 0)
                {
                    backDirectory = filters.SupplierName;
                }
                else if (filters.CommonholdId == null && filters.RubricId != null && filters.RubricId != 0)
                {
                    backDirectory = filters.RubricName;
                }

                var datasourceParams = new Dictionary<TableBuilder.SupportedTables, EntitySearchFilter>();
                // The same filter object drives both the document's own fields and the expenses
                // table.
                datasourceParams[TableBuilder.SupportedTables.Expenses] = filters;

                // Criação do ficheiro a partir do template
                if (PathBuilder.CreateFileFromTemplate(DocumentContextType.Expense, "Templates\\ReportExpenses.docx", out sourceFile, backDirectory, $"{DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss")}"))
                {
                    // The separator text between the two dates is "a" for a date range and "Até"
                    // when only movements up to the later date apply; otherwise it stays null.
                    string separador = null;
                    // A set MinDate always gives "a", whatever PriorToMaxDate says. For example, 1
                    // January to 31 March 2024 reads 01/01/2024 a 31/03/2024 under a pt-PT
                    // culture.
                    if (filters.MinDate != null)
                    {
                        separador = "a";
                    }
                    else if (filters.PriorToMaxDate == true)
                    {
                        separador = "Até";
                    }
                    // Unset dates, or no separator, leave null values in this map. The dates
                    // follow the current culture's short format.
                    var docHeader = new Dictionary<string, string> {
                                    { "DocHeaderName", backDirectory },
                                    { "DataInicio", filters.MinDate?.ToShortDateString() },
                                    { "SeparadorContextual", separador },
                                    { "DataFim", filters.MaxDate?.ToShortDateString() }
                    };
                    // The file is created as the Expense type but built with the ExpensesReport
                    // context.
                    var substituded = await _templateBuilder.Build(new TemplateContext()
                        {
                            Ficheiro = sourceFile,
                            Tipo = DocumentContextType.ExpensesReport
                        }, filters, datasourceParams, docHeader)
                    .ConfigureAwait(false);
                    result.Success = true;
                    // The caller receives the created file's path through Message.
                    result.Message = sourceFile;
                }
                #endregion
                return result;
            }
            catch (Exception ex)
            {
                var error = "Ocorreu um erro ao gerar documento de despesas";
                _logger.Error(ex, error);
                result.Message = error + "\n\n" + ex.Message;
                // Success is not set on this path; the message carries the fixed text and the
                // exception text.
                return result;
            }
        }
    }
}
