using System;
using System.Collections.Generic;
using DocTableBuilderProperties = VELTADEX.Documents.TemplateBuilders.TableBuilders.TableBuilderProperties;

namespace VELTADEX.Documents.Contracts
{
    /// <summary>
    /// The documents' table cell properties, as the table builders of other projects receive them.
    /// </summary>
    public class TableBuilderProperties : DocTableBuilderProperties
    {
        public TableBuilderProperties(DocTableBuilderProperties properties) : base(properties)
        {
        }
    }

    public static class TableBuilderPropertiesExtensions
    {
        public static void AddTuple(this List<Tuple<string, TableBuilderProperties>> list, string text, TableBuilderProperties properties)
        {
            list.Add(new Tuple<string, TableBuilderProperties>(text, properties));
        }
    }
}
