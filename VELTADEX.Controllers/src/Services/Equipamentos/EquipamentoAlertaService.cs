/*
 * Service over the equipment-alert repository. It lists alert types built from the TipoAlerta
 * enum, lists a condominium's alerts, writes and deletes alerts, and logs alert runs. Reads log an
 * exception and rethrow it. Writes catch every exception, log it, and return a failed Result
 * carrying the exception message, so callers must check the Result rather than expect an
 * exception.
 */
using VELTADEX.DAL.Repositories;
using VELTADEX.DTO;
using VELTADEX.DTO.Alertas;
using VELTADEX.DTO.Keys.Alertas;
using VELTADEX.UTL;
using VELTADEX.UTL.Helper;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELTADEX.Services.Equipamentos
{
    public class EquipamentoAlertaService : BaseService, IEquipamentoAlertaService
    {
        private readonly EquipamentoAlertaRepository _repositoryAlertas;

        private static readonly ILogger log = Log.ForContext<EquipamentoAlertaService>();

        public EquipamentoAlertaService(EquipamentoAlertaRepository repository)
        {
            this._repositoryAlertas = repository;
        }

        #region Alerts Management
        public List<TipoAlertaEquipamentoKey> GetTipos()
        {
            // Builds one key per enum value: its integer value becomes the ID and its description
            // the name. The keys are sorted by ID, so a value of 2 always comes before a value of
            // 5, whatever order they are declared in.
            return Enum.GetValues(typeof(TipoAlerta)).Cast<TipoAlerta>().Select(value => new TipoAlertaEquipamentoKey
            {
                ID = Convert.ToInt32(value),
                Nome = value.GetDescription()
            }).OrderBy(item => item.ID).ToList();
        }

        public List<AlertaEquipamento> GetAlertas(CondominioKey cond)
        {
            try
            {
                return _repositoryAlertas.List(cond);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // A bare throw rethrows the logged exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Insert and update both go through Upsert, so whether a row is added or changed depends
        /// on the repository, not on which method was called.
        /// </summary>
        /// <summary>
        /// Records in the log that an alert run took place, and how it went.
        /// </summary>
        public void RegistaActivacaoAlerta(int? alertaId, bool sucesso, string mensagem)
        {
            // A failed run is logged at Warning, not Error; a null alertaId is logged as null.
            if (sucesso)
                log.Information("Alerta de equipamentos {AlertaId}: {Mensagem}", alertaId, mensagem);
            else
                log.Warning("Alerta de equipamentos {AlertaId}: {Mensagem}", alertaId, mensagem);
        }

        public Result InsertAlerta(AlertaEquipamento equip)
        {
            try
            {
                // Success is whatever the repository's Upsert reports, passed into the Result.
                return new Result(_repositoryAlertas.Upsert(equip));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // The caller gets only the message; the full exception goes to the log.
                return new Result(false, ex.Message);
            }
        }

        public Result UpdateAlerta(AlertaEquipamento equip)
        {
            try
            {
                return new Result(_repositoryAlertas.Upsert(equip));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new Result(false, ex.Message);
            }
        }

        public Result DeleteAlerta(AlertaEquipamento equip)
        {
            try
            {
                // Deletes by the whole entity, while EquipamentoService deletes by id.
                return new Result(_repositoryAlertas.Delete(equip));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new Result(false, ex.Message);
            }
        }
        #endregion
    }
}
