/*
 * Equipment service over EquipamentoRepository that provides key lists, full lists, single
 * lookups, upserts and deletes for a condominium's equipment. Read methods log any exception and
 * rethrow it. Write methods log it and return a failed Result with the message. Insert and Update
 * both call Upsert, so the choice between them does not change what is written.
 */
using VELTADEX.DAL.Repositories;
using VELTADEX.DTO;
using VELTADEX.DTO.Equipamentos;
using VELTADEX.DTO.Keys.Equipamentos;
using VELTADEX.Services;
using VELTADEX.UTL;
using VELTADEX.UTL.Helper;
using Serilog;
using System;
using System.Collections.Generic;

namespace VELTADEX.Services.Equipamentos
{
    public class EquipamentoService : BaseService, IEquipamentoService
    {
        private readonly EquipamentoRepository _repository;

        private static readonly ILogger log = Log.ForContext<EquipamentoService>();

        public EquipamentoService(EquipamentoRepository repository)
        {
            _repository = repository;
        }

        public List<EquipamentoKey> GetEquipamentosKeys(CondominioKey cond)
        {
            try
            {
                return _repository.ListKeys(cond);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public List<Equipamento> GetEquipamentos(CondominioKey cond)
        {
            try
            {
                return _repository.List(cond);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public Equipamento GetEquipamento(EquipamentoKey equip)
        {
            try
            {
                // Only the key's ID is used; a null key throws inside the try, and that exception
                // is logged and rethrown.
                return _repository.Get(equip.ID);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public Result Insert(Equipamento equip)
        {
            try
            {
                // Same call as Update; success is whatever Upsert returns.
                return new Result(_repository.Upsert(equip));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new Result(false, ex.Message);
            }
        }

        public Result Update(Equipamento equip)
        {
            try
            {
                return new Result(_repository.Upsert(equip));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new Result(false, ex.Message);
            }
        }

        public Result Delete(int id)
        {
            try
            {
                // Deletes by id alone, so the caller does not need a loaded entity.
                return new Result(_repository.Delete(id));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new Result(false, ex.Message);
            }
        }
    }
}
