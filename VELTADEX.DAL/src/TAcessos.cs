/*
 * Plain record of a user code and a menu string with four nullable byte values, each of which may
 * be absent.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class TAcessos
    {
        public string CodUtilizador { get; set; }
        public string Menu { get; set; }
        public Nullable<byte> Consultar { get; set; }
        public Nullable<byte> Alterar { get; set; }
        public Nullable<byte> Inserir { get; set; }
        public Nullable<byte> Eliminar { get; set; }
    }
}
