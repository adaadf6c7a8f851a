/*
 * Base for condominium controllers: it holds the logger and the commonhold and bank-account
 * services, and builds the model that pairs a commonhold with its main bank account.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.Controllers
{
    public class CondominioControllerBase : Controller
    {
        /// <summary>
        /// Protected so derived controllers use the same injected instances.
        /// </summary>
        protected readonly ILogger<CondominioControllerBase> _logger;
        protected readonly IBankAccountService _bankAccountService;
        protected readonly ICommonholdService _commonholdService;

        public CondominioControllerBase(ILogger<CondominioControllerBase> logger, ICommonholdService condominioService, IBankAccountService bankAccountService)
        {
            _logger = logger;
            _bankAccountService = bankAccountService;
            _commonholdService = condominioService;
        }

        /// <summary>
        /// Both lookups use the same id, and the results go into the model as returned, for derived
        /// controllers to pass to their views.
        /// </summary>
        protected CondominiosModel InternalGetIndex(string commonholdId)
        {
            var condominio = _commonholdService.GetCommonhold(commonholdId);
            var bankAccount = _bankAccountService.GetMainBankAccount(commonholdId);

            var result = new CondominiosModel
            {
                Condominio = condominio,
                ContaBancaria = bankAccount,
            };
            return result;
        }
    }
}
