/*
 * Holds one TMovimentos row: an int nid, two nullable dates, a decimal amount, numeric links
 * nidRubrica and nidConta, and two strings.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TMovimentos
    {
        public int nid { get; set; }
        public Nullable<System.DateTime> DataMov { get; set; }
        public Nullable<System.DateTime> DataValor { get; set; }
        public Nullable<decimal> Valor { get; set; }
        public Nullable<int> nidRubrica { get; set; }
        public Nullable<int> nidConta { get; set; }
        public string Descricao { get; set; }
        public string Aplicacao { get; set; }
    }
}
