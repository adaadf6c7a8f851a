using System;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Uma data por pagador (p.ex. a do último recibo).
    /// </summary>
    public class DateByPagador
    {
        public int CodPagador { get; set; }

        public DateTime Data { get; set; }
    }

    /// <summary>
    /// Um valor por pagador (p.ex. o número de recibos).
    /// </summary>
    public class ValueByPagador
    {
        public int CodPagador { get; set; }

        public int Value { get; set; }
    }
}
