/*
 * Holds one unit of a condominium: its identifiers, the owner and zone keys, optional measures
 * such as permillage, area, votes and quotas, and reference numbers.
 */
namespace VELTADEX.DTO
{
    /// <summary>
    /// Fração de um condomínio com o proprietário e a zona.
    /// </summary>
    public class Fracao
    {
        public string ID { get; set; }

        public string Nome { get; set; }

        public string Descricao { get; set; }

        /// <summary>
        /// The condominium appears both as this code and as the Condominio key below. They are
        /// separate properties, and either may be set without the other.
        /// </summary>
        public string CodCondominio { get; set; }

        public CondominioKey Condominio { get; set; }

        public string CodFracao { get; set; }

        public PagadorKey Proprietario { get; set; }

        public ZonaCondominioKey Zona { get; set; }

        /// <summary>
        /// Nullable like the other measures below, so null means no value was given rather than
        /// zero.
        /// </summary>
        public decimal? Permilagem { get; set; }

        public decimal? Permilagem2 { get; set; }

        public decimal? Area { get; set; }

        public int? Votos { get; set; }

        public decimal? QuotaP { get; set; }

        public decimal? QuotaS { get; set; }

        public string NCaixa { get; set; }

        public string RegAssunto { get; set; }

        public string NProcessoConstr { get; set; }

        public string NProcessoAdmin { get; set; }

        public string PhotoUrl { get; set; }

        public string CC { get; set; }
    }
}
