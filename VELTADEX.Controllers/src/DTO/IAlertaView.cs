/*
 * Declares the alert fields: an id and three names.
 */
namespace VELTADEX.DTO
{
    public interface IAlertaView
    {
        int AlertaID { get; set; }
        string Nome { get; set; }
        string NomeAcao { get; set; }
        string NomeCondicao { get; set; }
    }
}
