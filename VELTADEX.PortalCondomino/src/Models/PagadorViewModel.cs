/*
 * Payer model with an added return URL; the copy constructor copies only Holder and OriginalVAT
 * from an existing model.
 */
using System.ComponentModel.DataAnnotations;
namespace VELTADEX.PortalCondomino.Models
{
    public class PagadorViewModel : PagadorModel
    {
        public PagadorViewModel() { }
        public PagadorViewModel(PagadorModel model)
        {
            Holder = model.Holder;
            OriginalVAT = model.OriginalVAT;
        }

        public string ReturnUrl { get; set; }
    }
}
