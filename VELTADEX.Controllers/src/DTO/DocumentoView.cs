/*
 * Holds a document's data and builds, once per type load, a list of DocumentoKey entries from the
 * public static TipoDocumento fields; TipoDescricao uses that list to map the numeric Tipo to its
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace VELTADEX.DTO {
	public class DocumentoView {
		/// <summary>
		/// Reflection collects every public static field whose declared type is TipoDocumento and
		/// reads its value. It turns each one into a DocumentoKey with ID from Value and Nome from
		/// Description, sorted by Tipo.
		/// </summary>
		private static List<DocumentoKey> BuildDescricoes() {
			return typeof( DocumentoKey.TipoDocumento ).GetFields( BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy ).Where( fi => fi.FieldType == typeof( DocumentoKey.TipoDocumento ) ).Select( x => x.GetValue( null ) as DocumentoKey.TipoDocumento ).Select( value => new DocumentoKey { ID = value.Value, Tipo = value, Nome = value.Description } ).OrderBy( item => item.Tipo ).ToList();
		}
		public static List<DocumentoKey> DescricoesTipoDocumento { get { return _descricoes; } }
		/// <summary>
		/// Filled once by the static initializer; DescricoesTipoDocumento returns this same list
		/// instance rather than a copy.
		/// </summary>
		private static readonly List<DocumentoKey> _descricoes = BuildDescricoes();
		public int ID { get; set; }
		public int Tipo { get; set; }
		/// <summary>
		/// Matches Tipo against each entry's ID; with no matching entry the result is an empty
		/// string.
		/// </summary>
		public string TipoDescricao { get { return _descricoes?.FirstOrDefault( x => x.ID == Tipo )?.Nome ?? String.Empty; } }
		public string SubTipo { get; set; }
		public CondominioKey Condominio { get; set; }
		public PagadorView Pagador { get; set; }
		public ProcuradorKey Procurador { get; set; }
		public int CodAssembleia { get; set; }
		public DateTime? DataAssembleia { get; set; }
		public short? Ata { get; set; }
		public string Registo { get; set; }
		public DateTime DataEmissao { get; set; }
		public int Versao { get; set; }
		public int IDDocumentoRegisto { get; set; }
		public int IDDocumentoAvisoRecepcao { get; set; }
	}
}
