using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.UTL;
using Serilog;

namespace VELTADEX.Services
{
    public class ReceitaService
    {
        #region propriedades

        /// <summary>
        /// Data context supplied by the caller; every query in this class reads from it.
        /// </summary>
        private readonly IGCIEntitiesContext dbContext;

        #endregion

        #region construtores

        public ReceitaService(IGCIEntitiesContext dbContext)
        {
            this.dbContext = dbContext;
        }

        private static readonly ILogger log = Log.ForContext(typeof(ReceitaService));

        #endregion

        #region métodos públicos

        /// <summary>
        /// Receipts of the period that paid notices issued in it, summed by kind of notice.
        /// </summary>
        public List<ReceitaView> GetGroupedReceitasByCondominio(CondominioKey cond, DateTime? dataInicio, DateTime? dataFim)
        {
            return GetGroupedReceitas(cond, dataInicio, dataFim, true);
        }

        /// <summary>
        /// Receipts of the period that paid notices of earlier exercises, summed by kind of notice.
        /// </summary>
        public List<ReceitaView> GetGroupedReceitasAnterioresByCondominio(CondominioKey cond, DateTime? dataInicio, DateTime? dataFim)
        {
            return GetGroupedReceitas(cond, dataInicio, dataFim, false);
        }

        #endregion

        /// <summary>
        /// Shared body of both public methods; atuais picks which side of the start date a notice's
        /// emission date must fall on.
        /// </summary>
        private List<ReceitaView> GetGroupedReceitas(CondominioKey cond, DateTime? dataInicio, DateTime? dataFim, bool atuais)
        {
            // A missing condominium or empty ID yields an empty list without querying the
            // database.
            if (cond == null || string.IsNullOrEmpty(cond.ID))
                return new List<ReceitaView>();

            // The start is cut to midnight, so receipts from any time on that day pass the start
            // filter.
            var inicio = dataInicio?.Date;
            var fim = dataFim?.ToDayEnd();
            try
            {
                // The inner joins drop receipt lines whose CodDoc matches no notice, and each
                // remaining receipt line becomes one row.
                var query = from r in dbContext.TRecibo
                            join l in dbContext.TLinhasRecibo on r.CodRecibo equals l.CodRecibo
                            join a in dbContext.TAviso on l.CodDoc equals a.CodAviso
                            where r.CodCondominio == cond.ID
                            select new { r.Data, a.DtEmissao, a.TipoProc, a.Descricao, l.Valor };
                // With a start date, current keeps notices issued on or after it and earlier keeps
                // notices issued before it; without one, current takes every notice, while earlier
                // has no cutoff and returns empty.
                if (inicio != null)
                    query = atuais ? query.Where(x => x.Data >= inicio && x.DtEmissao >= inicio) : query.Where(x => x.Data >= inicio && x.DtEmissao < inicio);
                else if (!atuais)
                    return new List<ReceitaView>();
                if (fim != null)
                    query = query.Where(x => x.Data <= fim);

                // Rows are loaded before grouping so GetProcessingType runs in memory. A null
                // Valor counts as zero, and kinds that share a name but differ in TipoProc stay
                // separate rows.
                return query.ToList()
                    .GroupBy(x => new { x.TipoProc, Nome = Controllers.AvisoController.GetProcessingType(x.TipoProc, x.Descricao) })
                    .OrderBy(g => g.Key.Nome)
                    .Select(g => new ReceitaView { Nome = g.Key.Nome, TipoProcessamento = g.Key.TipoProc, Total = g.Sum(x => x.Valor ?? 0) })
                    .ToList();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // The bare throw rethrows after logging and keeps the original stack trace.
                throw;
            }
        }
    }
}
