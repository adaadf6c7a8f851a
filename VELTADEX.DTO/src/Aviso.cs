/*
 * Holds a payment notice together with the commonhold, unit, payer and attorney data it is sent
 * with, plus the channels it goes out by.
 */
using System;
using System.Collections.Generic;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Aviso de pagamento com os dados do condomínio, do condómino e do procurador a quem se envia.
    /// </summary>
    public class Aviso
    {
        /// <summary>
        /// Canais de envio do aviso.
        /// </summary>
        [Flags]
        public enum Notificacao
        {
            /// <summary>
            /// Flag values combine bitwise: Email is 1, Carta is 2 and Ambos is 3, so
            /// Ambos.HasFlag(Carta) is true. None is another name for Nenhum, and HasFlag(Nenhum)
            /// is true for any value, so test channels with Email or Carta.
            /// </summary>
            Nenhum = 0,
            None = Nenhum,
            Email = 1,
            Carta = 2,
            Ambos = Email | Carta
        }

        /// <summary>
        /// Leaves both e-mail lists null until they are set.
        /// </summary>
        public Aviso()
        {
        }

        /// <summary>
        /// Copia os dados do aviso dado (as listas de emails são partilhadas).
        /// </summary>
        protected Aviso(Aviso source)
        {
            // Copies every property the class declares, one per line. A property added to the
            // class is not copied unless a line is added here too. Being protected, only derived
            // classes can use it to start from an existing notice.
            CodAviso = source.CodAviso;
            NumAviso = source.NumAviso;
            DtEmissao = source.DtEmissao;
            DtVencimento = source.DtVencimento;
            Descricao = source.Descricao;
            Valor = source.Valor;
            Debito = source.Debito;
            TipoEnvio = source.TipoEnvio;
            CodCondominio = source.CodCondominio;
            NomeCondominio = source.NomeCondominio;
            MoradaCondominio = source.MoradaCondominio;
            NIFCondominio = source.NIFCondominio;
            NIBCondominio = source.NIBCondominio;
            BancoCondominio = source.BancoCondominio;
            CodFracao = source.CodFracao;
            Fracao = source.Fracao;
            ZonaFracao = source.ZonaFracao;
            CodCondomino = source.CodCondomino;
            NomeCondomino = source.NomeCondomino;
            NomeConjuge = source.NomeConjuge;
            MoradaCondomino = source.MoradaCondomino;
            ProfissaoCondomino = source.ProfissaoCondomino;
            // The same List instance is assigned, so adding an address through the copy also
            // changes the source.
            EmailsCondomino = source.EmailsCondomino;
            CodProcurador = source.CodProcurador;
            NomeProcurador = source.NomeProcurador;
            MoradaProcurador = source.MoradaProcurador;
            EmailsProcurador = source.EmailsProcurador;
        }

        public int CodAviso { get; set; }

        public int NumAviso { get; set; }

        public DateTime DtEmissao { get; set; }

        public DateTime DtVencimento { get; set; }

        public string Descricao { get; set; }

        public decimal Valor { get; set; }

        public decimal Debito { get; set; }

        /// <summary>
        /// Can hold Ambos when a notice goes out by both channels.
        /// </summary>
        public Notificacao TipoEnvio { get; set; }

        public string CodCondominio { get; set; }

        public string NomeCondominio { get; set; }

        public string MoradaCondominio { get; set; }

        public string NIFCondominio { get; set; }

        public string NIBCondominio { get; set; }

        public string BancoCondominio { get; set; }

        public string CodFracao { get; set; }

        public string Fracao { get; set; }

        public string ZonaFracao { get; set; }

        public int CodCondomino { get; set; }

        public string NomeCondomino { get; set; }

        public string NomeConjuge { get; set; }

        public string MoradaCondomino { get; set; }

        public string ProfissaoCondomino { get; set; }

        public List<string> EmailsCondomino { get; set; }

        public int CodProcurador { get; set; }

        public string NomeProcurador { get; set; }

        public string MoradaProcurador { get; set; }

        public List<string> EmailsProcurador { get; set; }
    }
}
