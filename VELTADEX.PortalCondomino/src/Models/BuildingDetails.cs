/*
 * Form model describing a building. Its data annotations supply labels, required-field messages
 * and range checks for validation. Fractions starts as an empty instance and Stories starts at 1.
 */
using VELTADEX.PortalCondomino.Entities.Buildings;
using System.ComponentModel.DataAnnotations;

namespace VELTADEX.PortalCondomino.Models
{
    public class BuildingDetails
    {
        [Display(Name = "Designação")]
        [StringLength(70)]
        public string Name { get; set; }

        [Display(Name = "Endereço*")]
        [Required(ErrorMessage = "Campo obrigatório")]
        [StringLength(500)]
        public string Address { get; set; }

        [Display(Name = "Idade do edifício*")]
        [Required(ErrorMessage = "Campo obrigatório")]
        [Range(0, 60, ErrorMessage = "Deve preencher um valor entre 0 e 60")]
        public int Age { get; set; }

        [Display(Name = "N.º Elevadores*")]
        [Required(ErrorMessage = "Campo obrigatório")]
        [Range(0, 50, ErrorMessage = "Deve preencher um valor entre 0 e 50")]
        public int Elevators { get; set; }

        /// <summary>
        /// Initialised here so that a new instance has a non-null Fractions.
        /// </summary>
        public Fractions Fractions { get; set; } = new Fractions();

        [Display(Name = "Quantos pisos tem o edifício?*")]
        [Required(ErrorMessage = "Campo obrigatório")]
        [Range(1, 30, ErrorMessage = "Deve preencher um valor entre 1 e 30")]
        public int Stories { get; set; } = 1;
    }
}
