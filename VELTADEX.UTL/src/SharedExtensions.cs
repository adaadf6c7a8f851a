using System;
using System.ComponentModel;
using System.Linq;
using Serilog;

namespace VELTADEX.UTL
{
    /// <summary>
    /// Extensões partilhadas pelos módulos: registo de exceções, datas, enumerados e texto.
    /// </summary>
    public static class SharedExtensions
    {
        /// <summary>
        /// Regista a exceção com a sua mensagem.
        /// </summary>
        public static void Error(this ILogger logger, Exception ex) => logger.Error(ex, ex.Message);

        /// <summary>
        /// O último instante do dia.
        /// </summary>
        public static DateTime ToDayEnd(this DateTime date) => date.Date.AddDays(1).AddTicks(-1);

        /// <summary>
        /// O primeiro dia do mês.
        /// </summary>
        public static DateTime ToMonthStart(this DateTime date) => new DateTime(date.Year, date.Month, 1);

        /// <summary>
        /// O texto do atributo Description do valor, ou o nome do valor quando não o tem.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
            return attribute?.Description ?? value.ToString();
        }
    }
}
