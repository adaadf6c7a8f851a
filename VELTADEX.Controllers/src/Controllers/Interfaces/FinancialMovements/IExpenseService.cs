/*
 * Declares asynchronous expense operations: fetch by id, insert, update, delete, a filtered list,
 * and a report built from a search filter. Writes report success as a bool.
 */
using VELTADEX.Entities.FinancialMovements.Expenses;
using VELTADEX.Entities.Search;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Interfaces.FinancialMovements
{
    public interface IExpenseService
    {
        Task<ExpenseCRUDEntity> GetExpenseByIdAsync(int id);

        /// <summary>
        /// Returns a success flag together with the id given to the new expense.
        /// </summary>
        Task<(bool result, int newId)> InsertExpenseAsync(ExpenseEntity expense);

        Task<bool> UpdateExpenseAsync(ExpenseEntity expense);

        Task<ExpensesListEntity> GetCommonHoldExpensesAsync(ExpenseListFilters filters);

        Task<bool> DeleteExpenseAsync(int id);

        Task<ExpensesReportEntity> GetExpensesToPrintAsync(FinantialMovementsSearchFilter filter);
    }
}
