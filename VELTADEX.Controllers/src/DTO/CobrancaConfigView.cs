/*
 * Holds one collection rule: what action to take, and with which predefined text model, once a
 * payer has gone a given number of days without paying. It also provides the action choices as an
 * ordered ID/name list, a placeholder Empty instance and a copy method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using VELTADEX.UTL;

namespace VELTADEX.DTO {
	public class CobrancaConfigView {
        #region Auxiliary Structures

        public class TratamentoKey {
            public int ID { get; set; }
            public string Nome { get; set; }
        }
		public enum Tratamento : int {
			[Description( "---" )]
			Ignorar = 0x00,
			[Description( "Envio de email" )]
			EnvioMail,
			[Description( "Envio de carta simples" )]
			EnvioCartaSimples,
			[Description( "Envio de carta registada simples" )]
			EnvioCartaRegistadaSimples,
			[Description( "Envio de carta registada com AR" )]
			EnvioCartaRegistadaAvisoRececao,
			[Description( "Envio para contencioso" )]
			EnvioSistemaContencioso

		};
        #endregion

		public int CobrancaConfigID { get; set; }
		public string Nome { get; set; }
		public CondominioKey Condominio { get; set; }
		public PagadorView Pagador { get; set; }
		public short DiasSemPagar { get; set; }
		public Tratamento Accao { get; set; }
		/// <summary>
		/// The cast does not validate, so a byte outside 0–5 yields an undefined Tratamento value
		/// without error.
		/// </summary>
		internal byte AccaoAsByte { get { return (byte)this.Accao; } set { this.Accao = (Tratamento)value; } }
		public TextoPredefinidoKey Modelo { get; set; }

		public static List<TratamentoKey> GetNotificacaoCobrancaDataSource() {
			// Sorting by ID puts Ignorar (0) first; each name comes from GetDescription.
			return Enum.GetValues(typeof(Tratamento)).Cast<Tratamento>().Select(value => new TratamentoKey { ID = Convert.ToInt32(value), Nome = value.GetDescription() }).OrderBy(item => item.ID).ToList();
		}

		/// <summary>
		/// A new instance is built on every access, so changes to it never reach other callers.
		/// </summary>
		public static CobrancaConfigView Empty { get { return new CobrancaConfigView { Accao = Tratamento.Ignorar, CobrancaConfigID = 0, Condominio = null, Pagador = null, DiasSemPagar = 0, Modelo = null, Nome = "EMPTY CONFIG" }; } }

		/// <summary>
		/// Condominio and Pagador are cloned only when non-null, and null stays null.
		/// </summary>
		public CobrancaConfigView Clone() {
			return new CobrancaConfigView {
				CobrancaConfigID = this.CobrancaConfigID,
				Nome = this.Nome,
				Condominio = this.Condominio == null ? null : this.Condominio.Clone(),
				Pagador = this.Pagador == null ? null : this.Pagador.Clone(),
				DiasSemPagar = this.DiasSemPagar,
				Accao = this.Accao,
				Modelo = this.Modelo
			};
		}
	}
}
