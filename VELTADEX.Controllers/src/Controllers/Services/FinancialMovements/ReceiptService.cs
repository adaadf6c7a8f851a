/*
 * Loads the lines of one receipt through a context created per call by the injected factory. Each
 * line is joined to a notice and that notice's unit, and the notice's processing fields are turned
 * into a processing type.
 */
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.DAL;
using VELTADEX.Entities.FinancialMovements.Receipts;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Services.FinancialMovements
{
    public class ReceiptService : IReceiptService
    {
        /// <summary>
        /// Invoked once per GetReceiptLinesAsync call; each context it returns is disposed when
        /// that call ends.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _dbContextFactory;

        public ReceiptService(Func<IGCIEntitiesContext> dbContextFactory) =>
            _dbContextFactory = dbContextFactory;

        /// <summary>
        /// The lines of a receipt, each with the notice it pays (unit, processing, dates) when the
        /// line's document is a notice.
        /// </summary>
        public async Task<IEnumerable<ReceiptLine>> GetReceiptLinesAsync(string receiptId)
        {
            // A receipt id that is not a whole number makes int.Parse throw before any context is
            // opened.
            var id = int.Parse(receiptId);
            using (var dbContext = _dbContextFactory())
            {
                // Lines with no matching notice keep null unit, date and processing fields. Rows
                // come back ordered by document code.
                var lines = await (from l in dbContext.TLinhasRecibo
                                   where l.CodRecibo == id
                                   join a in dbContext.TAviso on l.CodDoc equals a.CodAviso into avisos
                                   from a in avisos.DefaultIfEmpty()
                                   join f in dbContext.TFraccao on new { a.CodCondominio, a.CodFraccao } equals new { f.CodCondominio, f.CodFraccao } into fracoes
                                   from f in fracoes.DefaultIfEmpty()
                                   orderby l.CodDoc
                                   select new { l.TipoDoc, l.CodDoc, l.Valor, a.CodFraccao, Fracao = f.Nome, a.TipoProc, a.Descricao, a.DtEmissao, a.DtVencimento })
                    .ToListAsync().ConfigureAwait(false);

                // The mapping runs in memory after ToListAsync because GetProcessingType is plain
                // C# that the query provider cannot translate. ToList completes it before the
                // context is disposed.
                return lines.Select(x => new ReceiptLine
                {
                    Type = x.TipoDoc,
                    DocumentId = x.CodDoc,
                    FractionId = x.CodFraccao,
                    Fraction = x.Fracao,
                    Processing = AvisoController.GetProcessingType(x.TipoProc, x.Descricao),
                    EmissionDate = x.DtEmissao,
                    ExpirationDate = x.DtVencimento,
                    Value = x.Valor
                }).ToList();
            }
        }
    }
}
