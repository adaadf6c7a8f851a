/*
 * Lookup row for charge states with a description and a document text. Setting either one raises
 * PropertyChanged so bound controls refresh. ToString returns the description for display.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VELTADEX.Entities.Interfaces;

namespace VELTADEX.Entities.Charges
{
    [System.Serializable]
    [Table("CobrancaEstados", Schema = "config")]
    public class ChargeStatus : IEnumTable, INotifyPropertyChanged
    {
        
        public event PropertyChangedEventHandler PropertyChanged;

        [Key]
        [Column("IDCobrancaEstado")]
        public int Id { get; set; }

        private string _description;
        [Column("Descricao")]
        public string Description { get { return _description; } set
        {
            _description = value;
            NotifyPropertyChanged(nameof(Description));
        } }

        private string _documentText;
        [Column("TextoAtas")]
        public string DocumentText { get { return _documentText; } set
        {
            _documentText = value;
            NotifyPropertyChanged(nameof(DocumentText));
        } }

        /// <summary>
        /// Fires on every assignment, even when the new value equals the old one. Setting Id raises
        /// nothing.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        /// <summary>
        /// Returns null while Description is unset.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }
}
