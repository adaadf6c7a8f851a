using System;

namespace VELTADEX.DTO
{
    public class Pagador
    {
        /// <summary>
        /// Tipo do pagador; guardado como short (PagadoresCondominio.TipoPagador). P e A são os nomes
        /// do proprietário e do arrendatário (o cônjuge) nas etiquetas da árvore de pagadores.
        /// </summary>
        [Flags]
        public enum TipoPagador : short
        {
            Proprietario = 1,
            Inquilino = 2,
            Arrendatario = 4,
            Entidade = 8,
            Condomino = 16,
            Colaborador = 32,
            P = Proprietario,
            A = Arrendatario
        }

        public int CodPagador { get; set; }

        public string Nome { get; set; }

        public string NContribuinte { get; set; }

        public TipoPagador Tipo { get; set; }

        public short TipoAsShort
        {
            get { return (short)Tipo; }
            set { Tipo = (TipoPagador)value; }
        }

        public Pagador Clone() => (Pagador)MemberwiseClone();

        public override string ToString() => Nome;

        public static explicit operator PagadorKey(Pagador pagador) =>
            pagador == null ? null : new PagadorKey { ID = pagador.CodPagador, Nome = pagador.Nome };
    }
}
