/*
 * Produces the draft claim document for a litigation process and checks which supporting documents
 * are missing. GerarMinutaAsync copies the template and stores the process dates. It then fills
 * the template from a header filter and two per-table filters, indexes the result against the
 * process, marks it MinutaGerada, opens it and finally opens the supporting documents.
 * AbrirDocumentosDependentes and ValidarCondicoes both read the condominium's nomination and
 * litigation-costs meetings from SpecialMinutes and the payer's units via GetFracoesProcesso.
 * ValidarCondicoes reports absences as flags instead of opening anything.
 */
using VELTADEX.DTO;
using VELTADEX.Entities.Meetings;
using VELTADEX.Entities.Search;
using VELTADEX.Documents.TemplateBuilders;
using VELTADEX.Documents.TemplateBuilders.TableBuilders;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.UTL;
using VELTADEX.Controllers.Contencioso;

namespace VELTADEX.Documents
{
    public class MinutaJP
    { 
        private static readonly ILogger log = Log.ForContext(typeof(MinutaJP));
        private readonly TemplateBuilder _templateBuilder;
        private readonly ContenciosoProcessoController _contenciosoProcesso;
        private readonly DocumentManager _documentManager;
        
        public MinutaJP(TemplateBuilder templateBuilder, ContenciosoProcessoController contenciosoProcesso, DocumentManager documentManager)
        {
            this._templateBuilder = templateBuilder;
            this._contenciosoProcesso = contenciosoProcesso;
            this._documentManager = documentManager;

        }

