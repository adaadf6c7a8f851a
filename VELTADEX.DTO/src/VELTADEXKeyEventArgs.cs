using System;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Argumentos de um evento que leva uma chave (p.ex. o pagador escolhido).
    /// </summary>
    public class VELTADEXKeyEventArgs<T> : EventArgs
    {
        public VELTADEXKeyEventArgs(T key)
        {
            Key = key;
        }

        public T Key { get; }
    }
}
