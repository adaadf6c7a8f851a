/*
 * Base class shared by the access request controllers. It keeps the injected logger and service.
 * CreateAsync maps the form model to a UserAccessRequest entity and returns the service's status
 * unchanged.
 */
using VELTADEX.PortalCondomino.Entities;
using VELTADEX.PortalCondomino.Entities.Users;
using VELTADEX.PortalCondomino.Models;
using VELTADEX.PortalCondomino.Services;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace VELTADEX.PortalCondomino.Controllers
{
    public abstract class UserAccessRequestControllerBase : Controller
    {
        protected readonly ILogger<UserAccessRequestControllerBase> _logger;
        protected readonly UserAccessRequestService _serviceUAR;

        public UserAccessRequestControllerBase(
            ILogger<UserAccessRequestControllerBase> logger,
            UserAccessRequestService serviceUAR)
        {
            _logger = logger;
            _serviceUAR = serviceUAR;
        }


        #region Create
        /// <summary>
        /// Guarda o pedido no serviço
        /// </summary>
        public async Task<Entities.Users.UserAccessRequest.RequestStatus> CreateAsync(UserAccessRequestModel uarm)
        {
            // Email and FiscalNumber are trimmed without null checks, so they must be present or
            // Trim throws. BuildingName is optional and stays null when absent. FiscalNumber is
            // stored as VATNumber.
            UserAccessRequest userAccessRequest = new UserAccessRequest()
            {
                Email = uarm.Email.Trim(),
                VATNumber = uarm.FiscalNumber.Trim(),
                BuildingName = uarm.BuildingName?.Trim()
            };

            // The status is handed back as-is, and the caller decides how to present it.
            Entities.Users.UserAccessRequest.RequestStatus state = await _serviceUAR.CreateAsync(userAccessRequest).ConfigureAwait(false);

            return state;
        }
        #endregion
    }
}
