/*
 * Form models for a budget request, checked by data annotations whose Portuguese display names and
 * error messages reach the form. BudgetsViewModel nests an Applicant and a BuildingDetails, plus
 * free text and a response token. Fractions holds five unit counts, each limited to 0–500.
 */
using System.ComponentModel.DataAnnotations;

namespace VELTADEX.PortalCondomino.Models;

public class BudgetsViewModel
{
    /// <summary>
    /// Both nested objects are created in the initializers, so a new model never holds null for
    /// them.
    /// </summary>
    public Applicant Applicant { get; set; } = new Applicant();

    public BuildingDetails Details { get; set; } = new BuildingDetails();

    [Display(Name = "Outra informação")]
    [StringLength(2000)]
    public string? OtherInformation { get; set; }

    /// <summary>
    /// Carries no annotation, so this model itself never validates it.
    /// </summary>
    public string RecaptchaResponse { get; set; }
}

public class Applicant
{
    [Display(Name = "Nome*")]
    [Required(ErrorMessage = "Campo obrigatório")]
    [StringLength(100)]
    public string Name { get; set; }

    [Display(Name = "Email*")]
    [Required(ErrorMessage = "Campo obrigatório")]
    [StringLength(50)]
    [EmailAddress(ErrorMessage = "Email inválido")]
    public string Email { get; set; }

    /// <summary>
    /// Only presence is checked here; there is no length or format rule.
    /// </summary>
    [Display(Name = "Telefone*")]
    [Required(ErrorMessage = "Campo obrigatório")]
    public string PhoneNumber { get; set; }
}

public class Fractions
{
    [Display(Name = "Habitação*")]
    [Required(ErrorMessage = "Campo obrigatório")]
    [Range(0, 500, ErrorMessage = "Deve preencher um valor entre 0 e 500")]
    public int Habitations { get; set; }

    [Display(Name = "Garagens*")]
    [Required(ErrorMessage = "Campo obrigatório")]
    [Range(0, 500, ErrorMessage = "Deve preencher um valor entre 0 e 500")]
    public int Garages { get; set; }

    [Display(Name = "Escritório*")]
    [Required(ErrorMessage = "Campo obrigatório")]
    [Range(0, 500, ErrorMessage = "Deve preencher um valor entre 0 e 500")]
    public int Offices { get; set; }

    [Display(Name = "Arrecadações*")]
    [Required(ErrorMessage = "Campo obrigatório")]
    [Range(0, 500, ErrorMessage = "Deve preencher um valor entre 0 e 500")]
    public int Storage { get; set; }

    /// <summary>
    /// Unlike the other four counts it is not Required, but the same 0–500 range still applies, and
    /// the default 0 passes.
    /// </summary>
    [Display(Name = "Outros")]
    [Range(0, 500, ErrorMessage = "Deve preencher um valor entre 0 e 500")]
    public int Others { get; set; }
}
