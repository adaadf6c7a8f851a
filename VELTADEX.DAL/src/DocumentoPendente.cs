/*
 * Pending document entry with short codes for type, state and send form, a decimal Divida, and
 * links to a payer, a text, a condominium and a Documento.
 */
namespace VELTADEX.DAL
{
	using System;
	
	public class DocumentoPendente
	{
		public int PendenteID { get; set; }
		public short Tipo { get; set; }
		public System.DateTime DataEntrada { get; set; }
		public short Estado { get; set; }
		public System.DateTime DataEstado { get; set; }
		public short FormaEnvio { get; set; }
		public int TextoPredefinido { get; set; }
		public string Condominio { get; set; }
		public int Pagador { get; set; }
		public decimal Divida { get; set; }
		public string Local { get; set; }
		/// <summary>
		/// DataEmissao and DocumentoGerado stay null until they are set, so an entry can exist with
		/// no Documento value yet.
		/// </summary>
		public Nullable<System.DateTime> DataEmissao { get; set; }
		public Nullable<int> DocumentoGerado { get; set; }
		public string RegistoGerado { get; set; }
	
		public virtual TPagador TPagador { get; set; }
		public virtual TTextos TTexto { get; set; }
		public virtual Documento Documento { get; set; }
		public virtual TCondominio TCondominio { get; set; }
	}
}
