/*
 * Builds the expenses summary since the last assembly approval. The assembly service gives the
 * last approval date, and the expense service returns the commonhold's expenses from the next day
 * up to now. These are totalled per category, each with its latest payment date, and the grand
 * total is the sum of the category totals.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.Controllers
{
    public class DespesasControllerBase : Controller
    {
        protected readonly ILogger<DespesasControllerBase> _logger;
        protected readonly IExpenseService _expenseService;
        protected readonly IAssemblyService _assemblyService;


        public DespesasControllerBase( ILogger<DespesasControllerBase> logger
                                     , IExpenseService expenseService
                                     , IAssemblyService assemblyService)
        {
            _logger = logger;
            _expenseService = expenseService;
            _assemblyService = assemblyService;
        }

        protected async Task<DespesasModel> InternalGetIndexAsync(string commonholdId)
        {
            DespesasModel model = new DespesasModel();

            var dateOfLastApproval = await _assemblyService.GetLastApprovalDateAsync(commonholdId).ConfigureAwait(false);

            // Starting at midnight of the day after approval leaves out expenses on the approval
            // day itself; an approval on the 10th at 15:00 gives a range starting on the 11th at
            // 00:00.
            DateTime dateFrom = dateOfLastApproval.AddDays(1).Date;
            DateTime dateTo = DateTime.Now;


            var expResult = await _expenseService.GetByCommonholdIdAsync(commonholdId, dateFrom, dateTo).ConfigureAwait(false);
            var groups = expResult.GroupBy(sel => sel.Category);
            List<DespesasLinhaModel> dlist = new List<DespesasLinhaModel>();
            foreach (var linha in groups)
            {
                var total = linha.Sum(sel => sel.Value);
                // The service hands on paid expenses only, so every category has a payment date.
                var data = linha.Max(sel => sel.PaymentDate);

                dlist.Add(new DespesasLinhaModel { Rubrica = linha.Key, Data = data.Value, Total = total });
            }

            model.Despesas = dlist;
            // An empty result gives an empty list and a total of 0.
            model.Somatorio = dlist.Sum(sel => sel.Total);
            return model;
        }
    }
}
