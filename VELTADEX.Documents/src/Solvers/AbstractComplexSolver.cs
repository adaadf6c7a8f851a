/*
 * Gives complex solvers a shared logger and two XML helpers: one compares the inner text of two
 * nodes by a named condition, and the other, for the "remove" action, detaches a node from its
 * parent.
 */
using System.Xml;

using DocumentFormat.OpenXml.Wordprocessing;

using Serilog;

namespace VELTADEX.Documents.Solvers
{
    internal abstract class AbstractComplexSolver : AbstractSolver, ISolver
    {
        public AbstractComplexSolver(ILogger logger) => _logger = logger;

        protected readonly ILogger _logger;

        /// <summary>
        /// A type other than "different" or "equal", or a null node, yields false. The comparison
        /// is an exact, case-sensitive match on each node's whole inner text.
        /// </summary>
        protected bool CheckCondition(XmlNode dependence, XmlNode dependent, string type)
        {
            if (string.Compare(type, "different") == 0)
            {
                if ((dependence == null) || (dependent == null)) return false;
                return (dependence.InnerText != dependent.InnerText);
            }
            else if (string.Compare(type, "equal") == 0)
            {
                if ((dependence == null) || (dependent == null)) return false;
                return (dependence.InnerText == dependent.InnerText);
            }
            return false;
        }

        protected void Act(XmlNode node, string action)
        {
            if (string.Compare(action, "remove") == 0) node.ParentNode.RemoveChild(node);
        }
    }
}
