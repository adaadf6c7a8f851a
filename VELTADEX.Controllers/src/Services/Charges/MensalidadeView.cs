using VELTADEX.DTO;

// ReSharper disable once CheckNamespace

namespace VELTADEX.Services.Charges
{
    public class MensalidadeView
    {
        /// <summary>
        /// Building key used with Pagador to match a stored fee row when saving.
        /// </summary>
        public CondominioKey Condominio { get; set; }

        public Pagador Pagador { get; set; }

        /// <summary>
        /// Monthly fee stored back on save.
        /// </summary>
        public decimal ValorMensal { get; set; }

        public string Observacoes { get; set; }
    }
}
