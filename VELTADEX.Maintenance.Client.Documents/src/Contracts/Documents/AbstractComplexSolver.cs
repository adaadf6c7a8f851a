using System;
using log4net;

namespace VELTADEX.Documents.Contracts
{
    /// <summary>
    /// One lazily created instance per concrete solver type; its private constructor is reached
    /// through Activator.
    /// </summary>
    public abstract class AbstractComplexSolver<T> where T : class
    {
        protected static readonly ILog log = LogManager.GetLogger(typeof(T));

        private static T _solver;

        public static T Instance
        {
            get
            {
                if (_solver == null)
                {
                    _solver = Activator.CreateInstance(typeof(T), true) as T;
                }
                return _solver;
            }
        }
    }
}
