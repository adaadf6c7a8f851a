/*
 * Abstract base for one alert log entry with a date, a success flag and a message. AlertId is
 * virtual so a subclass can override it and attach its own foreign key.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VELTADEX.Entities
{
    public abstract class BaseAlertLog
    {
        [Key]
        public int Id { get; set; }

        public virtual int? AlertId { get; set; }

        public DateTime Date { get; set; }

        public bool Success { get; set; }

        public string Message { get; set; }

    }
}
