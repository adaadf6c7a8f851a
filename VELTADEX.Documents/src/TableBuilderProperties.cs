/*
 * Holds formatting elements for three targets (runs, paragraphs and table cells), keyed by each
 * element's runtime type, so a target keeps at most one element per type and a later element of
 * the same type replaces the earlier one. Every constructor first runs the parameterless one,
 * which creates the three inner maps that `Add`, `HasElements` and the indexer index into without
 * checking. The other constructors, `AddRange` and `Update` all reduce to repeated `Add` calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;

namespace VELTADEX.Documents {
    public class TableBuilderProperties {
        public enum PropertyTypes { Run, Paragraph, TableCell }

        /// <summary>
        /// The outer key is the target and the inner key is the element's concrete type, for
        /// example `Bold` or `Shading`.
        /// </summary>
        Dictionary<PropertyTypes, Dictionary<Type, OpenXmlElement>> _dictionary;

        public TableBuilderProperties() {
            _dictionary = new Dictionary<PropertyTypes, Dictionary<Type, OpenXmlElement>>();
            _dictionary[PropertyTypes.Run] = new Dictionary<Type, OpenXmlElement>();
            _dictionary[PropertyTypes.TableCell] = new Dictionary<Type, OpenXmlElement>();
            _dictionary[PropertyTypes.Paragraph] = new Dictionary<Type, OpenXmlElement>();
        }

        /// <summary>
        /// Each list may be null or empty, and `AddRange` then skips it.
        /// </summary>
        public TableBuilderProperties(List<OpenXmlElement> RunElements = default(List<OpenXmlElement>), List<OpenXmlElement> TableCellElements = default(List<OpenXmlElement>), List<OpenXmlElement> ParagraphElements = default(List<OpenXmlElement>)) : this() {
            AddRange(PropertyTypes.Run, RunElements);
            AddRange(PropertyTypes.TableCell, TableCellElements);
            AddRange(PropertyTypes.Paragraph, ParagraphElements);
        }

        /// <summary>
        /// This is a merge into empty maps, so the same element instances are shared with the
        /// source, not cloned.
        /// </summary>
        public TableBuilderProperties(TableBuilderProperties properties) : this() {
            Update(properties);
        }

        /// <summary>
        /// A null element is ignored. Adding two `Bold` elements to Run keeps only the second. The
        /// method returns `this` so calls can be chained.
        /// </summary>
        public TableBuilderProperties Add(PropertyTypes type, OpenXmlElement element) {
            if (element != null) {
                if (_dictionary[type].ContainsKey(element.GetType())) {
                    _dictionary[type][element.GetType()] = element;
                }
                else {
                    _dictionary[type].Add(element.GetType(), element);
                }
            }
            return this;
        }

        public TableBuilderProperties AddRange(PropertyTypes type, List<OpenXmlElement> elements) {
            if (elements != null && elements.Count > 0) {
                foreach (var element in elements) {
                    Add(type, element);
                }
            }
            return this;
        }

        /// <summary>
        /// Elements from `properties` override ours of the same type per target, while types it
        /// lacks are kept.
        /// </summary>
        public TableBuilderProperties Update(TableBuilderProperties properties) {
            if (properties != null) {
                AddRange(PropertyTypes.Run, properties[PropertyTypes.Run]);
                AddRange(PropertyTypes.TableCell, properties[PropertyTypes.TableCell]);
                AddRange(PropertyTypes.Paragraph, properties[PropertyTypes.Paragraph]);
            }
            return this;
        }

        public Boolean HasElements(TableBuilderProperties.PropertyTypes type) {
            return _dictionary[type].Count > 0;
        }

        /// <summary>
        /// Builds a new list on each call, so editing the returned list does not change the stored
        /// elements.
        /// </summary>
        public List<OpenXmlElement> this[PropertyTypes type] {
            get {
                return _dictionary[type].Values.ToList();
            }
        }
    }
}
