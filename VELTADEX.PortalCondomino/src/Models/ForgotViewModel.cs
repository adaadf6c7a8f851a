/*
 * Form model with one required Email field and no format check.
 */
using System.ComponentModel.DataAnnotations;

namespace VELTADEX.PortalCondomino.Models
{
    public class ForgotViewModel
    {
        [Required]
        [Display(Name = "Email")]
        public string Email { get; set; }
    }
}
