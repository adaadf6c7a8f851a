/*
 * Flat record of one payer's settlement figures in a condominium on a date, pairing received and
 * credited amounts with expected and difference totals and an ordering value.
 */
using VELTADEX.DTO;

using System;

namespace VELTADEX.ViewModels {
	public class SettlementReport {
		public SettlementReport() { }

		public Int32 Id { get; set; }
		public PagadorKey Pagador { get; set; }
		public CondominioKey Condominio { get; set; }
		public DateTime Date { get; set; }
		public Decimal Receipts { get; set; }
		public Decimal Credits { get; set; }
		public Decimal Settled { get; set; }
		public Decimal MonthlyAvg { get; set; }
		public Int32 Order { get; set; }
		public Decimal Inputs { get; set; }
		public Decimal Expected { get; set; }
		public Decimal Difference { get; set; }
	}
}
