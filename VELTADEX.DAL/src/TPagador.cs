/*
 * Holds one TPagador record: contact, bank and Conjuge fields as plain properties, plus three
 * navigation collections of PagadoresCondominio, Documento and DocumentoPendente objects. The
 * constructor creates those collections empty, so callers can add items at once without first
 * assigning them.
 */
namespace VELTADEX.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class TPagador
    {
        /// <summary>
        /// Each collection starts as an empty HashSet, so a fresh instance never has null
        /// collections, and adding the same object twice keeps one copy.
        /// </summary>
        public TPagador()
        {
            this.PagadoresCondominios = new HashSet<PagadoresCondominio>();
            this.Documentos = new HashSet<Documento>();
            this.DocumentosPendentes = new HashSet<DocumentoPendente>();
        }

        public int CodPagador { get; set; }
        public string Nome { get; set; }
        public string Morada { get; set; }
        public string MoradaFact { get; set; }
        public string NContribuinte { get; set; }
        public string Telefones { get; set; }
        public string Obs { get; set; }
        public Nullable<int> CodProcurador { get; set; }
        public Nullable<decimal> LimiteCredito { get; set; }
        public Nullable<System.DateTime> DtNascimento { get; set; }
        public string Profissao { get; set; }
        public string Email { get; set; }
        public string Banco { get; set; }
        public string NConta { get; set; }
        public string NIB { get; set; }
        public Nullable<int> CodTipo { get; set; }
        public string Referencia { get; set; }
        public string BIPagador { get; set; }
        public string Matriculas { get; set; }
        public string Email1 { get; set; }
        public string Email2 { get; set; }
        public string Conjuge { get; set; }
        public string BIConjuge { get; set; }
        public Nullable<System.DateTime> DtNascimentoConjuge { get; set; }
        /// <summary>
        /// byte, so any coded value must fit 0 to 255; the meaning of each code is not defined
        /// here.
        /// </summary>
        public Nullable<byte> EstadoCivil { get; set; }
        public string FormaTratamento { get; set; }
        public string NContribuinteConjuge { get; set; }
        public Nullable<bool> GCMaisEmail { get; set; }
        public Nullable<bool> GCMaisCarta { get; set; }
        public Nullable<short> TipoDoc { get; set; }

        /// <summary>
        /// Virtual and publicly settable: a subclass may override them, and assigning null or
        /// another collection replaces the set made in the constructor.
        /// </summary>
        public virtual ICollection<PagadoresCondominio> PagadoresCondominios { get; set; }
        public virtual ICollection<Documento> Documentos { get; set; }
        public virtual ICollection<DocumentoPendente> DocumentosPendentes { get; set; }
    }
}
