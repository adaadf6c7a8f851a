/*
 * Keeps search criteria in a dictionary of objects keyed by string. Each typed property reads and
 * writes the entry named after itself. A missing or mistyped entry reads as the type's default.
 * Clone copies the entries into a new filter.
 */
using Serilog;
using System;
using System.Collections.Generic;

namespace VELTADEX.Entities.Search
{
    public class SearchFilter
    {
        private static readonly ILogger log = Log.ForContext(typeof(SearchFilter));



        /// <summary>
        /// The setter is protected so that Clone can give the copy its own dictionary.
        /// </summary>
        protected Dictionary<string, object> Filters { get; set; } = new Dictionary<string, object>();

        public void AddOrUpdate(string key, object value)
        {
            Filters[key] = value;
        }


        public bool ContainsKey(string key)
        {
            return Filters.ContainsKey(key);
        }

        /// <summary>
        /// Casts the stored value to T. For example, a HolderId that was never set gives
        /// default(int), which is 0. An entry holding the string "5" read as int throws
        /// InvalidCastException, which is logged and also gives 0.
        /// </summary>
        public T GetFilter<T>(string key)
        {
            try
            {
                return ContainsKey(key) ? (T)Filters[key] : default(T);
            }
            catch (Exception e)
            {
                log.Error(e,nameof(SearchFilter));
                return default(T);
            }
        }

        public string CommonholdId
        {
            get { return GetFilter<string>(nameof(CommonholdId)); }
            set { AddOrUpdate(nameof(CommonholdId), value); }
        }

        public string UnitId
        {
            get { return GetFilter<string>(nameof(UnitId)); }
            set { AddOrUpdate(nameof(UnitId), value); }
        }

        /// <summary>
        /// Reads back 0 when unset, so a stored 0 can only be told apart from no holder criterion
        /// through ContainsKey.
        /// </summary>
        public int HolderId
        {
            get { return GetFilter<int>(nameof(HolderId)); }
            set { AddOrUpdate(nameof(HolderId), value); }
        }

        public int MeetingId
        {
            get { return GetFilter<int>(nameof(MeetingId)); }
            set { AddOrUpdate(nameof(MeetingId), value); }
        }

        public DateTime? MinDate
        {
            get { return GetFilter<DateTime?>(nameof(MinDate)); }
            set { AddOrUpdate(nameof(MinDate), value); }
        }

        public DateTime? MaxDate
        {
            get { return GetFilter<DateTime?>(nameof(MaxDate)); }
            set { AddOrUpdate(nameof(MaxDate), value); }
        }

        public DateTime? EventDate
        {
            get { return GetFilter<DateTime?>(nameof(EventDate)); }
            set { AddOrUpdate(nameof(EventDate), value); }
        }

        /// <summary>
        /// Copies the dictionary, not the objects it holds: reference-type values are shared with
        /// the source. Later AddOrUpdate calls on either filter don't change the other.
        /// </summary>
        public SearchFilter Clone()
        {
            return new SearchFilter() {Filters = new Dictionary<string, object>(Filters)};
        }
    }
}
