using System;
using System.Collections.Generic;

namespace VELTADEX.UTL
{
    /// <summary>
    /// Identificador genérico: a chave (ID) e o nome a mostrar (Nome), com um valor livre (Tag)
    /// que o chamador associa à chave. Chaves do mesmo tipo com o mesmo ID são iguais.
    /// </summary>
    public class VELTADEXKey<T> : ICloneable
    {
        public T ID { get; set; }

        public string Nome { get; set; }

        public string Tag { get; set; }

        public override string ToString() => Nome;

        public override bool Equals(object obj) => obj != null && obj.GetType() == GetType() && EqualityComparer<T>.Default.Equals(((VELTADEXKey<T>)obj).ID, ID);

        public override int GetHashCode() => EqualityComparer<T>.Default.GetHashCode(ID);

        public virtual object Clone() => MemberwiseClone();
    }
}
