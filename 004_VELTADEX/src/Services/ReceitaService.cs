using VELTADEX.DAL;
using VELTADEX.DTO;
using Serilog;

namespace VELTADEX.Services
{
    public class ReceitaService
    {
        #region propriedades

        private readonly IGCIEntitiesContext dbContext;

        #endregion

        #region construtores

        /// <summary>
        /// The context is stored as given, so its lifetime stays with the caller.
        /// </summary>
        public ReceitaService(IGCIEntitiesContext dbContext)
        {
            this.dbContext = dbContext;
        }

        /// <summary>
        /// Static, so every instance shares one logger whose events are tagged with ReceitaService
        /// as their source context.
        /// </summary>
        private static readonly ILogger log = Log.ForContext(typeof(ReceitaService));

        #endregion

        #region métodos públicos

        #endregion
    }
}
