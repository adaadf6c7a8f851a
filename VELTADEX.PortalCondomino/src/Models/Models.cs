/*
 * Plain view models that carry data from controllers to views; they have only properties and no
 * methods.
 */
using System.Collections.Generic;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using VELTADEX.PortalCondomino.Entities.FinantialRecords;

namespace VELTADEX.PortalCondomino.Models
{
    public class CondominiosModel
    {
        public Commonhold Condominio { get; set; }

        public BankAccountViewModel ContaBancaria { get; set; }
    }

    public class ContaCorrenteModel
    {
        public IEnumerable<BalanceViewModel> Registos { get; set; }
        /// <summary>
        /// Final balance stored beside Registos; nothing here computes it from them.
        /// </summary>
        public decimal SaldoFinal { get; set; }
    }

    public class DespesasModel
    {
        public List<DespesasLinhaModel> Despesas { get; set; }

        /// <summary>
        /// The sum is set by whoever fills the model; it is not derived from Despesas here.
        /// </summary>
        public decimal Somatorio { get; set; }
    }

    public class DocumentsModel
    {
        public List<DocumentModel> Documents { get; set; }
    }

    public class HomeViewModel
    {
        /// <summary>
        /// Initialized so the view can read Formulario without a null check.
        /// </summary>
        public BudgetsViewModel Formulario { get; set; } = new();
    }

    public class RecibosModel
    {
        public IEnumerable<Receipt> Registos { get; set; }
        public decimal Total { get; set; }
    }

    public class PagadorModel
    {
        public Holder Holder { get; set; }

        public string OriginalVAT { get; set; }
    }
}
