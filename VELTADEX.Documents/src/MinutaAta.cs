/*
 * Produces the Word documents of a condominium assembly: the minutes document from GeraMinutaAta
 * and several report documents from the other public methods. Every method follows one path:
 * PathBuilder copies a .docx template into a new timestamped file, then search filters and a
 * table-to-filter map are built and passed with placeholder values to TemplateBuilder.Build. The
 * filled file is then saved through DocumentManager and opened. GeraMinutaAta stores the exercise
 * dates on the assembly, and the report methods refuse to run while those dates are missing.
 * Exceptions are logged and swallowed, so callers only see false or a Result.
 */
using VELTADEX.Controllers;
using VELTADEX.Documents.TemplateBuilders;
using VELTADEX.Documents.TemplateBuilders.TableBuilders;
using VELTADEX.DTO;
using VELTADEX.Entities;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using VELTADEX.UTL.Helper;
using Serilog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Documents
{
    public class MinutaAta
    {

        private static readonly ILogger log = Log.ForContext(typeof(MinutaAta));
        /// <summary>
        /// Created by the constructor rather than passed in; only GeraMinutaAta uses it, to persist
        /// the assembly.
        /// </summary>
        private readonly AssembleiaController _serviceAssembleia;
        private TemplateBuilder _templateBuilder;
        private readonly DocumentManager _documentManager;

        public MinutaAta(TemplateBuilder templateBuilder, DocumentManager documentManager)
        {
            _serviceAssembleia = new AssembleiaController();
            _templateBuilder = templateBuilder;
            _documentManager = documentManager;

        }



        /// <summary>
        /// Returns true only when the assembly update, template copy, build, save and open all
        /// succeed; any failing step gives false. inicio and fim bound the main debt query, and ano
        /// and agrupamento reach the template as placeholder values.
        /// </summary>
        public async Task<bool> GeraMinutaAta(CondominioKey condominio, AssembleiaKey assembleia, DateTime inicio, DateTime fim, string agrupamento, short ano, bool aprovacaoContas)
        {
            bool ret = false;
            try
            {
                log.Information($"A gerar minuta do condominio {condominio} e assembleia {assembleia.ID}");

                // The Ata number goes into the generated file name and the placeholder values;
                // without it the method stops before touching the assembly.
                if (!assembleia.Ata.HasValue)
                {
                    log.Warning("Não foi definida uma ata!");
                    return false;
                }

                // The caller's assembly object is changed in place before Update, so it keeps the
                // new dates even if Update or a later step fails.
                assembleia.DataInicioExercicio = inicio;
                assembleia.DataFimExercicio = fim;
                assembleia.AprovacaoContas = aprovacaoContas;
                var r = _serviceAssembleia.Update(assembleia, condominio);

                if (!r)
                    return false;

                string sourceFile = null;
                // The timestamp uses dots instead of colons, which Windows file names do not
                // allow. If the copy fails, ret stays false.
                if (PathBuilder.CreateFileFromTemplate(ContextoNegocioTipo.MinutaAta, "Templates\\Minuta Ata.docx", out sourceFile, assembleia.Ata.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss")))
                {
                    // The comparison is case-sensitive: "Pagador" orders by Pagador, any other
                    // non-blank value such as "pagador" or "Fracao" orders by Fracao, and null or
                    // whitespace gives Nenhuma.
                    var orderAgrupamento = !string.IsNullOrWhiteSpace(agrupamento) ?
                        (agrupamento == "Pagador" ? SearchParameters.OrdemRetorno.Pagador :
                        SearchParameters.OrdemRetorno.Fracao) :
                        SearchParameters.OrdemRetorno.Nenhuma;

                    // The main filter covers only inicio..fim, while the detailed debt filter
                    // below has no lower bound and so takes everything up to fim.
                    var paramsDividas = new EntitySearchFilter
                    {
                        CommonholdId = condominio.ID,
                        MinDate = inicio,
                        MaxDate = fim
                    };
                    paramsDividas.AddOrUpdate("Order", orderAgrupamento);

                    var paramsDividasDetalhadas = new EntitySearchFilter
                    {
                        CommonholdId = condominio.ID,
                        MaxDate = fim
                    };
                    paramsDividasDetalhadas.AddOrUpdate("Order", orderAgrupamento);
                    paramsDividasDetalhadas.AddOrUpdate("ResolveDispute", true);

                    var paramsPresencas = new EntitySearchFilter
                    {
                        CommonholdId = condominio.ID,
                        EventDate = assembleia.Data
                    };
                    paramsPresencas.AddOrUpdate("Order", orderAgrupamento);

                    var paramsDespesas = new EntitySearchFilter
                    {
                        CommonholdId = condominio.ID,
                        MaxDate = fim
                    };
                    paramsDespesas.AddOrUpdate("ResolveDispute", true);

                    // Keys name the tables TemplateBuilder fills. DespesasCondominio gets the
                    // period inicio..fim, while DividasCondominio gets paramsDespesas, which is
                    // bounded only by fim and carries ResolveDispute.
                    var filters = new Dictionary<TableBuilder.SupportedTables, EntitySearchFilter>();
                    filters[TableBuilder.SupportedTables.DividasDetalhadas] = paramsDividasDetalhadas;
                    filters[TableBuilder.SupportedTables.DespesasCondominio] = new EntitySearchFilter
                    {
                        CommonholdId = condominio.ID,
                        MinDate = inicio,
                        MaxDate = fim
                    };
                    filters[TableBuilder.SupportedTables.DividasCondominio] = paramsDespesas;

                    filters[TableBuilder.SupportedTables.PresencasDetalhadas] = paramsPresencas;

                    // Agrupar is passed even when agrupamento is null. DataFim uses the current
                    // culture's short date format.
                    var fillerParams = new Dictionary<string, string> { { "AnoNomeacao", ano.ToString() }, { "Agrupar", agrupamento }, { "Ata", assembleia.Ata.ToString()}, { "DataFim", fim.ToShortDateString() } };
                    var template = new TemplateContext { Ficheiro = sourceFile, Tipo = ContextoNegocioTipo.MinutaAta, Assembleia = assembleia };
                    // A failed build returns false at once; a failed save or open leaves ret
                    // false.
                    if (await _templateBuilder.Build(template, paramsDividas, filters, fillerParams))
                    {
                        log.Information("Template gerado. A gravar na pasta de temporários");
                        string documentoTempId;
                        if (_documentManager.SavePhysicalDocument(sourceFile, true, true, out documentoTempId))
                        {
                            ret = _documentManager.OpenFile(documentoTempId);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception err)
            {
                // ret becomes true only in its final assignment, so any exception, including one
                // from Update or Build, ends in false.
                log.Error(err);
            }
            return ret;
        }

        /// <summary>
        /// Relies on the DataFimExercicio stored by GeraMinutaAta; without it the Result carries a
        /// message and no file is created.
        /// </summary>
        public async Task<Result> GeraReportDebitosTerceiros(AssembleiaKey assembleia, CondominioKey condominio)
        {
            Result ret = new Result();
            try
            {

                // A null condominio is not tested here; it throws at condominio.ID below and ends
                // in the catch.
                if (assembleia == null || !assembleia.DataFimExercicio.HasValue)
                {
                    log.Information($"A tentar gerar report de débitos da assembleia {assembleia?.ID} sem datas de exercicio definidas");
                    ret.Success = false;
                    ret.Message = "Ainda não foi gerada uma minuta de ata para esta assembleia!";
                    return ret;

                }

                log.Information($"A gerar débitos da minuta da assembleia {assembleia.ID}");

                string sourceFile = null;
                if (PathBuilder.CreateFileFromTemplate(ContextoNegocioTipo.ReportSaldosTerceiros, "Templates\\ReportSaldosTerceiros.docx", out sourceFile, assembleia.Ata.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss")))
                {
                    // Has no lower date bound, so it selects everything up to the exercise end.
                    // The same object serves as the main filter and as the DividasCondominio table
                    // filter.
                    var paramsDividasCondominio = new EntitySearchFilter
                    {
                        CommonholdId = condominio.ID,
                        MaxDate = assembleia.DataFimExercicio
                    };
                    paramsDividasCondominio.AddOrUpdate("ResolveDispute", true);

                    var filters = new Dictionary<TableBuilder.SupportedTables, EntitySearchFilter>();
                    filters[TableBuilder.SupportedTables.DividasCondominio] = paramsDividasCondominio;

                    var fillerParams = new Dictionary<string, string> { { "DataFim", assembleia.DataFimExercicio.Value.ToShortDateString() } };
                    // Tipo is MinutaAta here, as in every report method, while
                    // CreateFileFromTemplate above received the report's own context type.
                    var template = new TemplateContext { Ficheiro = sourceFile, Tipo = ContextoNegocioTipo.MinutaAta, Assembleia = assembleia };
                    if (await _templateBuilder.Build(template, paramsDividasCondominio, filters, fillerParams))
                    {
                        log.Information("Template gerado. A gravar na pasta de temporários");
                        string documentoTempId;
                        if (_documentManager.SavePhysicalDocument(sourceFile, true, true, out documentoTempId))
                        {
                            ret.Success = _documentManager.OpenFile(documentoTempId);
                        }
                    }
                    else
                    {
                        ret.Success = false;
                    }
                }
            }
            catch (Exception err)
            {
                // After an exception ret is returned as constructed, and this method never sets
                // its Success.
                log.Error(err);
            }
            return ret;
        }


        public async Task<Result> GeraReportDividasFracoes(AssembleiaKey assembleia, CondominioKey condominio)
        {
            Result ret = new Result();
            try
            {

                if (assembleia == null || !assembleia.DataFimExercicio.HasValue)
                {
                    log.Information($"A tentar gerar report de dividas da assembleia {assembleia?.ID} sem datas de exercicio definidas");
                    ret.Success = false;
                    ret.Message = "Ainda não foi gerada uma minuta de ata para esta assembleia!";
                    return ret;

                }

                log.Information($"A gerar dividas da minuta da assembleia {assembleia.ID}");

                string sourceFile = null;
                if (PathBuilder.CreateFileFromTemplate(ContextoNegocioTipo.ReportDividasFracoes, "Templates\\ReportDividasFracoes.docx", out sourceFile, assembleia.Ata.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss")))
                {
                    var paramsDividas = new EntitySearchFilter
                    {
                        CommonholdId = condominio.ID,
                        MaxDate = assembleia.DataFimExercicio
                    };
                    paramsDividas.AddOrUpdate("ResolveDispute", true);

                    var filters = new Dictionary<TableBuilder.SupportedTables, EntitySearchFilter>();
                    // One filter instance feeds the main query and both the DividasPagador and
                    // DividasFracao tables, so all three share the same end date and
                    // ResolveDispute flag.
                    filters[TableBuilder.SupportedTables.DividasPagador] = paramsDividas;
                    filters[TableBuilder.SupportedTables.DividasFracao] = paramsDividas;

                    var fillerParams = new Dictionary<string, string> { { "DataFim", assembleia.DataFimExercicio.Value.ToShortDateString() } };
                    var template = new TemplateContext { Ficheiro = sourceFile, Tipo = ContextoNegocioTipo.MinutaAta, Assembleia = assembleia };
                    if (await _templateBuilder.Build(template, paramsDividas, filters, fillerParams))
                    {
                        log.Information("Template gerado. A gravar na pasta de temporários");
                        string documentoTempId;
                        if (_documentManager.SavePhysicalDocument(sourceFile, true, true, out documentoTempId))
                        {
                            ret.Success = _documentManager.OpenFile(documentoTempId);
                        }
                    }
                    else
                    {
                        ret.Success = false;
                    }
                }
            }
            catch (Exception err)
            {
                log.Error(err);
            }
            return ret;
        }

        public async Task<Result> GeraReportDespesasFracoes(AssembleiaKey assembleia, CondominioKey condominio)
        {
            Result ret = new Result();
            try
            {

                if (assembleia == null || !assembleia.DataFimExercicio.HasValue)
                {
                    log.Information($"A tentar gerar report de despesas da assembleia {assembleia?.ID} sem datas de exercicio definidas");
                    ret.Success = false;
                    ret.Message = "Ainda não foi gerada uma minuta de ata para esta assembleia!";
                    return ret;

                }

                log.Information($"A gerar despesas da minuta da assembleia {assembleia.ID}");

                string sourceFile = null;
                if (PathBuilder.CreateFileFromTemplate(ContextoNegocioTipo.ReportDespesas, "Templates\\ReportDespesasGerais.docx", out sourceFile, assembleia.Ata.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss")))
                {
                    // Bounded by both exercise dates, so only the exercise period is selected,
                    // with no ResolveDispute flag.
                    var paramsDespesasGerais = new EntitySearchFilter
                    {
                        CommonholdId = condominio.ID,
                        MinDate = assembleia.DataInicioExercicio,
                        MaxDate = assembleia.DataFimExercicio
                    };

                    var filters = new Dictionary<TableBuilder.SupportedTables, EntitySearchFilter>();
                    filters[TableBuilder.SupportedTables.DespesasDetalhadas] = paramsDespesasGerais;

                    // Both dates use the current culture's short date format.
                    var fillerParams = new Dictionary<string, string> { { "DataInicio", assembleia.DataInicioExercicio.Value.ToShortDateString() }, { "DataFim", assembleia.DataFimExercicio.Value.ToShortDateString() } };
                    var template = new TemplateContext { Ficheiro = sourceFile, Tipo = ContextoNegocioTipo.MinutaAta, Assembleia = assembleia };
                    if (await _templateBuilder.Build(template, paramsDespesasGerais, filters, fillerParams))
                    {
                        log.Information("Template gerado. A gravar na pasta de temporários");
                        string documentoTempId;
                        if (_documentManager.SavePhysicalDocument(sourceFile, true, true, out documentoTempId))
                        {
                            ret.Success = _documentManager.OpenFile(documentoTempId);
                        }
                    }
                    else
                    {
                        ret.Success = false;
                    }
                }
            }
            catch (Exception err)
            {
                log.Error(err);
            }
            return ret;
        }

        public async Task<Result> GeraFolhaPresencas(AssembleiaKey assembleia, CondominioKey condominio, string agrupamento = null)
        {
            Result ret = new Result();
            try
            {

                if (assembleia == null || !assembleia.DataFimExercicio.HasValue)
                {
                    log.Information($"A tentar gerar report de presenças detalhadas da assembleia {assembleia?.ID} sem datas de exercicio definidas");
                    ret.Success = false;
                    ret.Message = "Ainda não foi gerada uma minuta de ata para esta assembleia!";
                    return ret;
                }
                log.Information($"A gerar presenças detalhadas da minuta da assembleia {assembleia.ID}");

                string sourceFile = null;
                if (PathBuilder.CreateFileFromTemplate(ContextoNegocioTipo.FolhaPresencas, "Templates\\FolhaPresencas.docx", out sourceFile, assembleia.Ata.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss")))
                {
                    // agrupamento defaults to null, which gives Nenhuma; other values follow the
                    // same case-sensitive rule as in GeraMinutaAta.
                    var orderAgrupamento = !string.IsNullOrWhiteSpace(agrupamento) ?
                        (agrupamento == "Pagador" ? SearchParameters.OrdemRetorno.Pagador :
                        SearchParameters.OrdemRetorno.Fracao) :
                        SearchParameters.OrdemRetorno.Nenhuma;

                    // Attendance is selected by the assembly's own date through EventDate, not by
                    // the exercise period.
                    var paramsPresencasDetalhadas = new EntitySearchFilter
                    {
                        CommonholdId = condominio.ID,
                        EventDate = assembleia.Data
                    };
                    paramsPresencasDetalhadas.AddOrUpdate("Order", orderAgrupamento);

                    var filters = new Dictionary<TableBuilder.SupportedTables, EntitySearchFilter>();
                    filters[TableBuilder.SupportedTables.PresencasDetalhadas] = paramsPresencasDetalhadas;

                    // Data uses a fixed day, month, year order, unlike the culture short date used
                    // for DataFim in the other methods.
                    var fillerParams = new Dictionary<string, string> { { "Ata", assembleia.Ata.Value.ToString() }, { "Data", assembleia.Data.ToString("dd/MM/yyyy") } };
                    var template = new TemplateContext { Ficheiro = sourceFile, Tipo = ContextoNegocioTipo.MinutaAta, Assembleia = assembleia };
                    if (await _templateBuilder.Build(template, paramsPresencasDetalhadas, filters, fillerParams))
                    {
                        log.Information("Template gerado. A gravar na pasta de temporários");
                        string documentoTempId;
                        if (_documentManager.SavePhysicalDocument(sourceFile, true, true, out documentoTempId))
                        {
                            ret.Success = _documentManager.OpenFile(documentoTempId);
                        }
                    }
                    else
                    {
                        ret.Success = false;
                    }
                }
            }
            catch (Exception err)
            {
                log.Error(err);
            }
            return ret;
        }

        public async Task<Result> GeraFolhaRosto(AssembleiaKey assembleia, CondominioKey condominio)
        {
            Result ret = new Result();
            try
            {

                // Unlike the other reports, this one requires both exercise dates, because both
                // are written as placeholder values.
                if (assembleia == null || !assembleia.DataInicioExercicio.HasValue || !assembleia.DataFimExercicio.HasValue)
                {
                    log.Information($"A tentar gerar folha de rosto da assembleia {assembleia?.ID} sem datas de exercicio definidas");
                    ret.Success = false;
                    ret.Message = "Ainda não foi gerada uma minuta de ata para esta assembleia!";
                    return ret;

                }
                log.Information($"A gerar folha de rosto da minuta da assembleia {assembleia.ID}");

                string sourceFile = null;
                if (PathBuilder.CreateFileFromTemplate(ContextoNegocioTipo.FolhaRosto, "Templates\\FolhaRosto.docx", out sourceFile, assembleia.Ata.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss")))
                {
                    // Selects by meeting id instead of by dates.
                    var paramsAssembleiaUnidades = new EntitySearchFilter
                    {
                        CommonholdId = condominio.ID,
                        MeetingId = assembleia.ID
                    };

                    var fillerParams = new Dictionary<string, string> { { "DataInicio", assembleia.DataInicioExercicio.Value.ToShortDateString() }, { "DataFim", assembleia.DataFimExercicio.Value.ToShortDateString() } };
                    var template = new TemplateContext { Ficheiro = sourceFile, Tipo = ContextoNegocioTipo.MinutaAta, Assembleia = assembleia };
                    // Null is passed for the table filters, so only the main filter and
                    // placeholder values drive this template.
                    if (await _templateBuilder.Build(template, paramsAssembleiaUnidades, null, fillerParams))
                    {

                        log.Information("Template gerado. A gravar na pasta de temporários");
                        string documentoTempId;
                        if (_documentManager.SavePhysicalDocument(sourceFile, true, true, out documentoTempId))
                        {
                            ret.Success = _documentManager.OpenFile(documentoTempId);
                        }
                    }
                    else
                    {
                        ret.Success = false;
                    }
                }
            }
            catch (Exception err)
            {
                log.Error(err);
            }
            return ret;
        }
    }
}
