/*
 * Access-request form data: a required fiscal number of up to 9 characters, a required email of up
 * to 100 characters, and an optional building name. The view model adds a message id.
 */
using System.ComponentModel.DataAnnotations;

namespace VELTADEX.PortalCondomino.Models
{
    public class UserAccessRequestModel
    {
        [Required]
        [StringLength(9)]
        [Display(Name = "Contribuinte")]
        public string FiscalNumber { get; set; }

        [Required]
        [StringLength(100)]
        [Display(Name = "Email")]
        public string Email { get; set; }

        [StringLength(250)]
        [Display(Name = "Condomínio")]
        public string BuildingName { get; set; }
    }

    public class UserAccessRequestViewModel : UserAccessRequestModel
    {
        public int MsgId { get; set; }
    }
}
