// Stands for Microsoft.Reporting.WinForms' ReportDataSource, ReportDataSourceCollection, ReportParameter
// and Warning (the RDLC renderer, served by no registry): only the members the report generators use.
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>A named data set of a report: an IEnumerable of objects or a DataTable.</summary>
    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    /// <summary>A named report parameter with its values.</summary>
    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new StringCollection { value };
        }

        public string Name { get; set; }

        public StringCollection Values { get; }
    }

    /// <summary>A rendering warning; the stand-in renderer raises none.</summary>
    public sealed class Warning
    {
    }
}
