/*
 * Lists units of commonholds whose status is "1" that do not pay collective insurance and whose
 * individual policy has no expiry date or one before today, with details of the owner, attorney
 * and insurer. The query joins units, commonholds and payers, and optionally attorneys and
 * insurers, in the database. It then materialises the rows and shapes them into policy records in
 * memory, so the address fallback and e-mail cleanup run as ordinary C#.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.Entities.Insurance;
using Serilog;
using Newtonsoft.Json;
using System.Data.Entity;
using VELTADEX.DAL;
using System.Data.Entity.Infrastructure;

namespace VELTADEX.Controllers.Insurance
{
    /// <summary>
    /// Finds the units whose individual insurance is unrecorded or expired.
    /// </summary>
    public class IndividualInsuranceService
    {
        private readonly ILogger _logger;
        /// <summary>
        /// A fresh context is created from this factory for each call.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _dbContextFactory;

        public IndividualInsuranceService(ILogger logger, Func<IGCIEntitiesContext> dbContextFactory)
        {
            _logger = logger;
            _dbContextFactory = dbContextFactory;
        }

        /// <summary>
        /// The owners' units of active commonholds that pay no collective insurance and whose
        /// individual policy is unrecorded or expired, with the owner's and attorney's e-mails.
        /// </summary>
        public List<IndividualInsurancePolicy> GetExpired()
        {
            // Taken once before the query so every row is compared with the same midnight. A
            // policy dated today is not yet counted as expired, because the test is strictly less
            // than.
            var today = DateTime.Today;
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // Inner joins drop units with no matching commonhold or owner. The two group
                    // joins with DefaultIfEmpty keep units that lack an attorney or insurer,
                    // leaving pr and co null. PagaSegColect != true also keeps units where that
                    // flag is null.
                    var rows = (from f in dbContext.TFraccao
                                join c in dbContext.TCondominio on f.CodCondominio equals c.CodCondominio
                                join p in dbContext.TPagador on f.CodProprietario equals (int?)p.CodPagador
                                join pr in dbContext.TProcurador on p.CodProcurador equals (int?)pr.CodProcurador into procuradores
                                from pr in procuradores.DefaultIfEmpty()
                                join co in dbContext.TCompanhia on f.CodCompanhia equals (int?)co.CodCompanhia into companhias
                                from co in companhias.DefaultIfEmpty()
                                where c.Estado == "1" && f.PagaSegColect != true && (f.DtExpiracao == null || f.DtExpiracao < today)
                                orderby c.CodCondominio, f.CodFraccao
                                select new { f, c, p, pr, Insurer = co.Nome }).ToList();

                    // This projection runs after ToList, in memory, because it calls the Emails
                    // helper. A blank MoradaFact falls back to Morada.
                    return rows.Select(x => new IndividualInsurancePolicy
                    {
                        CommonholdId = x.c.CodCondominio,
                        CommonholdName = x.c.Nome,
                        CommonholdAddress = x.c.Morada,
                        CommonholdVATNumber = x.c.NContribuinte,
                        HolderId = x.p.CodPagador,
                        HolderName = x.p.Nome,
                        HolderAddress = string.IsNullOrWhiteSpace(x.p.MoradaFact) ? x.p.Morada : x.p.MoradaFact,
                        SpouseName = x.p.Conjuge,
                        AttourneyId = x.pr?.CodProcurador,
                        AttourneyName = x.pr?.Nome,
                        AttourneyAddress = x.pr?.Morada,
                        UnitId = x.f.CodFraccao,
                        UnitName = x.f.Nome,
                        PolicyNumber = x.f.NApolice,
                        PolicyInsurer = x.Insurer,
                        PolicyExpirationDate = x.f.DtExpiracao,
                        HolderContacts = Emails(x.p.Email, x.p.Email1, x.p.Email2),
                        AttourneyContacts = x.pr == null ? new List<string>() : Emails(x.pr.Email, x.pr.Email1, x.pr.Email2)
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Keeps non-blank entries in argument order, trimmed, and keeps duplicates. For example,
        /// (" x ", null, "") yields one entry, "x".
        /// </summary>
        private static List<string> Emails(params string[] emails) =>
            emails.Where(e => !string.IsNullOrWhiteSpace(e)).Select(e => e.Trim()).ToList();
    }
}
