/*
 * Defines a closed set of document contexts, each a fixed instance pairing an integer Value with a
 * Description. An integer converts back to an instance by scanning the type's public static fields
 * through reflection, with None as the fallback. Instances convert to their Value, print as their
 * Description and sort by Value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.Documents.Contracts;

namespace VELTADEX.Maintenance.Client.Documents
{
    /// <summary>
    /// References the documents available in the Maintenance client project
    /// </summary>
    public sealed class MaintenanceDocumentContext : IDocumentContext, IComparable
    {
        /// <summary>
        /// Context values for this project start after this offset, so Invoice is 1001, NorviLix 1002
        /// and Belvono 1003.
        /// </summary>
        private const int MAINTENANCE_ID_RANGE = 1000;
        /// <summary>
        /// Filled on the first int conversion. It holds a deferred LINQ query, so the field array
        /// is fetched once but GetValue runs again each time the sequence is enumerated.
        /// </summary>
        private static IEnumerable<MaintenanceDocumentContext> contextsCache;

        /// <summary>
        /// Value 0 is the result for unknown integers, and CompareTo compares against it when given
        /// something that is not a context.
        /// </summary>
        public static readonly MaintenanceDocumentContext None = new MaintenanceDocumentContext(
            0, "None");

        public static readonly MaintenanceDocumentContext Invoice = new MaintenanceDocumentContext(
            MAINTENANCE_ID_RANGE + 1, nameof(Invoice));

        public static readonly MaintenanceDocumentContext NorviLix = new MaintenanceDocumentContext(
            MAINTENANCE_ID_RANGE + 2, nameof(NorviLix));
        public static readonly MaintenanceDocumentContext Belvono = new MaintenanceDocumentContext(
            MAINTENANCE_ID_RANGE + 3, nameof(Belvono));
        public int Value { get; private set; }
        public string Description { get; private set; }

        private MaintenanceDocumentContext(int value, string description)
        {
            Value = value;
            Description = description;
        }

        public static explicit operator MaintenanceDocumentContext(int value)
        {
            if (contextsCache == null)
            {
                // Every public static field of this type holds a context, so the cast succeeds;
                // this private cache field is left out by the Public flag.
                contextsCache = typeof(MaintenanceDocumentContext)
                    .GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                    .Select(x => x.GetValue(null)).Cast<MaintenanceDocumentContext>();
            }

            if (contextsCache.Any(x => x.Value == value))
            {
                return contextsCache.First(x => x.Value == value);
            }

            // For example, 1003 returns Belvono, while 5 or 1004 returns None.
            return None;
        }

        public static explicit operator int(MaintenanceDocumentContext value)
        {
            return value.Value;
        }

        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// A null or non-context argument counts as None, so Invoice.CompareTo("x") compares 1001
        /// with 0 and returns a positive number.
        /// </summary>
        public int CompareTo(object obj)
        {
            var context = obj as MaintenanceDocumentContext;

            if (context == null)
            {
                context = MaintenanceDocumentContext.None;
            }

            return Value.CompareTo(context.Value);
        }
    }
}
