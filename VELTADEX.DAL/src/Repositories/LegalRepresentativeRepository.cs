using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.Entities.People;
using VELTADEX.UTL;
using VELTADEX.Entities.Interfaces;
using System.Data.Entity;
using VELTADEX.Entities.Commonholds;

namespace VELTADEX.DAL.Repositories
{
    /// <summary>
    /// Repositório que gere a lista de Representantes Legais de condóminios.
    /// </summary>
    public class LegalRepresentativeRepository : IRepository<LegalRepresentative, FilterLegalRepresentative>
    {
        private static readonly ILogger log = Log.ForContext(typeof(LegalRepresentativeRepository));

        /// <summary>
        /// Contexto da DAL do VELTADEX. Possibilita a inversão de dependências.
        /// </summary>
        private IGCICoreContext _context;

        /// Injecção de Dependências no construtor do Repositório.
        public LegalRepresentativeRepository(IGCICoreContext dbContext)
        {
            _context = dbContext;
        }

        /// <summary>
        /// LINQ que permite a procura de vários Representantes Legais no repositório com base num Filtro.
        /// Método genérico da interface Reposity que deverá ser implementado em todos os Repositórios.
        /// </summary>
        /// <returns>Lista de Representantes Legais</returns>
        public ICollection<LegalRepresentative> List(FilterLegalRepresentative filter)
        {
            try
            {
                // Results are read-only snapshots, so changes to the returned entities are not
                // saved through this context.
                var representatives = _context.LegalRepresentatives.AsNoTracking();
                var holderHistory = _context.UnitHoldersHistory.Where(x => x.HolderTypeId == (short)VELTADEX.DTO.Pagador.TipoPagador.Condomino);
                // The join yields one row per matching history entry, so a representative linked
                // to several condominiums, or to one condominium through several entries, is
                // returned once per entry. Representatives with no history entry of holder type 16
                // are never returned.
                var query = representatives.Join(holderHistory, legal => legal.Id, unit => unit.HolderId, (legal, unit) => new { CommonholdId = unit.CommonholdId, LegalRepresentative = legal });
                //Query para encontrar uma Pessoa específica que use informação de MULTIPLOS campos de UM MESMO REGISTO!
                if (filter != null && filter.FilterType == FilterType.Specific)
                {
                    if (filter != null && !string.IsNullOrWhiteSpace(filter.FiscalNumber))
                    {
                        // Each filter set here narrows the same query, so all provided fields must
                        // match on the same joined row. Blank fields are skipped.
                        query = query.Where(sel => sel.LegalRepresentative.VATNumber.Contains(filter.FiscalNumber));
                    }

                    if (filter != null && !string.IsNullOrWhiteSpace(filter.Email))
                    {
                        query = query.Where(sel => sel.LegalRepresentative.Email.Contains(filter.Email));
                    }

                    if (filter != null && !string.IsNullOrWhiteSpace(filter.CommonholdId))
                    {
                        query = query.Where(sel => sel.CommonholdId.Contains(filter.CommonholdId));
                    }
                }
                //Query para encontrar uma Pessoas que pode ter um ou mais campos correspondentes no seu registo!
                else if (filter != null && filter.FilterType == FilterType.SearchBy)
                {
                    // Unlike the specific branch, this applies every field without checking for
                    // blank values, and a match on any single field is enough. The filter's e-mail
                    // is tested against both the representative's e-mail and the spouse e-mail.
                    query = query.Where(sel => sel.LegalRepresentative.VATNumber.Contains(filter.FiscalNumber) ||
                                                sel.LegalRepresentative.Email.Contains(filter.Email) ||
                                                sel.LegalRepresentative.SpouseEmail.Contains(filter.Email) ||
                                                sel.CommonholdId.Contains(filter.CommonholdId));
                }
                else if (filter != null && filter.FilterType == FilterType.Negative)
                {
                    // A row is kept only when none of these fields contains its filter value. The
                    // filter's e-mail is tested against both the representative's e-mail and the
                    // spouse e-mail.
                    query = query.Where(sel => !sel.LegalRepresentative.VATNumber.Contains(filter.FiscalNumber) &&
                                                !sel.LegalRepresentative.Email.Contains(filter.Email) &&
                                                !sel.LegalRepresentative.SpouseEmail.Contains(filter.Email) &&
                                                !sel.CommonholdId.Contains(filter.CommonholdId));
                }

                // A null filter, or a filter type not handled above, returns every joined row
                // without filtering.
                return query.Select(x => x.LegalRepresentative).ToList();
            }
            catch (Exception exn)
            {
                log.Error(exn);
                // Rethrows after logging, so callers of List and Get see the original exception.
                // Create and Update return false instead.
                throw;
            }
        }

