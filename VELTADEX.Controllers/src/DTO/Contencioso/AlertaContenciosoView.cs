/*
 * Data holder that meets the IAlertaView contract through its auto-properties alone; it has no
 * logic of its own.
 */
namespace VELTADEX.DTO.Contencioso {
    public class AlertaContenciosoView : IAlertaView {
        public int AlertaID { get; set; }
        public string Nome { get; set; }
        public CondominioKey Condominio { get; set; }
        public PagadorView Pagador { get; set; }
        public string NomeAcao { get; set; }
        public string NomeCondicao { get; set; }
    }
}
