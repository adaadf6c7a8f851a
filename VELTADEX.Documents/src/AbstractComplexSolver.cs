/*
 * Gives each concrete solver type one lazily created shared instance, built through its non-public
 * constructor by reflection, along with two helpers for XML-driven rules. One helper compares the
 * inner text of two nodes; the other performs a named action on a node.
 */
using System;
using System.Xml;
using Serilog;

namespace VELTADEX.Documents
{
    public abstract class AbstractComplexSolver<T> : AbstractSolver where T : class
    {
        protected static readonly ILogger log = Log.ForContext(typeof(AbstractComplexSolver<T>));

        private static T _solver;

        public static T Instance
        {
            get
            {
                if (_solver == null)
                {
                    // Passing true lets Activator use the private constructors that the derived
                    // solvers declare.
                    _solver = Activator.CreateInstance(typeof(T), true) as T;
                }
                return _solver;
            }
        }

        protected bool CheckCondition(XmlNode dependence, XmlNode dependent, string type)
        {
            // Only "different" and "equal" are recognised. A null node on either side, or any
            // other type, yields false.
            if (string.Compare(type, "different") == 0)
            {
                return dependence == null || dependent == null ? false : dependence.InnerText != dependent.InnerText;
            }
            else if (string.Compare(type, "equal") == 0)
            {
                return dependence == null || dependent == null ? false : dependence.InnerText == dependent.InnerText;
            }
            return false;
        }

        protected void Act(XmlNode node, string action)
        {
            // Only "remove" does anything, and it detaches the node from its parent; other actions
            // are ignored.
            if (string.Compare(action, "remove") == 0)
            {
                node.ParentNode.RemoveChild(node);
            }
        }

    }
}