        /// <summary>
        /// Returns true only when the template is built and indexed, the state update and index
        /// opening both succeed, and the dependent documents are opened without exception.
        /// </summary>
        public async Task<bool> GerarMinutaAsync(ContenciosoProcessoKey processo, DateTime? dataMin = null, DateTime? dataMax = null)
        {
            var ret = false;
            try
            {
                // A new builder per call, holding condominium, payer and process; it serves both
                // BuildPath and IndexDocument below.
                var Builder = new PathBuilder();
                Builder.Append(processo.Condominio, processo.Pagador);
                Builder.AppendOrReplace(ContextoPropriedade.Processo, processo);

                string PathFile;

                // Today's date in yyyy-MM-dd form is the only template argument; if no file is
                // created, the method returns false without updating the process.
                if (PathBuilder.CreateFileFromTemplate(ContextoNegocioTipo.MinutaJP, @"Templates\Minuta JP.docx", out PathFile, new string[] { DateTime.Now.ToString("yyyy-MM-dd") }))
                {
                    // Runs before the template build, so the process dates are stored even if
                    // Build later fails.
                    _contenciosoProcesso.UpdateDatasProcesso(processo, dataMin, dataMax);

                    // MaxDate never passes the end of today. With no dataMax it is today's end;
                    // otherwise it is the earlier of the two day-ends by ticks, so a future
                    // dataMax is cut to today and a past one keeps its own day end.
                    var headerFilter = new EntitySearchFilter
                    {
                        CommonholdId = processo.Condominio.ID,
                        HolderId = processo.Pagador.ID,
                        MinDate = dataMin,
                        MaxDate = !dataMax.HasValue ? DateTime.Now.ToDayEnd() : new DateTime(Math.Min(dataMax.Value.ToDayEnd().Ticks, DateTime.Now.ToDayEnd().Ticks)),
                    };
                    // Header data is searched by emission date.
                    headerFilter.AddOrUpdate("TipoDataPesquisa", SearchParameters.DatasAviso.DataEmissao);

                    // Debt rows use the raw range: a null bound passes through unchanged, and,
                    // unlike the header, a future dataMax is not clamped.
                    var debtsFilter = new EntitySearchFilter
                    {
                        CommonholdId = processo.Condominio.ID,
                        HolderId = processo.Pagador.ID,
                        MinDate = dataMin,
                        MaxDate = dataMax
                    };
                    
                    // Debts come back newest first.
                    debtsFilter.AddOrUpdate("Order", SearchParameters.OrdemRetorno.Descending);

                    // Correspondence covers the year up to now, independent of dataMin and
                    // dataMax.
                    var searchFilterCircular = new EntitySearchFilter
                    {
                        CommonholdId = processo.Condominio.ID,
                        HolderId = processo.Pagador.ID,
                        MinDate = DateTime.Now.AddYears(-1),
                        MaxDate = DateTime.Now,
                    };

                    // Only circular documents are listed.
                    searchFilterCircular.AddOrUpdate("Tipo", DocumentoKey.TipoDocumento.Circular);

                    // Each table in the template gets its own filter; the header fields use
                    // headerFilter.
                    Dictionary<TableBuilder.SupportedTables, EntitySearchFilter> tableSearches = new Dictionary<TableBuilder.SupportedTables, EntitySearchFilter>();
                    tableSearches[TableBuilder.SupportedTables.DividasDetalhadas] = debtsFilter;
                    tableSearches[TableBuilder.SupportedTables.Correspondencias] = searchFilterCircular;

                    // The extra-fields argument is null; header fields come from headerFilter and
                    // tables from tableSearches.
                    if (await _templateBuilder.Build
                        (
                            new TemplateContext()
                            {
                                Ficheiro = Builder.BuildPath(ContextoNegocioTipo.MinutaJP, PathFile),
                                Tipo = ContextoNegocioTipo.MinutaJP,
                            },
                            headerFilter, tableSearches, null
                        ))
                    {
                        log.Information("A gerar minuta JP em BD");
                        // Owner Processo with the process ID as text ties the indexed draft to
                        // this process.
                        var doc = new Document()
                        {
                            Context = ContextoNegocioTipo.MinutaJP,
                            DateCreation = DateTime.Now,
                            DateEntry = DateTime.Now,
                            Owner = ContextoPropriedade.Processo,
                            OwnerID = processo.ID.ToString(),
                        };
                        log.Information("A gerar minuta JP em Filesystem");
                        // Indexes the filled file with the process-aware builder; ret records
                        // whether indexing succeeded.
                        ret = _documentManager.IndexDocument(Builder, PathFile, null, doc, true, true);


                        // Short-circuit chain: the state becomes MinutaGerada only after
                        // successful indexing, and the index is opened only if that update returns
                        // true. doc.Path is read after doc went through IndexDocument. Any false
                        // leaves ret false and skips the dependent documents.
                        if (ret = ret && (_contenciosoProcesso.UpdateEstadoProcesso(processo, ContenciosoEstadoKey.ContenciosoEstados.MinutaGerada) ?
                            _documentManager.OpenIndex(doc.Path) : false))
                        {
                            // The final result then rests only on the dependent documents step.
                            ret = AbrirDocumentosDependentes(processo);
                        }
                    }
                    else
                        return false;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and ret keeps the value reached before it was thrown.
                log.Error(e);
            }
            return ret;
        }


        /// <summary>
        /// Abrir os documentos necessarios para desenvolver o processo 
        /// para isso e preciso obter todas as Assembleias de Condominio onde 
        /// este pagador esteve presente durante o periodo de dividas
        /// </summary>
        /// <param name="processo">Processo de contencioso</param>
        /// <returns>Verdadeiro se os documentos foram abertos</returns>
        private bool AbrirDocumentosDependentes(DTO.ContenciosoProcessoKey processo)
        {
            try
            {
                #region Determinar Assembleias do Processo
                int nomeacao, regra500;
                List<string> Fracoes;

                using (var dbContext = new DocumentDbContext())
                {
                    // SingleOrDefault throws if the condominium has more than one SpecialMinutes
                    // row; the catch below then returns false.
                    var result = dbContext.SpecialMinutes
                        .Where(tc => tc.CommonholdId == processo.Condominio.ID)
                        .Select(tc => new { tc.NominationMeetingId, tc.LitigationCostsMeetingId })
                        .SingleOrDefault();
                    // A missing meeting ID becomes 0, and 0 is still used as the meeting key in
                    // the lookups below.
                    nomeacao = result.NominationMeetingId ?? 0;
                    regra500 = result.LitigationCostsMeetingId ?? 0;

                    //todas as Fraccoes
                    Fracoes = GetFracoesProcesso(processo, dbContext);
                }

                #endregion

                var docsToOpen = new List<Document>();
                // Documents are collected first and opened at the end, the taxpayer-number
                // document leading. When the litigation-costs meeting equals the nomination
                // meeting, its minutes, convocation, absentee and receipt lookups are skipped, so
                // the same documents are not added twice. Receipts are filtered by payer.
                docsToOpen.AddRange(_documentManager.GetDocuments(processo.Condominio, ContextoPropriedade.Condominio, ContextoNegocioTipo.NumeroContribuinte));

                // Ata de Nomeação
                docsToOpen.AddRange(_documentManager.GetDocuments(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.Ata, new List<string> { nomeacao.ToString(), }));
                // Ata de Regra 500
                if (regra500 != nomeacao) { docsToOpen.AddRange(_documentManager.GetDocuments(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.Ata, new List<string> { regra500.ToString(), })); }

                // Convocatória Ata de Nomeação
                docsToOpen.AddRange(_documentManager.GetDocuments(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.RegistoColetivoConvocatoria, new List<string> { nomeacao.ToString(), }));
                // Convocatória Ata de Regra 500
                if (regra500 != nomeacao) { docsToOpen.AddRange(_documentManager.GetDocuments(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.RegistoColetivoConvocatoria, new List<string> { regra500.ToString(), })); }

                // Ata de Ausentes de Nomeação
                docsToOpen.AddRange(_documentManager.GetDocuments(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.RegistoColetivoAusentes, new List<string> { nomeacao.ToString(), }));
                // Ata de Ausentes de Regra 500
                if (regra500 != nomeacao) { docsToOpen.AddRange(_documentManager.GetDocuments(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.RegistoColetivoAusentes, new List<string> { regra500.ToString(), })); }



                // Registo predial das fracções
                docsToOpen.AddRange(_documentManager.GetDocuments(processo.Condominio, ContextoPropriedade.Fraccao, ContextoNegocioTipo.RegistoPredial, Fracoes));

                // Aviso recepção nomeação
                docsToOpen.AddRange(_documentManager.GetDocuments(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.AvisoRecepcao, new List<string> { nomeacao.ToString() }, processo.Pagador));
                // Aviso recepção regra 500
                if (regra500 != nomeacao) { docsToOpen.AddRange(_documentManager.GetDocuments(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.AvisoRecepcao, new List<string> { regra500.ToString() }, processo.Pagador)); }


                // OpenIndex results are not checked, so true means only that no exception
                // occurred.
                foreach (Document doc in docsToOpen)
                {
                    _documentManager.OpenIndex(doc.Path);
                }
            }
            catch (Exception e)
            {
                // Any failure, including the SpecialMinutes lookup, makes the whole step return
                // false.
                log.Error(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gathers every missing precondition for the claim into one flag set; Ok means nothing is
        /// missing. Any exception replaces all flags with Bad alone.
        /// </summary>
        public ValidationResponse ValidarCondicoes(DTO.ContenciosoProcessoKey processo)
        {
            // Starts at Ok (0), and each missing item ORs in its own bit; for example, missing
            // land registry and taxpayer number give 1 | 8 = 9.
            var res = new ValidationResponse { Codigo = MinutaJPValidacao.Ok };

            try
            {
                AssembleiaKey nomeacao = null;
                AssembleiaKey regra500 = null;


                List<string> Fracoes;

                using (var dbContext = new DocumentDbContext())
                {
                    // Each meeting key is null when its ID column is null; more than one row makes
                    // SingleOrDefault throw, which ends in Bad.
                    var result = dbContext.SpecialMinutes
                        .Where(t => t.CommonholdId == processo.Condominio.ID)
                        .Select(t => new
                        {
                            Nomeacao = t.NominationMeetingId == null ? null :
                                        new AssembleiaKey
                                        {
                                            ID = t.NominationMeetingId.Value,
                                            Ata = t.NominationMinute,
                                            Data = t.NominationDate.Value,
                                        },
                            Regra500 = t.LitigationCostsMeetingId == null ? null :
                                        new AssembleiaKey()
                                        {
                                            ID = t.LitigationCostsMeetingId.Value,
                                            Ata = t.LitigationCostsMinute,
                                            Data = t.LitigationCostsDate.Value,
                                        }
                        })
                        .SingleOrDefault();

                    #region Assembleias

                    // No SpecialMinutes row marks both meetings as missing.
                    if (result == null)
                    {
                        res.Codigo |= MinutaJPValidacao.DAF_AtaAgNomeacaoEmFalta;
                        res.Codigo |= MinutaJPValidacao.DAF_AtaAgRegraEmFalta;
                    }
                    else
                    {
                        nomeacao = result.Nomeacao;
                        regra500 = result.Regra500;

                        // A null key and an ID of 0 count the same.
                        if (nomeacao == null || nomeacao.ID == 0) { res.Codigo |= MinutaJPValidacao.DAF_AtaAgNomeacaoEmFalta; }
                        if (regra500 == null || regra500.ID == 0) { res.Codigo |= MinutaJPValidacao.DAF_AtaAgRegraEmFalta; }

                    }
                    #endregion

                    //todas as Fraccoes
                    Fracoes = GetFracoesProcesso(processo, dbContext);


                }

                #region Registo Predial
                // Registry documents are required for every unit in the payer's holding history.
                if (!_documentManager.ExistAllDocuments(processo.Condominio, ContextoPropriedade.Fraccao, ContextoNegocioTipo.RegistoPredial, Fracoes))
                {
                    res.Codigo |= MinutaJPValidacao.DEF_RPEmFalta;
                }
                #endregion

                #region CC Condominio
                if (!_documentManager.ExistsDocument(processo.Condominio, ContextoPropriedade.Condominio, ContextoNegocioTipo.NumeroContribuinte))
                {
                    res.Codigo |= MinutaJPValidacao.DAF_ContribuinteEmFalta;
                }
                #endregion

                #region Ata de Nomeaçao

                // Document checks run only for defined meetings, so an undefined meeting is
                // reported through its DAF flag alone.
                if (nomeacao != null && nomeacao.ID > 0)
                {
                    if (!_documentManager.ExistsDocument(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.Ata, nomeacao.ID.ToString()))
                    {
                        res.Codigo |= MinutaJPValidacao.DEF_DocAtaAgNomeacaoEmFalta;
                    }
                }
                // The litigation-costs minutes are checked only when they belong to a different
                // meeting from the nomination; otherwise the check above covers them. This
                // condition does not require a positive ID.
                if (regra500 != null && (nomeacao == null || regra500.ID != nomeacao.ID))
                {
                    if (!_documentManager.ExistsDocument(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.Ata, regra500.ID.ToString()))
                    {
                        res.Codigo |= MinutaJPValidacao.DEF_DocAtaAgRegraEmFalta;
                    }
                }
                #endregion

                #region Convocatorias

                // Convocation and receipt checks run for each defined meeting even when both are
                // the same, so one missing document can set both meetings' bits.
                if (nomeacao != null && nomeacao.ID > 0)
                {
                    if (!_documentManager.ExistsDocument(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.RegistoColetivoConvocatoria, nomeacao.ID.ToString()))
                    {

                        res.Codigo |= MinutaJPValidacao.DEF_ConvocatoriaADAtaAgNomeacaoEmFalta;
                        // The meeting key is returned only when one of its convocation or receipt
                        // documents is absent, telling the caller which meeting lacks them.
                        res.AssembleiaNomeacao = nomeacao;
                    }
                }

                if (nomeacao != null && nomeacao.ID > 0)
                {
                    // This receipt check passes no payer, while AbrirDocumentosDependentes passes
                    // the payer when opening.
                    if (!_documentManager.ExistsDocument(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.AvisoRecepcao, nomeacao.ID.ToString()))
                    {
                        res.Codigo |= MinutaJPValidacao.DEF_MapaEnvioADAtaAgNomeacaoEmFalta;
                        res.AssembleiaNomeacao = nomeacao;
                    }
                }

                if (regra500 != null && regra500.ID > 0)
                {
                    if (!_documentManager.ExistsDocument(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.RegistoColetivoConvocatoria, regra500.ID.ToString()))
                    {
                        res.Codigo |= MinutaJPValidacao.DEF_ConvocatoriaADAtaAgRegraEmFalta;
                        res.AssembleiaRegra500 = regra500;
                    }
                }

                if (regra500 != null && regra500.ID > 0)
                {
                    if (!_documentManager.ExistsDocument(processo.Condominio, ContextoPropriedade.Assembleia, ContextoNegocioTipo.AvisoRecepcao, regra500.ID.ToString()))
                    {
                        res.Codigo |= MinutaJPValidacao.DEF_MapaEnvioADAtaAgRegraEmFalta;
                        res.AssembleiaRegra500 = regra500;
                    }
                }

                #endregion

            }
            catch (Exception e)
            {
                log.Error(e);
                // Bad replaces every flag gathered so far; meeting keys already set stay on the
                // response.
                res.Codigo = MinutaJPValidacao.Bad;
            }
            return res;
        }

        /// <summary>
        /// Distinct unit IDs the payer has held in this condominium per UnitHoldersHistory; it uses
        /// the caller's context, so it must run inside that using block.
        /// </summary>
        private static List<string> GetFracoesProcesso(ContenciosoProcessoKey processo, DocumentDbContext dbContext)
        {
            return dbContext.UnitHoldersHistory.Where(tpc => tpc.CommonholdId == processo.Condominio.ID && tpc.HolderId == processo.Pagador.ID).Select(tpc => (tpc.UnitId)).Distinct().ToList();
        }

        /// <summary>
        /// Codigo carries the flags; the meeting keys are filled only when that meeting's
        /// convocation or receipt is missing.
        /// </summary>
        public class ValidationResponse
        {
            public MinutaJPValidacao Codigo { get; set; }
            public AssembleiaKey AssembleiaNomeacao { get; set; }
            public AssembleiaKey AssembleiaRegra500 { get; set; }
        }

        /// <summary>
        /// Bits 0 to 9 each mark one missing item and combine freely; Bad is bit 12 (4096) and is
        /// only ever set alone.
        /// </summary>
        [Flags]
        public enum MinutaJPValidacao
        {
            Ok = 0,
            DEF_RPEmFalta = 1 << 0,
            DAF_AtaAgNomeacaoEmFalta = 1 << 1,
            DAF_AtaAgRegraEmFalta = 1 << 2,
            DAF_ContribuinteEmFalta = 1 << 3,
            DEF_DocAtaAgNomeacaoEmFalta = 1 << 4,
            DEF_DocAtaAgRegraEmFalta = 1 << 5,
            DEF_MapaEnvioADAtaAgNomeacaoEmFalta = 1 << 6,
            DEF_ConvocatoriaADAtaAgNomeacaoEmFalta = 1 << 7,
            DEF_MapaEnvioADAtaAgRegraEmFalta = 1 << 8,
            DEF_ConvocatoriaADAtaAgRegraEmFalta = 1 << 9,
            Bad = 1 << 12,
        }
    }
}
