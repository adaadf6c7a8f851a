/*
 * Holds a single non-nullable Bloqueada flag, false on a new instance.
 */
namespace VELTADEX.DAL
{
    public partial class TToken
    {
        public bool Bloqueada { get; set; }
    }
}
