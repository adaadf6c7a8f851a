/*
 * Exception thrown when a call to the maintenance API fails, with the failing response's text kept
 * apart from the message in Details.
 */
using System;

namespace VELTADEX.Maintenance.Client.Admin
{
    [Serializable]
    public class MaintenanceAPIException : Exception
    {
        /// <summary>
        /// Holds the transport error or, when that is null, the response body; it stays null with
        /// the first two constructors.
        /// </summary>
        public string Details { get; set; }

        public MaintenanceAPIException() : base() { }

        public MaintenanceAPIException(string message) : base(message) { }

        public MaintenanceAPIException(string message, string details)
            : base(message)
        {
            this.Details = details;
        }
    }

}
