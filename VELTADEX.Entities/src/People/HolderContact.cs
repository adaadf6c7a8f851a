/*
 * Holder contact data that is not mapped to a table, with emails and phone numbers kept as
 * sequences instead of single strings. Both sequences are null until set, and ToString returns
 * Name.
 */
using System.Collections.Generic;
using VELTADEX.Entities.Interfaces;

namespace VELTADEX.Entities.People
{
    public class HolderContact
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }

        public string BillingAddress { get; set; }

        public IEnumerable<string> Emails { get; set; }

        public IEnumerable<string> PhoneNumbers { get; set; }


        public override string ToString()
        {
            return Name;
        }
        
    }
}
