/*
 * Provides an admin-only HTTP API over UserAccessRequestService for user access requests. It
 * updates a request, switches a request's status, and finds or counts requests. Find and Count
 * take the filter as a JSON string in the query and deserialize it into FilterUserAccessRequest
 * before passing it to the service.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using VELTADEX.PortalCondomino.Entities.Users;
using VELTADEX.PortalCondomino.Models;
using VELTADEX.PortalCondomino.Services;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace VELTADEX.PortalCondomino.Controllers
{
    [SecurityHeaders]
    [Authorize(AuthenticationSchemes = "IdentityServerAccessToken", Policy = "admin")]
    [Route("api/useraccessrequest")]
    public class UserAccessRequestApiController : Controller
    {
        private readonly UserAccessRequestService _uarService;

        public UserAccessRequestApiController(UserAccessRequestService uarService)
        {
            _uarService = uarService;
        }

        // PUT: api/useraccessrequest
        [HttpPut("")]
        public async Task<UserAccessRequest.RequestStatus> UpdateAsync([FromBody] UserAccessRequestUpdateModel model)
        {
            // A null body passes null for both requests and true for UserActive, because the flag
            // defaults to true whenever it is not supplied.
            var result = await _uarService.UpdateAsync(model?.Requested, model?.Corrected, model?.UserActive ?? true);
            return result;
        }

        // POST: api/useraccessrequest/toggle/{id}/{status}
        [HttpPost("toggle/{id}/{status}")]
        public bool ToggleStatus(int id, int status)
        {
            // The integer status from the route is converted to the RequestStatus enum by cast,
            // and the service's bool becomes the response body.
            return _uarService.ToggleStatus(id, (UserAccessRequest.RequestStatus)status);
        }

        // GET: api/useraccessrequest/find
        [HttpGet("find")]
        public IEnumerable<UserAccessRequest> Find(string filter)
        {
            var filterObj = JsonConvert.DeserializeObject<FilterUserAccessRequest>(filter);
            return _uarService.Find(filterObj);
        }

        // GET: api/useraccessrequest/count?filter={filter}
        [HttpGet("count")]
        public int Count(string filter)
        {
            // Count parses the same filter JSON as Find, so one filter string can serve both the
            // list and its total.
            var filterObj = JsonConvert.DeserializeObject<FilterUserAccessRequest>(filter);
            return _uarService.Count(filterObj);
        }
    }
}
