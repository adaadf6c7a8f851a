/*
 * Reads payer records from the Entity Framework context and returns them either as light
 * PagadorView lists or as fuller Condomino records, optionally limited to one condominium through
 * fraction or payer–condominium link rows. Each public method opens its own context and disposes
 * it before returning, and logs any exception before rethrowing it. A blank condominium code
 * returns an empty list without querying. Queries that keep one row per name or payer code run in
 * SQL up to AsEnumerable and are grouped in memory. The Condomino methods start from the shared
 * GetQueryBase projection, then clean each email list and attach the attorney record through
 * ProcuradorController.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Serilog;
using VELTADEX.DAL;
using VELTADEX.DTO;

using VELTADEX.UTL;
using System.Data.Entity;

namespace VELTADEX.Controllers
{
    public class PagadorController : BaseController
    {
        /// <summary>
        /// Shared by all the static methods; each entry is tagged with this class as its source
        /// context.
        /// </summary>
        static Serilog.ILogger log = Serilog.Log.ForContext<PagadorController>();

        public PagadorController() : base()
        {

        }
        /// <summary>
        /// Returns a deferred query that has not run yet, so the caller must enumerate it while the
        /// context is still open. Emails always holds three slots, and some may be null or blank;
        /// callers remove those. A null CodProcurador becomes 0, which callers read as having no
        /// attorney.
        /// </summary>
        private static IQueryable<Condomino> GetQueryBase(VELTADEXEntitiesContext dbContext)
        {
            return dbContext.TPagador.Select(t => new Condomino()
            {
                CodCondomino = t.CodPagador, Nome = t.Nome, NomeConjuge = t.Conjuge, Morada = t.Morada, MoradaFacturacao = t.MoradaFact,
                Profissao = t.Profissao, Emails = new List<string>() { t.Email, t.Email1, t.Email2 }, CodProcurador = t.CodProcurador ?? 0
            });
        }

        /// <summary>
        /// FirstOrDefault returns null when no payer has this id. Only ID and Nome are filled.
        /// </summary>
        public static PagadorView GetPagadorView(int id)
        {
            try
            {
                using (VELTADEXEntitiesContext context = new VELTADEXEntitiesContext())
                {
                    return context.TPagador.Where(t => t.CodPagador == id).Select(t => new PagadorView()
                    {
                        ID = t.CodPagador, Nome = t.Nome
                    }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }
        /// <summary>
        /// Distinct runs in SQL over the projected ID and Nome pair. Two payers with the same name
        /// but different IDs both stay in the list, ordered by name.
        /// </summary>
        public static List<PagadorView> GetPagadores()
        {
            try
            {
                using (VELTADEXEntitiesContext context = new VELTADEXEntitiesContext())
                {
                    return context.TPagador.Select(t => new PagadorView()
                    {
                        ID = t.CodPagador,
                        Nome = t.Nome,
                    }).Distinct().OrderBy(t => t.Nome).ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }
        /// <summary>
        /// Lists payers from the link table for one condominium, with Tipo cast from the link row.
        /// Grouping by Nome keeps one entry per name. Different payers who share a name collapse
        /// into one entry. If a payer has several link rows, Tipo comes from whichever row arrives
        /// first, and the query sets no order before grouping.
        /// </summary>
        public static List<PagadorView> GetPagadoresViewByCondominio(string cond)
        {
            if (string.IsNullOrWhiteSpace(cond))
            { return new List<PagadorView>(); }

            try
            {
                using (VELTADEXEntitiesContext context = new VELTADEXEntitiesContext())
                {
                    return (from t in context.PagadoresCondominios
                            join p in context.TPagador on t.CodPagador equals p.CodPagador
                            where t.CodCondominio == cond
                            select new PagadorView()
                            {
                                ID = t.CodPagador,
                                Nome = p.Nome,
                                Tipo = (Pagador.TipoPagador)t.TipoPagador
                            })
                                        // Grouped in memory: the SQLite provider has no APPLY join for a group's first row.
                                        .AsEnumerable()
                                        .GroupBy(sel => sel.Nome)
                                        .Select(sel => sel.FirstOrDefault())
                                        .OrderBy(sel => sel.Nome).ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }
        /// <summary>
        /// Lists payers who are the owner or tenant of any fraction in the condominium, using a
        /// cross join filtered by an OR in SQL. Tipo is Proprietario whenever the payer owns that
        /// fraction, so someone recorded as both owner and tenant of one fraction counts as owner.
        /// Example: payer 7 owns fraction A and rents fraction B. That gives two rows and one name
        /// group, so the type shown depends on which row comes first.
        /// </summary>
        public static List<PagadorView> GetPagadoresAtuaisByCondominio(string cond)
        {
            if (string.IsNullOrWhiteSpace(cond))
            { return new List<PagadorView>(); }

            try
            {
                using (VELTADEXEntitiesContext context = new VELTADEXEntitiesContext())
                {
                    return (from f in context.TFraccao
                            where f.CodCondominio == cond
                            from t in context.TPagador
                            where t.CodPagador == f.CodProprietario || t.CodPagador == f.CodInquilino
                            select new PagadorView()
                            {
                                ID = t.CodPagador,
                                Nome = t.Nome,
                                Tipo = t.CodPagador == f.CodProprietario ? Pagador.TipoPagador.Proprietario : Pagador.TipoPagador.Inquilino
                            })
                                        // Grouped in memory: the SQLite provider has no APPLY join for a group's first row.
                                        .AsEnumerable()
                                        .GroupBy(sel => sel.Nome)
                                        .Select(sel => sel.FirstOrDefault())
                                        .OrderBy(sel => sel.Nome)
                                        .ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }
        /// <summary>
        /// Tipo is a constant here, so an owner of several fractions produces identical rows.
        /// Distinct in SQL folds them into one, and no in-memory grouping is needed. Example: an
        /// owner of three fractions yields one entry.
        /// </summary>
        public static List<PagadorView> GetProprietariosAtuaisByCondominio(string cond)
        {
            if (string.IsNullOrWhiteSpace(cond))
            { return new List<PagadorView>(); }

            try
            {
                using (VELTADEXEntitiesContext context = new VELTADEXEntitiesContext())
                {
                    return (from f in context.TFraccao
                            join t in context.TPagador on f.CodProprietario equals t.CodPagador
                            where f.CodCondominio == cond
                            select new PagadorView()
                            {
                                ID = t.CodPagador,
                                Nome = t.Nome,
                                Tipo = Pagador.TipoPagador.Proprietario
                            })
                                        .Distinct()
                                        .OrderBy(sel => sel.Nome)
                                        .ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }
        /// <summary>
        /// Returns full owner records for the condominium. Unlike the view methods, this groups by
        /// payer code, so different owners who share a name stay separate. An owner of several
        /// fractions still appears once.
        /// </summary>
        public static List<Condomino> GetProprietariosByCondominio(string cond)
        {
            List<Condomino> lista = new List<Condomino>();

            if (string.IsNullOrWhiteSpace(cond))
            { return lista; }

            try
            {
                using (VELTADEXEntitiesContext context = new VELTADEXEntitiesContext())
                {
                    var query = GetQueryBase(context);

                    var proprietarios = (from t in query
                                join f in context.TFraccao on t.CodCondomino equals f.CodProprietario
                                where f.CodCondominio == cond
                                select new
                                {
                                    Condomino = t,
                                    CodCondominio = f.CodCondominio
                                })
                                        // Grouped in memory: the SQLite provider has no APPLY join for a group's first row.
                                        .AsEnumerable()
                                        .GroupBy(sel => sel.Condomino.CodCondomino)
                                        .Select(sel => sel.FirstOrDefault())
                                        .OrderBy(t => t.Condomino.Nome);

                    // Enumerating here runs the query while the context is open. Each owner with a
                    // positive attorney code then triggers one separate attorney lookup.
                    foreach (var item in proprietarios)
                    {
                        // Blank and null entries must go before trimming, because Trim on a null
                        // would throw. Example: {" a@x ", null, ""} becomes {"a@x"}.
                        item.Condomino.Emails.RemoveAll(email => string.IsNullOrWhiteSpace(email));
                        for (int i = 0; i < item.Condomino.Emails.Count; i++)
                            item.Condomino.Emails[i] = item.Condomino.Emails[i].Trim();

                        if (item.Condomino.CodProcurador > 0)
                        {
                            // If the lookup yields null, CodProcurador is reset to 0 and
                            // Procurador stays null. Downstream code then sees the owner as having
                            // no attorney, not as pointing at a dangling code.
                            Procurador proc = ProcuradorController.GetProcurador(item.Condomino.CodProcurador);
                            item.Condomino.CodProcurador = proc?.CodProcurador ?? 0;
                            item.Condomino.Procurador = proc;
                        }

                        lista.Add(item.Condomino);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
            // Holds the records built in the loop, ordered by name. It is empty when the
            // condominium has no owners.
            return lista;
        }
        /// <summary>
        /// Works like GetProprietariosByCondominio but joins on the fraction's tenant code. A
        /// tenant of several fractions appears once, grouped by payer code.
        /// </summary>
        public static List<Condomino> GetInquilinosByCondominio(string cond)
        {
            List<Condomino> lista = new List<Condomino>();

            if (string.IsNullOrWhiteSpace(cond))
            { return lista; }

            try
            {
                using (VELTADEXEntitiesContext context = new VELTADEXEntitiesContext())
                {
                    var query = GetQueryBase(context);

                    var inquilinos = (from t in query
                                join f in context.TFraccao on t.CodCondomino equals f.CodInquilino
                                where f.CodCondominio == cond
                                select new
                                {
                                    Condomino = t,
                                    CodCondominio = f.CodCondominio
                                })
                                        // Grouped in memory: the SQLite provider has no APPLY join for a group's first row.
                                        .AsEnumerable()
                                        .GroupBy(sel => sel.Condomino.CodCondomino)
                                        .Select(sel => sel.FirstOrDefault())
                                        .OrderBy(t => t.Condomino.Nome);

                    // The query runs here, inside the open context. The email cleanup and attorney
                    // resolution below match the owner version step for step.
                    foreach (var item in inquilinos)
                    {
                        item.Condomino.Emails.RemoveAll(email => string.IsNullOrWhiteSpace(email));
                        for (int i = 0; i < item.Condomino.Emails.Count; i++)
                            item.Condomino.Emails[i] = item.Condomino.Emails[i].Trim();

                        if (item.Condomino.CodProcurador > 0)
                        {
                            // A null result clears the attorney code to 0 and leaves Procurador
                            // null.
                            Procurador proc = ProcuradorController.GetProcurador(item.Condomino.CodProcurador);
                            item.Condomino.CodProcurador = proc?.CodProcurador ?? 0;
                            item.Condomino.Procurador = proc;
                        }

                        lista.Add(item.Condomino);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
            return lista;
        }
    }
}
