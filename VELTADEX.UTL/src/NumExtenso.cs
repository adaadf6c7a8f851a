using System;
using System.Globalization;
using Humanizer;

namespace VELTADEX.UTL
{
    /// <summary>
    /// Valores escritos por extenso, em português.
    /// </summary>
    public static class NumExtenso
    {
        private static readonly CultureInfo Portugues = new CultureInfo("pt-PT");

        /// <summary>
        /// Um valor em euros por extenso, e.g. 120,50 dá "cento e vinte euros e cinquenta cêntimos".
        /// </summary>
        public static string GetValorMonetario(decimal valor)
        {
            valor = Math.Round(Math.Abs(valor), 2);
            var euros = (long)Math.Truncate(valor);
            var centimos = (int)((valor - euros) * 100);
            var texto = euros.ToWords(Portugues) + (euros == 1 ? " euro" : " euros");
            if (centimos > 0)
                texto += " e " + centimos.ToWords(Portugues) + (centimos == 1 ? " cêntimo" : " cêntimos");
            return texto;
        }
    }
}
