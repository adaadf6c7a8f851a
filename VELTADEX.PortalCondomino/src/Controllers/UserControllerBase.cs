using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Models;
using Microsoft.AspNetCore.Mvc;

namespace VELTADEX.PortalCondomino.Controllers
{
    /// <summary>
    /// Base class for user controllers
    /// </summary>
    public abstract class UserControllerBase : Controller
    {
        /// <summary>
        /// Logger
        /// </summary>
        protected readonly ILogger<UserControllerBase> _logger;

        /// <summary>
        /// User Service
        /// </summary>
        protected readonly IHolderService _holderService;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="holderService"></param>
        public UserControllerBase(ILogger<UserControllerBase> logger, IHolderService holderService)
        {
            _logger = logger;
            _holderService = holderService;
        }

        /// <summary>
        /// Common action for the default action (INDEX / GET)
        /// </summary>
        /// <param name="holderId"></param>
        /// <returns></returns>
        protected PagadorModel InternalGetIndex(int holderId)
        {
            // The holder is dereferenced right after the lookup, so a null result throws here
            // instead of producing an empty model.
            var model = new PagadorModel()
            {
                Holder = _holderService.GetHolder(holderId)
            };
            // Keeps the VAT number as loaded, so a later update can carry both the original and
            // the edited value.
            model.OriginalVAT = model.Holder.VATNumber;

            // A non-blank billing address replaces Address in the returned model. A blank or
            // whitespace one keeps the stored address.
            if (!string.IsNullOrWhiteSpace(model.Holder.BillingAddress))
                model.Holder.Address = model.Holder.BillingAddress;

            return model;
        }
    }
}
