/*
 * Audit fields inherited by the expense, revenue, payment-method and rubric entities: creator id
 * and time, plus an optional modifier id and time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELTADEX.Entities
{
    public class Audit
    {
        public int CreatedBy { get; set; }
        public DateTime CreatedAt { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedAt { get; set; }
    }
}
