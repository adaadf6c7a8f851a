/*
 * Pairs a stored access request with its corrected form from the request service, plus whether the
 * user is active.
 */
using VELTADEX.PortalCondomino.Entities.Users;
using VELTADEX.PortalCondomino.Services;

namespace VELTADEX.PortalCondomino.Models
{
    public class UserAccessRequestUpdateModel
    {
        public UserAccessRequest Requested { get; set; }
        public UserAccessRequestService.CorrectedRequest Corrected { get; set; }
        public bool UserActive { get; set; }
    }
}
