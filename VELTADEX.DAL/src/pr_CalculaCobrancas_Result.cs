/*
 * Flat row of values with no logic: condominium and payer codes and names, an optional decimal
 * amount, several optional dates and counts, and a state id with its description text. Only
 * IncluiVincendas and Sugestao are non-nullable, so an EF-filled row must supply both or loading
 * fails, and an unset instance reads false and 0.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class pr_CalculaCobrancas_Result
    {
        public Nullable<decimal> ValorDivida { get; set; }
        public string CodCondominio { get; set; }
        public string NomeCondominio { get; set; }
        public Nullable<int> CodPagador { get; set; }
        public string NomePagador { get; set; }
        public Nullable<short> TipoPagador { get; set; }
        public Nullable<System.DateTime> DataInicioDivida { get; set; }
        public Nullable<int> MesesEmAtraso { get; set; }
        public bool IncluiVincendas { get; set; }
        public Nullable<int> RecibosUltimos12Meses { get; set; }
        public Nullable<int> DocumentosCobrancaUltimos12Meses { get; set; }
        public Nullable<System.DateTime> UltimoPagamento { get; set; }
        public Nullable<System.DateTime> UltimoDocumentoCobranca { get; set; }
        public int Sugestao { get; set; }
        public Nullable<int> Modelo { get; set; }
        public Nullable<int> IDCobrancaEstado { get; set; }
        public string CobrancaEstadoDescricao { get; set; }
    }
}
