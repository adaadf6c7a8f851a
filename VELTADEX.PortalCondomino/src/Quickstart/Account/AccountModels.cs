/*
 * Form models of sign-in and password reset. Their Required attributes make ModelState invalid
 * when a marked field is null or empty, so the controller's posts then just show the form again.
 * ReturnUrl may be absent.
 */
using System.ComponentModel.DataAnnotations;

namespace IdentityServerHost.Quickstart.UI;

public class LoginInputModel
{
    [Required]
    [Display(Name = "Contribuinte")]
    public string Username { get; set; }

    [Required]
    [DataType(DataType.Password)]
    public string Password { get; set; }

    public string ReturnUrl { get; set; }
}

public class ResetPasswordViewModel
{
    [Required]
    public string Id { get; set; }

    [Required]
    [DataType(DataType.Password)]
    public string Password { get; set; }

    [Required]
    [DataType(DataType.Password)]
    [Display(Name = "Confirmar password")]
    public string ConfirmPassword { get; set; }
}
