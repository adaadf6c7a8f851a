/*
 * Exposes supplier reads and writes on top of FornecedorRepository and keeps the supplier set of a
 * condominium in step with a given list. Reads log and rethrow any exception, while writes log it
 * and return a failed Result that carries the exception message. The sync first refuses any change
 * that would leave an equipment item with a supplier outside the new set. It then removes dropped
 * suppliers before adding new ones.
 */
using VELTADEX.DAL;
using VELTADEX.DAL.Repositories;
using VELTADEX.DTO;
using VELTADEX.DTO.Entidades;
using VELTADEX.DTO.Keys.Entidades;
using VELTADEX.Entities.Search;
using VELTADEX.Services.Equipamentos;
using VELTADEX.UTL;
using VELTADEX.UTL.Helper;
using SearchFilter = VELTADEX.Entities.Search.SearchFilter;
using System;
using System.Collections.Generic;
using System.Linq;
using Serilog;

namespace VELTADEX.Controllers.Entidades
{
    public class FornecedorController : BaseController
    {
        private readonly FornecedorRepository _repository;
        private readonly IEquipamentoService _controllerEquipamento;
        private static readonly ILogger log = Log.ForContext(typeof(FornecedorController));


        public FornecedorController(FornecedorRepository fornecedorRepository, IEquipamentoService equipamentoService)
        {
            _repository = fornecedorRepository;
            _controllerEquipamento = equipamentoService;
        }

        /// <summary>
        /// A null condominium sends a null filter to the repository instead of one with
        /// CommonholdId set.
        /// </summary>
        public ICollection<FornecedorKey> GetFornecedoresKeys(CondominioKey cond = null)
        {
            try
            {
                return _repository.ListKeys(cond != null ? new SearchFilter { CommonholdId = cond.ID } : null);
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }
        }

        public ICollection<Fornecedor> GetFornecedores(CondominioKey cond)
        {
            try
            {
                return _repository.List(cond != null ? new SearchFilter { CommonholdId = cond.ID } : null);
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }
        }

        public Fornecedor GetFornecedor(FornecedorKey forn)
        {
            try
            {
                // A null key throws here, and the exception is logged and rethrown.
                return _repository.Get(forn.ID);
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }
        }

        /// <summary>
        /// Insert and Update both go through Upsert. Success means the repository returned a key,
        /// and that key is passed back in the Result.
        /// </summary>
        public Result Insert(Fornecedor forn)
        {
            try
            {
                FornecedorKey key = _repository.Upsert(forn);
                return new Result(key != null, key, string.Empty);

            }
            catch (Exception e)
            {
                log.Error(e);
                return new Result(false, e.Message);
            }
        }

        public Result Update(Fornecedor forn)
        {
            try
            {
                FornecedorKey key = _repository.Upsert(forn);
                return new Result(key != null, key, string.Empty);
            }
            catch (Exception e)
            {
                log.Error(e);
                return new Result(false, e.Message);
            }
        }

        public Result Delete(FornecedorKey forn)
        {
            try
            {
                // The repository's boolean becomes the Result's success flag.
                return new Result(_repository.Delete(forn));
            }
            catch (Exception e)
            {
                log.Error(e);
                return new Result(false, e.Message);
            }
        }

        public Result UpdateFornecedoresCondominio(IList<FornecedorKey> fornecedores, CondominioKey condominio)
        {
            try
            {
                Result result = new Result(true);
                bool success = true;

                // Equipamentos não podem ser eliminados caso estejam com fornecedores associados que serão retirados
                var equipamentos = _controllerEquipamento.GetEquipamentosKeys(condominio);


                // Equipment whose supplier is not in the new list is counted, and if any such item
                // exists nothing is changed. For example, equipment linked to suppliers 1 and 2
                // with a new list of {2, 3} fails because of supplier 1.
                if (equipamentos.Except(equipamentos.Where(sel => fornecedores.Contains(sel.Fornecedor))).ToList().Count > 0)
                {
                    result.Success = false;
                    result.Message = "Um dos fornecedores retirados ainda está associado a um equipamento do condomínio.";
                    return result;
                }

                List<FornecedorKey> olds = _repository.ListKeys(new SearchFilter { CommonholdId = condominio.ID });
                // These are set differences by FornecedorKey equality: current {1, 2, 3} and new
                // {2, 3, 4} give toRemove {1} and toAdd {4}.
                List<FornecedorKey> toRemove = olds.Except(fornecedores).ToList();
                List<FornecedorKey> toAdd = fornecedores.Except(olds).ToList();

                if (toRemove.Count > 0)
                {
                    // remove all above collection
                    success = _repository.RemoveFromCondominio(toRemove, condominio);
                    // A failed removal returns before any supplier is added.
                    if (!success)
                    {
                        result.Success = false;
                        result.Message = "Não foi possível remover fornecedores do condomínio.";
                        return result;
                    }
                }

                if (success && toAdd.Count > 0)
                {
                    // add collection above
                    success = _repository.AddToCondominio(toAdd, condominio);
                }

                // This message covers only the add step, because a failed removal has already
                // returned. Removals made before a failed add are not undone here.
                if (!success)
                {
                    result.Success = false;
                    result.Message = "Não foi possível adicionar fornecedores ao condomínio.";
                }


                return result;
            }
            catch (Exception e)
            {
                // Any exception, including one from the equipment lookup, becomes a failed Result
                // with its message.
                log.Error(e);
                return new Result(false, e.Message);
            }
        }
    }
}
