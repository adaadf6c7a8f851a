/*
 * Document key that also carries a document type. TipoDocumento is a closed set of static
 * instances, each with a stored number, a name that ToString returns and a display description.
 * Types sort by their number, and explicit casts convert between the number and the instance. The
 * cast from int scans the public static fields by reflection, and an unknown number falls back to
 * NaoEspecificado.
 */
using System;
using System.Linq;
using System.Reflection;
using VELTADEX.UTL;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Chave de documento gerado (Documento.DocumentoID).
    /// </summary>
    public class DocumentoKey : VELTADEXKey<int>
    {
        public TipoDocumento Tipo { get; set; }

        /// <summary>
        /// Tipo de documento: o valor guardado em Documento.Tipo e a descrição a mostrar; ToString
        /// devolve o nome do tipo.
        /// </summary>
        public sealed class TipoDocumento : IComparable<TipoDocumento>, IComparable
        {
            /// <summary>
            /// The constructor is private, so these six fields are the only instances. The cast
            /// from int therefore returns one of them, and == compares types by reference.
            /// </summary>
            public static readonly TipoDocumento NaoEspecificado = new TipoDocumento(0, nameof(NaoEspecificado), "Não especificado");
            public static readonly TipoDocumento Convocatoria = new TipoDocumento(1, nameof(Convocatoria), "Convocatória");
            public static readonly TipoDocumento Procuracao = new TipoDocumento(2, nameof(Procuracao), "Procuração");
            public static readonly TipoDocumento Ausencias = new TipoDocumento(3, nameof(Ausencias), "Ausências");
            public static readonly TipoDocumento RegistoColetivo = new TipoDocumento(4, nameof(RegistoColetivo), "Registo coletivo");
            public static readonly TipoDocumento Circular = new TipoDocumento(5, nameof(Circular), "Circular");

            private readonly string _nome;

            private TipoDocumento(int value, string nome, string description)
            {
                Value = value;
                _nome = nome;
                Description = description;
            }

            public int Value { get; }

            public string Description { get; }

            public override string ToString() => _nome;

            /// <summary>
            /// A null other sorts before this one and gives 1. For example, Circular (5) against
            /// Procuracao (2) gives 1, and against itself gives 0.
            /// </summary>
            public int CompareTo(TipoDocumento other) => other == null ? 1 : Value.CompareTo(other.Value);

            /// <summary>
            /// Any object that is not a TipoDocumento becomes null through as, so it also returns
            /// 1.
            /// </summary>
            public int CompareTo(object obj) => CompareTo(obj as TipoDocumento);

            /// <summary>
            /// A null tipo throws a NullReferenceException when Value is read.
            /// </summary>
            public static explicit operator int(TipoDocumento tipo) => tipo.Value;

            /// <summary>
            /// Um valor sem tipo correspondente dá NaoEspecificado.
            /// </summary>
            public static explicit operator TipoDocumento(int value) =>
                typeof(TipoDocumento).GetFields(BindingFlags.Static | BindingFlags.Public)
                    .Select(f => (TipoDocumento)f.GetValue(null))
                    .FirstOrDefault(t => t.Value == value) ?? NaoEspecificado;
        }
    }
}