        /// <summary>
        /// LINQ assync que permite a procura de um Representante Legal pelo seu Id no repositório.
        /// Método genérico da interface Repository que deverá ser implementado em todos os Repositórios.
        /// </summary>
        /// <returns>Devolve o Representante Legal ou null caso não exista!</returns>
        public async Task<LegalRepresentative> Get(int id)
        {
            try
            {
                return await _context.LegalRepresentatives.AsNoTracking().FirstOrDefaultAsync(sel => sel.Id == id);
            }
            catch (Exception exn)
            {
                log.Error(exn);
                throw;
            }
        }

        /// <summary>
        /// Método genérico para criar um registo de LegalRepresentative. Guarda um Representante Legal na BD!
        /// </summary>
        /// <param name="registo">Recebe como parâmetro um Representante legal</param>
        /// <returns>Devolve um booleano Verdadeiro ou falso consoante o sucesso da acção</returns>
        public async Task<bool> Create(LegalRepresentative registo)
        {
            // Only new records are accepted. A record that already has an Id is rejected without
            // touching the database.
            if (registo == null || registo.Id > 0) return false;
            try
            {
                _context.LegalRepresentatives.Add(registo);
                // The result is true only when at least one row was written.
                return await _context.SaveChangesAsync() > 0;
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException exn)
            {
                // The log message joins every validation message, separated by ";", after the
                // exception message.
                log.Error(exn.Message + " -----> " +
                      exn.EntityValidationErrors
                                .Select(sel => sel.ValidationErrors
                                                .Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr))
                                .Aggregate((prev, curr) => prev + ";" + curr), exn);
                return false;
            }
            catch (Exception exn)
            {
                log.Error(exn);
                return false;
            }
        }

        /// <summary>
        /// Método genérico para atualizar um registo de Representante Legal existente num Condomínio.
        /// </summary>
        /// <param name="registo">Recebe como parâmetro um Representante legal</param>
        /// <returns>Devolve um booleano Verdadeiro ou falso consoante o sucesso da acção</returns>
        public async Task<bool> Update(LegalRepresentative registo)
        {
            // An Id of 0 marks an unsaved record, so there is nothing to update.
            if (registo == null || registo.Id == 0) return false;
            try
            {
                // This is a tracked load, unlike in Get, so that the copied values below are
                // detected as changes.
                LegalRepresentative _registoLegal = _context.LegalRepresentatives.FirstOrDefault(sel => sel.Id == registo.Id);

                if (_registoLegal != null)
                {
                    // Every scalar value is copied from the incoming object, including ones the
                    // caller left at their defaults.
                    _context.Entry(_registoLegal).CurrentValues.SetValues(registo);
                }

                // When no record has this Id, nothing is pending and the method returns false. It
                // also returns false when the values are identical and nothing is written.
                return await _context.SaveChangesAsync() > 0;
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException exn)
            {
                log.Error(exn.Message + " -----> " +
                      exn.EntityValidationErrors
                                .Select(sel => sel.ValidationErrors
                                                .Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr))
                                .Aggregate((prev, curr) => prev + ";" + curr), exn);
                return false;
            }
            catch (Exception exn)
            {
                log.Error(exn);
                return false;
            }
        }
    }
}
