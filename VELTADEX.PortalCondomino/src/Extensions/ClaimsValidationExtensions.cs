/*
 * Reads claims of the current controller's user: a numeric id from the customer_id claim, and
 * whether the JSON permissions claim lists a given commonhold. A null controller or an absent or
 * empty claim gives null or false instead of an exception.
 */
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Text.Json;

namespace VELTADEX.PortalCondomino.Extensions
{
    public static class ClaimsValidationExtensions
    {
        public static int? GetUserId(this Controller controller)
        {
            if (controller == null) return null;

            var claim = controller.User.Claims.FirstOrDefault(x => x.Type == "customer_id")?.Value;
            // A missing claim passes null to TryParse, which returns false, so an absent value and
            // a non-numeric value both give null.
            if (int.TryParse(claim, out int userId)) return userId;
            return null;
        }

        public static bool HasCommonholdAccess(this Controller controller, string commonholdId)
        {
            if (controller == null) return false;

            var permissions = controller.User.Claims.FirstOrDefault(x => x.Type == "permissions")?.Value;
            if (string.IsNullOrEmpty(permissions)) return false;
            var permissionsList = JsonSerializer.Deserialize<IEnumerable<UserUnitRoleViewModel>>(permissions);
            // The match is exact, case-sensitive string equality, and an empty permissions array
            // gives false.
            return permissionsList.Any(x => x.CommonholdId == commonholdId);
        }
    }
}
