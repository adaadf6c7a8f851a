/*
 * Admin-only JSON API for user access requests, routed under api/useraccessrequest, that forwards
 * each action to UserAccessRequestService. Find and Count take their filter as a JSON string in
 * the query and deserialize it with Newtonsoft into FilterUserAccessRequest. Updates take a body
 * holding the requested and corrected data.
 */
using VELTADEX.PortalCondomino.Entities.Users;
using VELTADEX.PortalCondomino.Models;
using VELTADEX.PortalCondomino.Services;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace VELTADEX.PortalCondomino.Controllers.Api
{
    [SecurityHeaders]
    [Authorize(AuthenticationSchemes = "IdentityServerAccessToken", Policy = "admin")]
    [Route("api/useraccessrequest")]
    public class UserAccessRequestApiController : Controller
    {
        private readonly UserAccessRequestService _uarService;
        public UserAccessRequestApiController(UserAccessRequestService uarService)
        {
            Activity.Current.SetTag("area", "api");
            _uarService = uarService;
        }

        [HttpPost("toggle/{id}/{status}")]
        public bool ToggleStatus(int id, int status)
        {
            // The int-to-enum cast accepts any integer, including numbers that match no named
            // RequestStatus member.
            return _uarService.ToggleStatus(id, (UserAccessRequest.RequestStatus)status);
        }

        [HttpGet("find")]
        public IEnumerable<UserAccessRequest> Find(string filter)
        {
            // Count parses the filter the same way, so one filter string can be sent to both
            // endpoints.
            var f = JsonConvert.DeserializeObject<FilterUserAccessRequest>(filter);
            return _uarService.Find(f);
        }

        [HttpGet("count")]
        public int Count(string filter)
        {
            var f = JsonConvert.DeserializeObject<FilterUserAccessRequest>(filter);
            return _uarService.Count(f);
        }

        [HttpPut("")]
        public async Task<UserAccessRequest.RequestStatus> UpdateAsync([FromBody] UserAccessRequestUpdateModel model)
        {
            // With a null body, Requested and Corrected are passed as null and UserActive defaults
            // to true.
            return await _uarService.UpdateAsync(model?.Requested, model?.Corrected, model?.UserActive ?? true);
        }

    }
}
