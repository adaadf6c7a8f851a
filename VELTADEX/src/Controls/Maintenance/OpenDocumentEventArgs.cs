/*
 * Event arguments carrying a report id and a file name, both freely settable.
 */
using System;

namespace VELTADEX.Controls.Maintenance
{
    public class OpenDocumentEventArgs : EventArgs
    {
        public int ReportId { get; set;}

        public String Filename { get; set; }
    }
}
