/*
 * Holds an integer ID and a Descricao string, nothing more.
 */
namespace VELTADEX.DAL
{
    public partial class TFormasTratamento
    {
        public int ID { get; set; }
        public string Descricao { get; set; }
    }
}
