/*
 * Reads and saves equipment contract types through its repository. Listing logs any error and
 * rethrows it. Saving logs any error and returns false, so the caller learns that it failed but
 * gets no exception detail.
 */
using VELTADEX.DAL.Repositories;
using VELTADEX.DTO.Keys.Equipamentos;
using VELTADEX.Services;
using VELTADEX.UTL;
using VELTADEX.UTL.Helper;
using Serilog;
using System;
using System.Collections.Generic;

namespace VELTADEX.Services.Equipamentos
{
    public class EquipamentoContratoTipoService : BaseService, IEquipamentoContratoTipoService
    {
        private readonly EquipamentoContratoTipoRepository _repository;

        private static readonly ILogger log = Log.ForContext<EquipamentoContratoTipoService>();

        public EquipamentoContratoTipoService(EquipamentoContratoTipoRepository repository)
        {
            _repository = repository;
        }

        public List<EquipamentoContratoTipoKey> GetEquipamentosContratosTipos()
        {
            try
            {
                return _repository.List();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }
        
        public bool UpdateEquipamentosContratosTipos(ICollection<EquipamentoContratoTipoKey> tipos)
        {
            bool result = true;
            try
            {
                // Passes the key collection, the DAL row type and the property names Id and
                // Descricao to UpdateKeys.
                _repository.UpdateKeys<EquipamentoContratoTipoKey, DAL.EquipamentoContratoTipoDAL>(tipos, "Id", "Descricao");
            }
            catch (Exception ex)
            {
                log.Error(ex);
                result = false;
            }

            // true unless UpdateKeys threw; the outcome of UpdateKeys itself is not inspected.
            return result;
        }
    }
}
