/*
 * Reads and updates the monthly amounts stored per payer and condominium in
 * CobrancaValoresCalculos. GetQueryBaseMensalidades builds the shared join that both read methods
 * run. SaveMensalidades copies amounts and notes from a list back onto existing rows. Each call
 * opens and disposes its own VELTADEXEntitiesContext.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using VELTADEX.Controllers;
using VELTADEX.DAL;
using VELTADEX.UTL;
using Serilog;
using VELTADEX.DTO; // ReSharper disable once CheckNamespace
namespace VELTADEX.Services.Charges
{
  public class MensalidadeController : BaseController
  {
    private static readonly ILogger log = Log.ForContext(typeof(MensalidadeController));

    /// <summary>
    /// Inner joins drop any charge row without a matching TPagador or TCondominio. The query is
    /// deferred, so callers must enumerate it before disposing the context.
    /// </summary>
    private static IQueryable<MensalidadeView> GetQueryBaseMensalidades(VELTADEXEntitiesContext dbContext)
    {
      return from t in dbContext.CobrancaValoresCalculos
             join tp in dbContext.TPagador on
                 t.CodPagador equals tp.CodPagador
             join tc in dbContext.TCondominio on
                 t.CodCondominio equals tc.CodCondominio
             select new MensalidadeView()
             {
               Condominio = new CondominioKey()
               {
                 ID = tc.CodCondominio,
                 Nome = tc.Nome
               },
               Pagador = new Pagador()
               {
                 CodPagador = t.CodPagador,
                 Nome = tp.Nome,
                 Tipo = (Pagador.TipoPagador)t.TipoPagador
               },
               ValorMensal = t.ValorMensal,
               Observacoes = t.Observacoes
             };
    }

    public static List<MensalidadeView> GetMensalidades(string condominio)
    {
      List<MensalidadeView> list = new List<MensalidadeView>();
      try
      {
        using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
        {
          IQueryable<MensalidadeView> source = GetQueryBaseMensalidades(dbContext);
          // A blank or null code returns every row, unfiltered and unordered; only the filtered
          // branch sorts by payer code.
          if (!string.IsNullOrWhiteSpace(condominio))
            source = source.Where(sel => sel.Condominio.ID == condominio).OrderBy(sel => sel.Pagador.CodPagador);
          list = source.ToList();
        }
      }
      catch (Exception ex)
      {
        log.Error(ex);
        throw;
      }

      return list;
    }

    public static MensalidadeView GetMensalidadePagador(string condominio, int pagador)
    {
      MensalidadeView mensalidade = new MensalidadeView();
      // A blank code yields an empty MensalidadeView rather than null, while a valid code with no
      // matching row yields null from FirstOrDefault.
      if (string.IsNullOrWhiteSpace(condominio))
        return mensalidade;
      try
      {
        using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
          mensalidade = GetQueryBaseMensalidades(dbContext).Where(sel =>
              sel.Condominio.ID == condominio && sel.Pagador.CodPagador == pagador).OrderBy(sel => sel.Pagador.CodPagador)
            .FirstOrDefault();
      }
      catch (Exception ex)
      {
        log.Error(ex);
        throw;
      }

      return mensalidade;
    }

    public static bool SaveMensalidades(List<MensalidadeView> mensalidades)
    {
      try
      {
        using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
        {
          // Loads every charge row and matches each one in memory. Entries with no matching row
          // are ignored, so nothing is inserted or deleted.
          foreach (CobrancaValoresCalculo cont in (from v in dbContext.CobrancaValoresCalculos
              select v).ToList())
          {
            // Matching uses condominium id and payer code. Two entries for the same pair make
            // SingleOrDefault throw, and the general catch logs and rethrows that.
            MensalidadeView mensalidadeView =
              mensalidades.Where(m =>
                  m.Condominio.ID == cont.CodCondominio && m.Pagador.CodPagador == cont.CodPagador)
                .SingleOrDefault();
            if (mensalidadeView != null)
            {
              cont.ValorMensal = mensalidadeView.ValorMensal;
              cont.Observacoes = mensalidadeView.Observacoes;
            }
          }

          // If no entry matched, SaveChanges returns 0, so the method warns and returns false.
          bool saved = dbContext.SaveChanges() > 0;
          if (!saved)
            log.Warning("Não foram gravadas alterações de mensalidades!");
          return saved;
        }
      }
      catch (DbEntityValidationException ex)
      {
        // Validation errors are joined with ';' into one message and reported as false instead of
        // being thrown.
        log.Error(ex.Message + " -----> " + ex.EntityValidationErrors.Select(sel =>
                      sel.ValidationErrors.Select(x => x.ErrorMessage)
                        .Aggregate((prev, curr) => prev + ";" + curr))
                    .Aggregate((prev, curr) => prev + ";" + curr),
          ex);
        return false;
      }
      catch (Exception ex)
      {
        log.Error(ex);
        throw;
      }
    }
  }
}
