/*
 * Collects OpenXML property elements for a table builder in three groups (run, paragraph and table
 * cell). Each group keeps one element per concrete element type, and a later element replaces an
 * earlier one of the same type. Constructors seed the groups from lists or from another instance.
 * Add, AddRange and Update return the instance so calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace VELTADEX.Documents.TemplateBuilders.TableBuilders
{
    public class TableBuilderProperties
    {
        public TableBuilderProperties()
        {
            _dictionary = new Dictionary<PropertyTypes, Dictionary<Type, OpenXmlElement>>();

            _dictionary[PropertyTypes.Run] = new Dictionary<Type, OpenXmlElement>();
            _dictionary[PropertyTypes.TableCell] = new Dictionary<Type, OpenXmlElement>();
            _dictionary[PropertyTypes.Paragraph] = new Dictionary<Type, OpenXmlElement>();
        }

        /// <summary>
        /// Lists are applied in order, so within one list the last element of a type wins. Null or
        /// empty lists are skipped.
        /// </summary>
        public TableBuilderProperties(List<OpenXmlElement> RunElements = null, List<OpenXmlElement> TableCellElements = null, List<OpenXmlElement> ParagraphElements = null)
            : this()
        {
            this.AddRange(PropertyTypes.Run, RunElements);
            this.AddRange(PropertyTypes.TableCell, TableCellElements);
            this.AddRange(PropertyTypes.Paragraph, ParagraphElements);
        }



        /// <summary>
        /// Copies the other instance's groups; the element objects themselves are shared, not
        /// cloned.
        /// </summary>
        public TableBuilderProperties(TableBuilderProperties properties) : this() => Update(properties);

        public TableBuilderProperties Add(PropertyTypes type, OpenXmlElement element)
        {
            if (element != null)
            {
                // Entries are keyed by runtime type, so two Bold elements collapse to the later
                // one while Bold and Italic coexist. Null elements are ignored.
                if (_dictionary[type].ContainsKey(element.GetType()))
                    _dictionary[type][element.GetType()] = element;
                else
                    _dictionary[type].Add(element.GetType(), element);
            }
            return this;
        }

        public TableBuilderProperties AddRange(PropertyTypes type, List<OpenXmlElement> elements)
        {
            if (elements != null && elements.Count > 0)
            {
                foreach (OpenXmlElement item in elements)
                {
                    Add(type, item);
                }
            }

            return this;
        }

        /// <summary>
        /// Merges another instance in: its elements override same-typed ones here, and all others
        /// are kept. Null is ignored.
        /// </summary>
        public TableBuilderProperties Update(TableBuilderProperties properties)
        {
            if (properties != null)
            {
                AddRange(PropertyTypes.Run, properties[PropertyTypes.Run]);
                AddRange(PropertyTypes.TableCell, properties[PropertyTypes.TableCell]);
                AddRange(PropertyTypes.Paragraph, properties[PropertyTypes.Paragraph]);
            }

            return this;
        }

        public bool HasElements(PropertyTypes type)
        {
            return _dictionary[type].Count > 0;
        }

        /// <summary>
        /// Returns a new list on each call, so changing that list leaves the stored group
        /// untouched.
        /// </summary>
        public List<OpenXmlElement> this[PropertyTypes type] { get => _dictionary[type].Values.ToList(); }

        /// <summary>
        /// Alias members share their group's underlying value, so Add(PropertyTypes.Bold, x) files
        /// x under Run.
        /// </summary>
        public enum PropertyTypes
        {
            Run,
            Paragraph,
            TableCell,
            // The element a builder adds goes to the group it belongs to.
            Bold = Run,
            ContextualSpacing = Paragraph,
            TableCellProperties = TableCell,
            TableCellBorders = TableCell,
        }

        private readonly Dictionary<PropertyTypes, Dictionary<Type, OpenXmlElement>> _dictionary;
    }
}
