/*
 * Lookup row naming a settlement type. Setting Description raises PropertyChanged, and ToString
 * returns Description, which is null while unset.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VELTADEX.Entities.Interfaces;

namespace VELTADEX.Entities.Settlements
{
    public class SettlementType : IEnumTable, INotifyPropertyChanged
    {
        [Key]
        public int Id { get; set; }

        private string _description;
        /// <summary>
        /// With a unique index and a 100-character limit, two types can't share a description, and
        /// the database rejects a duplicate on save.
        /// </summary>
        [Index(IsUnique = true)]
        [StringLength(100)]
        public string Description { get { return _description; } set
        {
            _description = value;
            NotifyPropertyChanged(nameof(Description));   
        } }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
