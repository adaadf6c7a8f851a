/*
 * One dated amount with an order position, belonging to a Settlement. Setting the date, amount or
 * order raises PropertyChanged so bound grids see edits. Id and SettlementId raise nothing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELTADEX.Entities.Settlements
{
    public class SettlementDetail : INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;


        [Key]
        public int Id { get; set; }

        private DateTime _paymentDate;
        public DateTime PaymentDate { get { return _paymentDate; } set
        {
            _paymentDate = value;
            NotifyPropertyChanged(nameof(PaymentDate));   
        } }

        private decimal _ammount;
        public decimal Ammount { get { return _ammount; } set
        {
            _ammount = value;
            NotifyPropertyChanged(nameof(Ammount));
        } }

        private int _order;
        public int Order
        {
            get { return _order; }
            set
            {
                _order = value;
                NotifyPropertyChanged(nameof(Order));
            }
        }

        /// <summary>
        /// Non-nullable foreign key, so every detail refers to some settlement id.
        /// </summary>
        [ForeignKey("Settlement")]
        public int SettlementId { get; set; }
        public virtual Settlement Settlement { get; set; }

        /// <summary>
        /// Fires on every assignment, even when the value is unchanged.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
    }
}
