/*
 * Paging filter for financial-movement listings, narrowed by commonhold id, supplier and a date
 * window. Reading a date bound rewrites the stored value in place. MinDate keeps only its date
 * part, and MaxDate goes through ToDayEnd, so the time of day that was set is not kept.
 */
using VELTADEX.Entities.Interfaces;
using VELTADEX.UTL;
using System;

namespace VELTADEX.Entities.FinancialMovements
{
    public class BaseMainFilter
    {
        private DateTime? _minDate;
        private DateTime? _maxDate;

        public string CommonholdId { get; set; }

        public int? SupplierId { get; set; }

        public DateTime? MinDate
        {
            get
            {
                // Truncating on read writes back to the field: 14:30 on a day becomes 00:00 of
                // that day, and later reads give the same value.
                if (_minDate.HasValue)
                {
                    _minDate = _minDate.Value.Date;
                }
                return _minDate;
            }
            set
            {
                _minDate = value;
            }
        }

        public DateTime? MaxDate
        {
            get
            {
                if (_maxDate.HasValue)
                {
                    _maxDate = _maxDate.Value.ToDayEnd();
                }
                return _maxDate;
            }
            set
            {
                _maxDate = value;
            }
        }

        /// <summary>
        /// Defaults are page 1 with 50 rows per page.
        /// </summary>
        public int Page { get; set; } = 1;
        public int PageSize { get; set; } = 50;
    }
}
