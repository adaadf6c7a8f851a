using System;

namespace VELTADEX.UTL
{
    /// <summary>
    /// Identificador genérico: a chave (ID) e o nome a mostrar (Nome), com um valor livre (Tag)
    /// que o chamador associa à chave.
    /// </summary>
    public class VELTADEXKey<T> : ICloneable
    {
        public T ID { get; set; }

        public string Nome { get; set; }

        public string Tag { get; set; }

        public override string ToString() => Nome;

        public virtual object Clone() => MemberwiseClone();
    }
}
