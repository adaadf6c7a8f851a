using System;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Assembleia de condóminos com o seu condomínio.
    /// </summary>
    public class Assembleia
    {
        public AssembleiaKey Key { get; set; }

        public Condominio Condominio { get; set; }

        /// <summary>
        /// "ordinária" ou "extraordinária".
        /// </summary>
        public string Tipo { get; set; }

        public string HoraAssembleia { get; set; }

        public DateTime DataAlternativaAssembleia { get; set; }

        public string HoraAlternativaAssembleia { get; set; }

        public string LocalAssembleia { get; set; }

        public string OrdemTrabalhos { get; set; }
    }

    /// <summary>
    /// Condomínio com as atas de nomeação da administração e da regra dos 500.
    /// </summary>
    public class CondominioAtasView
    {
        public CondominioKey Condominio { get; set; }

        public AssembleiaKey Nomeacao { get; set; }

        public AssembleiaKey Regra500 { get; set; }
    }
}
