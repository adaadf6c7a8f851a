using VELTADEX.Patterns.Filters;

namespace VELTADEX.Entities.Search
{
    /// <summary>
    /// Represents the common criteria for most all search operations of the products
    /// </summary>
    public class EntitySearchFilter : SearchFilter
    {
        /// <summary>
        /// Gets or sets the CommonholdId associated with the query.
        /// </summary>
        /// <value>
        /// The CommonholdId.
        /// </value>
        public string CommonholdId
        {
            // The getter and setter must use the same key text, or a value that was set will never
            // be read back.
            get { return GetFilter<string>("CommonholdId"); }
            set { AddOrUpdate("CommonholdId", value); }
        }


        /// <summary>
        /// Gets or sets the UnitId associated with the query.
        /// </summary>
        /// <value>
        /// The UnitId.
        /// </value>
        public string UnitId
        {
            get { return GetFilter<string>("UnitId"); }
            set { AddOrUpdate("UnitId", value); }
        }


        /// <summary>
        /// Gets or sets the HolderId of the Commonholder/Board Member.
        /// </summary>
        /// <value>
        /// The HolderId.
        /// </value>
        public int HolderId
        {
            // The value is stored boxed as an int, so any code reading this key must ask for int.
            get { return GetFilter<int>("HolderId"); }
            set { base.AddOrUpdate("HolderId", value); }
        }


        /// <summary>
        /// Gets or sets the MeetingId of the Commonholder/Board Member.
        /// </summary>
        /// <value>
        /// The MeetingId.
        /// </value>
        public int MeetingId
        {
            get { return GetFilter<int>("MeetingId"); }
            set { base.AddOrUpdate("MeetingId", value); }
        }


        /// <summary>
        /// Gets or sets the min date.
        /// </summary>
        /// <value>
        /// The min date.
        /// </value>
        public System.DateTime? MinDate
        {
            // The key name and the nullable type here must match the setter's key and value type.
            get { return GetFilter<System.DateTime?>("MinDate"); }
            set { AddOrUpdate("MinDate", value); }
        }


        /// <summary>
        /// Gets or sets the max date.
        /// </summary>
        /// <value>
        /// The max date.
        /// </value>
        public System.DateTime? MaxDate
        {
            get { return GetFilter<System.DateTime?>("MaxDate"); }
            set { AddOrUpdate("MaxDate", value); }
        }


        /// <summary>
        /// Gets or sets the Event date.
        /// </summary>
        /// <value>
        /// The Event date.
        /// </value>
        public System.DateTime? EventDate
        {
            get { return GetFilter<System.DateTime?>("EventDate"); }
            set { AddOrUpdate("EventDate", value); }
        }


        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public EntitySearchFilter Clone()
        {
            // The copy is always a plain EntitySearchFilter, even when called on a subclass, and
            // only the Filters entries are carried over.
            EntitySearchFilter _clone = new EntitySearchFilter();
            // A new dictionary lets keys be added or changed on the clone without touching the
            // original. The values are shared, not copied; every value this class stores is a
            // string, int or DateTime?, which cannot be changed in place. This constructor uses
            // the default key comparer, not the source dictionary's comparer.
            _clone.Filters = new System.Collections.Generic.Dictionary<string, object>(Filters);
            return _clone;
        }
    }
}
