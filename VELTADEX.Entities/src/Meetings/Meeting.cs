/*
 * Meeting entity for a commonhold with a date, time, address, subject, an extraordinary flag, the
 * minute text and a period range. An alternative date and time are kept alongside the main ones.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VELTADEX.Entities.Charges;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Settlements;

namespace VELTADEX.Entities.Meetings
{
    [Table("Assembleia")]
    public class Meeting : INotifyPropertyChanged
    {
        /// <summary>
        /// Identity column, so the database assigns the id on insert, and a new Meeting holds 0
        /// until it is saved.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("CodAssembleia")]
        public int Id { get; set; }


        [Column("CodCondominio")]
        public string CommonholdId { get; set; }

        public virtual Commonhold Commonhold { get; set; }

        [Column("Data")]
        public DateTime Date { get; set; }

        [Column("Morada")]
        public string Address { get; set; }

        /// <summary>
        /// Times are kept as strings, separate from their DateTime dates. Neither Time nor
        /// AlternativeTime is part of Date or AlternativeDate.
        /// </summary>
        [Column("Hora")]
        public string Time { get; set; }

        /// <summary>
        /// This and the other DateTime columns are non-nullable, so an unset one holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        [Column("DataAlter")]
        public DateTime AlternativeDate { get; set; }

        [Column("HoraAlter")]
        public string AlternativeTime { get; set; }

        [Column("Assunto")]
        public string Subject { get; set; }

        [Column("Extraordinaria")]
        public bool Extra { get; set; }

        [Column("Ata")]
        public string Minute { get; set; }
        
        [Column("DataInicio")]
        public DateTime PeriodStart { get; set; }

        [Column("DataFim")]
        public DateTime PeriodEnd { get; set; }

        [Column("EnvioCTTAusentes")]
        public DateTime CopyShippingDate { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

    }
}
