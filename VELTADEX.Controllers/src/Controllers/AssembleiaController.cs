#region Using Statements

using System;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using Serilog;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Reflection;

using VELTADEX.DAL.Repositories;
#endregion Using Statements

namespace VELTADEX.Controllers
{
    public sealed class AssembleiaController : BaseController
    {
        private readonly AssembleiaRepository _repository;

        public AssembleiaController()
        {
            _repository = new AssembleiaRepository();
        }

        #region Private

        private static readonly ILogger log = Log.ForContext(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Projects each meeting row joined to its condominium into the Assembleia DTO. A meeting
        /// whose CodCondominio has no match in CondominioDALs is dropped by the inner join, so
        /// every lookup built on this query misses it.
        /// </summary>
        private static IQueryable<Assembleia> GetQueryBase(VELTADEXEntitiesContext dbContext) => dbContext.AssembleiaDALs.Join
            (
                dbContext.CondominioDALs,
                t => t.CodCondominio,
                c => c.CodCondominio,
                (t, c) => new Assembleia
                {
                    Key = new AssembleiaKey
                              {
                                  ID = t.CodAssembleia,
                                  Ata = t.Ata,
                                  Data = t.Data!.Value
                              },
                    DataAlternativaAssembleia = t.DataAlter ?? (DateTime)SqlDateTime.MinValue,
                    HoraAlternativaAssembleia = t.HoraAlter,
                    HoraAssembleia = t.Hora,

                    LocalAssembleia = t.Morada,
                    OrdemTrabalhos = t.Assunto,
                    Tipo = (t.Extraordinaria ?? false) ? "extraordinária" : "ordinária",
                    Condominio = new Condominio
                                     {
                                         Key = new CondominioKey
                                                   {
                                                       Nome = c.Nome,
                                                       ID = c.CodCondominio
                                                   },
                                         Morada = c.Morada,
                                         NIF = c.NContribuinte,
                                     }
                });

        #endregion Private

        #region Static

        /// <summary>
        /// Obter Objecto assembleia através do ID
        /// </summary>
        /// <param name="id">ID da Assembleia</param>
        /// <returns>DTO Assembleia</returns>
        public static Assembleia GetAssembleia(int id)
        {
            Assembleia response;
            try
            {
                using (var ctx = new VELTADEXEntitiesContext())
                {
                    // Returns null when no meeting has this id. Query errors are logged and
                    // rethrown unchanged.
                    response = GetQueryBase(ctx).Where(sel => sel.Key.ID == id).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }

            return response;
        }

        /// <summary>
        /// Encontrar um Objecto assembleia através de uma filtragem
        /// </summary>
        /// <param name="filter">SearchFilter com os parametros a filtar</param>
        /// <returns>DTO Assembleia</returns>
        public static Assembleia FindAssembleia(SearchFilter filter)
        {
            // A null filter yields null instead of throwing, so callers must check the result.
            if (filter is null)
            {
                return null;
            }

            Assembleia response;
            try
            {
                using (var ctx = new VELTADEXEntitiesContext())
                {
                    var query = GetQueryBase(ctx);

                    // Each criterion is applied only when set. A filter with no date, an id of
                    // zero or less and a blank condominium code matches every meeting.
                    if (filter.EventDate.HasValue)
                    {
                        query = query.Where(sel => filter.EventDate == sel.Key.Data);
                    }

                    if (filter.MeetingId > 0)
                    {
                        query = query.Where(sel => filter.MeetingId == sel.Key.ID);
                    }

                    if (string.IsNullOrWhiteSpace(filter.CommonholdId) == false)
                    {
                        query = query.Where(sel => filter.CommonholdId == sel.Condominio.Key.ID);
                    }

                    // Single throws when no meeting matches and when more than one matches. An
                    // under-specified filter therefore fails instead of picking an arbitrary row.
                    response = query.Single();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }

            return response;
        }

        /// <summary>
        /// Obter todas as assembleias sobre a forma de DTO Assembleia de um determinado condomínio
        /// </summary>
        /// <param name="condominio">O identificador único do condomínio</param>
        /// <returns>Um objeto ICollection de DTO Assembleia</returns>
        public static ICollection<Assembleia> GetAssembleiasCondominio(string condominio)
        {
            // A blank condominium code returns an empty list without opening a context.
            if (string.IsNullOrWhiteSpace(condominio))
                return new List<Assembleia>();

            try
            {
                using var ctx = new VELTADEXEntitiesContext();
                // ToList runs inside the using block because the context is disposed on return and
                // deferred execution afterwards would fail.
                return GetQueryBase(ctx).Where(sel => condominio == sel.Condominio.Key.ID).ToList();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        #endregion Static

        #region Instance

        /// <summary>
        /// Shared instance; its repository is created once and reused by every caller of Instance.
        /// </summary>
        public static AssembleiaController Instance { get; private set; } = new AssembleiaController();

        /// <summary>
        /// Obter a AssembleiaKey (objecto sem as foreign keys) através do id da assembleia
        /// </summary>
        /// <param name="id">ID da assembleia</param>
        /// <returns>retorna um objecto AssembleiaKey</returns>
        public AssembleiaKey GetAssembleiaKey(int id)
        {
            return _repository.Get(id);
        }

        /// <summary>
        /// Obter o objecto AssembleiaKey (objecto sem as foreign keys) através do código do condomínio
        /// </summary>
        /// <param name="cond"> CondomínioKey - O código único identificador do Condomínio</param>
        public List<AssembleiaKey> GetAssembleiaKeysByCondominio(CondominioKey cond)
        {
            return _repository.Find(cond);
        }
        
        /// <summary>
        /// Obter última assembleia que aprovou contas
        /// </summary>
        public AssembleiaKey GetUltimaAprovacaoContas(CondominioKey cond)
        {
            // Only meetings flagged as approving the accounts are considered. Null is returned
            // when there are none.
            var assembleias = _repository.Find(cond).Where(sel => sel.AprovacaoContas).ToList();
            
            if (assembleias.Count > 0)
            {
                var ultimaAssembleiaDate = assembleias.Max(sel => sel.Data);
                // SingleOrDefault throws if two approving meetings share the latest date, for
                // example two on the same day.
                return assembleias.SingleOrDefault(sel => sel.Data == ultimaAssembleiaDate);
            }
            else return null;
        }

        /// <summary>
        /// Actualização da data da alinea extraordinaria da assembleia através do seu ID.
        /// </summary>
        /// <param name="assembleia">assembleia</param>
        /// <param name="condominio">condomínio</param>
        public bool Update(AssembleiaKey assembleia, CondominioKey condominio)
        {
            return _repository.Update(assembleia, condominio);
        }

        #endregion Instance
    }
}
