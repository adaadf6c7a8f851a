/*
 * Pairs a condominium key with a payer key for a debt view.
 */
using VELTADEX.DTO;

namespace VELTADEX.Controllers.ViewModels
{
    public class DividaView
    {
        #region Members

        public CondominioKey Condominio { get; set; }

        public PagadorKey Pagador { get; set; }

        #endregion Members
    }
}
