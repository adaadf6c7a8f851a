/*
 * Builds circular letters for the holders of one condominium, sends them by email or on paper, and
 * records each issued document. GeraCircularesAsync drives the flow. It copies attachments into a
 * per-run folder, and FetchDataAsync turns each recipient into one or more CorrespondenciaReport
 * rows. HandleEmailsAsync renders and mails one PDF per holder. HandleNotificationsAsync then
 * renders paper letters grouped by delivery form, plus the collective register and receipt
 * notices. Email runs first because a holder with no address can be switched to paper during that
 * step. Cancellation is shared through _token and the token source, which the email path also
 * cancels on failure.
 */
using VELTADEX.Controllers;
using VELTADEX.Controllers.Documentos;
using VELTADEX.Controllers.ViewModels;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.DTO.MovimentosFinanceiros;
using VELTADEX.Entities.Search;
using VELTADEX.Interfaces;
using VELTADEX.Reports.DTO;
using VELTADEX.Services.Entidades;
using VELTADEX.UTL;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using static VELTADEX.DTO.DocumentoPendenteView;
using static VELTADEX.Entities.Search.SearchParameters;
using static VELTADEX.UTL.StringExtensions;
using static Serilog.Log;

namespace VELTADEX.Reports.Generators
{
    /// <summary>
    /// Progress is reported in fixed bands: 20 once attachments are copied, 20–40 while fetching
    /// data, 40–80 while producing paper output, and 100 on completion.
    /// </summary>
    public class CircularGenerator : ReportGeneratorBase
    {
        /// <summary>
        /// Fetching moves the bar from 20 by 20, spread evenly over the recipients. Paper output
        /// moves it from 40 by 40, split into five sections. 80 marks the point after paper output.
        /// </summary>
        private const int PERCENTAGE_START_FETCH_DATA = 20;
        private const int PERCENTAGE_RANGE_FETCH_DATA = 20;
        private const int PERCENTAGE_START_NOTIFICATIONS = 40;
        private const int PERCENTAGE_RANGE_NOTIFICATIONS = 40;
        private const int PERCENTAGE_START_ATTACHMENTS = 80;

        /// <summary>
        /// Kept alongside the base token so the generator can cancel itself. It is null when the
        /// caller gives no source, and then every cancellation check sees CancellationToken.None
        /// and never stops.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly IBankAccountService _bankAccountService;
        private readonly ILegacyPagadorService _legacyPagadorService;
        private readonly DocumentoController _documentoController;
        private readonly AvisoController _avisoController;
        private readonly AvisosRecepcaoReportGenerator _avisosRecepcaoReportGenerator;
        private readonly RegistoColetivoGenerator _registoColetivoGenerator;

        /// <summary>
        /// Gera as circulares.
        /// </summary>
        /// <param name="tokenSource">TokenSource que pode ser usado para cancelar a geração do relatório</param>
        public CircularGenerator(
            IPersistanceHandler persistanceHandler,
            Func<IGCIEntitiesContext> dbContextFactory,
            ICondominioService condominio,
            IBankAccountService bankAccountService,
            ILegacyPagadorService legacyPagadorService,
            DocumentoController documentoController,
            AvisoController avisoController,
            AvisosRecepcaoReportGenerator avisosRecepcaoReportGenerator,
            RegistoColetivoGenerator registoColetivoGenerator,
            CancellationTokenSource tokenSource = null)
            : base(persistanceHandler, dbContextFactory, condominio, token: tokenSource?.Token)
        {
            // Only the token source is kept here; the base class receives just its token, or null
            // when no source was given.
            _cancellationTokenSource = tokenSource;
            _bankAccountService = bankAccountService;
            _legacyPagadorService = legacyPagadorService;
            _documentoController = documentoController;
            _avisoController = avisoController;
            _avisosRecepcaoReportGenerator = avisosRecepcaoReportGenerator;
            _registoColetivoGenerator = registoColetivoGenerator;
        }

        /// <summary>
        /// Gera as circulares
        /// </summary>
        /// <param name="commonhold">Condomínio onde se irá buscar os condóminos</param>
        /// <param name="receipients">Destinatário das circulares</param>
        /// <param name="local">Localidade de onde são enviados as circulares</param>
        /// <param name="data">Data de envio</param>
        /// <param name="subject">Subject das circulares</param>
        /// <param name="body">Corpo das circulares que precedem o resto da informação (lista de avisos)</param>
        /// <param name="message">Mensagem que uma vez no final das circulares</param>
        /// <param name="attachments">Anexos a adicionar ao email</param>
        public async System.Threading.Tasks.Task GeraCircularesAsync(
            CondominioKey commonhold,
            IEnumerable<UnitStakeholderView> receipients,
            string local,
            DateTime data,
            string subject,
            string body,
            string message,
            IEnumerable<string> attachments,
            bool saveFile = true)
        {
            // The started event always fires first. Callers then get either a cancelled event or
            // the percent events followed by an ended event.
            OnReportStarted(new GeraReportEventArgs(DocumentoKey.TipoDocumento.Circular.Description));

            // A null condominium or an empty recipient list ends with a cancelled event. No folder
            // is created and no percent events are raised.
            if (commonhold == null || receipients == null || !receipients.Any())
            {
                OnReportCancelled(new GeraReportMessageEventArgs("Sem Correspondencias a processar!", DocumentoKey.TipoDocumento.Circular.Description));
                return;
            }

            // One output folder per run, under
            // DocumentsRepository/Condominios/<condominium>/Circulares/<current timestamp>. Every
            // PDF and attachment copy of this run lands here.
            var path = Path.Combine(DocumentsRepository, "Condominios", commonhold.ToString(), "Circulares", DateTime.Now.ToString("yyyyMMddHHmmsss"));
            // CreateAttachments creates the folder at once, but the copies happen lazily. The
            // result is enumerated again by later steps, and each enumeration re-runs the copy
            // step, which skips files already present.
            attachments = CreateAttachments(path, attachments ?? new List<string>());
            OnReportPercent(new GeraReportPercentEventArgs(PERCENTAGE_START_FETCH_DATA, DocumentoKey.TipoDocumento.Circular.Description));

            // Rows are built for every recipient, whatever the delivery form; each later step
            // filters them by its own flag.
            IEnumerable<CorrespondenciaReport> datasource = await FetchDataAsync(commonhold, receipients, local, data, subject, body, message).ConfigureAwait(false);
            // Emails must go before paper. When a holder has no email address and the user accepts
            // the prompt, HandleEmailsAsync sets NotificationByPaper on these same
            // UnitStakeholderView objects, so the paper step and the check below include that
            // holder.
            await HandleEmailsAsync(receipients, datasource, data, attachments, saveFile, path).ConfigureAwait(false);
            OnReportPercent(new GeraReportPercentEventArgs(PERCENTAGE_START_NOTIFICATIONS, DocumentoKey.TipoDocumento.Circular.Description));

            // Paper output reads the recipients' flags after the email step has possibly changed
            // them.
            await HandleNotificationsAsync(commonhold, data, saveFile, path, receipients, datasource).ConfigureAwait(false);
            OnReportPercent(new GeraReportPercentEventArgs(PERCENTAGE_START_ATTACHMENTS, DocumentoKey.TipoDocumento.Circular.Description));

            // The copied attachments are opened through the persistence handler only when at least
            // one recipient gets paper, counting holders switched during the email step.
            if (receipients.Any(x => x.NotificationByPaper))
            {
                foreach (var file in attachments)
                {
                    PersistanceHandler.OpenPDF(file);
                }
            }

            OnReportPercent(new GeraReportPercentEventArgs(100, DocumentoKey.TipoDocumento.Circular.Description));
            OnReportEnded(new GeraReportEventArgs(DocumentoKey.TipoDocumento.Circular.Description));
        }


        /// <summary>
        /// Obtém os dados para as circulares.
        /// </summary>
        async private System.Threading.Tasks.Task<IEnumerable<CorrespondenciaReport>> FetchDataAsync(
            CondominioKey commonhold,
            IEnumerable<UnitStakeholderView> stakeholders,
            string location,
            DateTime date,
            string subject,
            string body,
            string message)
        {
            // Returns one row per holder, or one row per debit notice when the holder has open
            // debits, so a holder can contribute several rows. A failure for one holder is
            // reported, and that holder is skipped.
            List<CorrespondenciaReport> ret = new List<CorrespondenciaReport>();
            // Sets the shared _token that every later stage checks. With no token source it
            // becomes CancellationToken.None, which all checks treat as never cancelled.
            _token = _cancellationTokenSource?.Token ?? CancellationToken.None;
            if (stakeholders?.Any() ?? false)
            {
                Condominio c = await CondominioService.GetCondominioAsync(commonhold.ID);
                // Uses the condominium's principal bank account. When there is none, the bank name
                // and NIB on every row become empty strings.
                var contaPrincipal = _bankAccountService.GetContasBancariasCondominio(c.Key.ID).FirstOrDefault(sel => sel.Principal);

                // Example: 4 recipients give a step of 5, so progress goes 25, 30, 35, 40. The
                // float step keeps uneven counts from drifting, for instance 3 recipients give
                // about 26, 33, 40.
                var stepDuration = PERCENTAGE_RANGE_FETCH_DATA / (float)stakeholders.Count();
                var progressBar = (float)PERCENTAGE_START_FETCH_DATA;
                foreach (var remetente in stakeholders)
                {
                    try
                    {
                        // Cancellation stops the loop, but the rows already built are still
                        // returned and used by the email and paper steps.
                        if (_token != CancellationToken.None && _token.IsCancellationRequested)
                        {
                            break;
                        }

                        var corr = new CorrespondenciaReport()
                        {
                            BancoCondominio = contaPrincipal?.NomeBanco ?? string.Empty,
                            NIBCondominio = contaPrincipal?.NIB ?? string.Empty,
                            CodCondominio = c.Key.ID,
                            MoradaCondominio = c.Morada,
                            NIFCondominio = c.NIF,
                            NomeCondominio = c.Key.Nome
                        };

                        // The recipient ID is looked up as a holder code. Later steps match rows
                        // back to recipients by comparing CodCondomino with this same ID.
                        Condomino condomino = _legacyPagadorService.GetCondomino(remetente.ID);
                        corr.CodCondomino = condomino.CodCondomino;
                        corr.EmailsCondomino = condomino.Emails;
                        // Prefers the trimmed billing address. When that is blank, it falls back
                        // to the trimmed main address, or to an empty string.
                        corr.MoradaCondomino = !String.IsNullOrWhiteSpace(condomino.MoradaFacturacao?.Trim()) ? condomino.MoradaFacturacao.Trim() : (condomino.Morada?.Trim() ?? "");
                        corr.NomeCondomino = condomino.Nome;
                        corr.NomeConjuge = condomino.NomeConjuge;
                        corr.CodProcurador = condomino.CodProcurador;
                        // Attorney fields are filled only for a positive attorney code and
                        // otherwise stay at their defaults. The email step uses the holder's own
                        // addresses when NomeProcurador is blank.
                        if (condomino.CodProcurador > 0)
                        {
                            corr.EmailsProcurador = condomino.Procurador.Emails;
                            corr.MoradaProcurador = condomino.Procurador.Morada ?? "";
                            corr.NomeProcurador = condomino.Procurador.Nome;
                        }
                        corr.TextoFinal = message;
                        corr.TextoInicial = body;
                        corr.TextoNome = subject;
                        // Credits are summed in a separate database context per holder and
                        // converted to double for the report row.
                        corr.SumCredito = (double)GetSumCreditos(c.Key.ID, condomino.CodCondomino);
                        corr.IncluirDebitos = remetente.CalculateDebit;
                        corr.Local = location ?? "";
                        corr.Data = date;
                        corr.Registo = remetente.NotificationRecordId;

                        // A second cancellation check before the debit query, which is the slowest
                        // part of each holder's work.
                        if ((_token != CancellationToken.None) && _token.IsCancellationRequested) { break; }
                        // Debits are fetched only when the recipient asks for them. Otherwise the
                        // empty array sends the single row to the else branch.
                        var debitDetails = remetente.CalculateDebit ? GetDebitDetails(commonhold, condomino) : Array.Empty<Aviso>();
                        log.Debug($"Geração de relatório: obtidos dados para {remetente.ID}");

                        if (debitDetails.Any())
                        {
                            // SumDebito adds only positive values, so notices of 50, 30 and -20
                            // give 80. It is set before cloning so each clone carries the total.
                            corr.SumDebito = (double)debitDetails.Where(x => x.Valor > 0).Sum(x => x.Valor);
                            foreach (var aviso in debitDetails)
                            {
                                // Each clone holds one notice so the report can list them as rows.
                                // Three notices give three rows for this holder, all sharing the
                                // base fields.
                                ret.Add(corr.CloneWithAviso(aviso));
                            }
                        }
                        else
                        {
                            ret.Add(corr);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The catch covers one holder only. The error is logged and raised as an
                        // event, the loop moves on, and progress still advances for the failed
                        // holder.
                        log.Error(ex);
                        GeraReportMessageEventArgs messageEventArgs = new GeraReportMessageEventArgs("Erro ao gerar circular para o condómino " + remetente.Nome + " (" + ex.Message + ").", DocumentoKey.TipoDocumento.Circular.Description);
                        OnReportError(messageEventArgs);
                    }

                    progressBar += stepDuration;
                    OnReportPercent(new GeraReportPercentEventArgs((int)progressBar, DocumentoKey.TipoDocumento.Circular.Description));
                }
            }

            return ret;
        }

        /// <summary>
        /// Obtém a soma dos creditos de um determinado pagador
        /// </summary>
        /// <param name="condominio">Código do condominio</param>
        /// <param name="codCondomino">Código do condomino</param>
        /// <returns>Soma dos creditos do condomino</returns>

        private decimal GetSumCreditos(string condominio, int codCondomino)
        {
            using (var context = dbContextFactory.Invoke())
            {
                // Opens a fresh context for each call and disposes it once the sum is read.
                return ReportGenerator.GetSumCreditos(context, condominio, codCondomino);
            }
        }

        /// <summary>
        /// Observa os avisos em débito do condomino.
        /// </summary>
        /// <param name="commonhold">Condominio a analisar</param>
        /// <param name="remetente">Condomino que contém os avisos</param>
        /// <returns>Lista com os avisos</returns>

        private IEnumerable<Aviso> GetDebitDetails(CondominioKey commonhold, Condomino remetente)
        {
            // Restricts the search to this condominium and holder, with notices dated up to the
            // end of today.
            var search = new SearchFilter
            {
                CommonholdId = commonhold.ID,
                HolderId = remetente.CodCondomino,
                MaxDate = DateTime.Now.ToDayEnd()
            };
            // Only notices still in debit are returned, and dates are matched on the emission
            // date.
            search.AddOrUpdate("MostrarApenasDebitos", true);
            search.AddOrUpdate("TipoDataPesquisa", DatasAviso.DataEmissao);

            // A null result becomes an empty list so the caller can call Any and Sum without
            // checks.
            return _avisoController.GetAvisos(search) ?? new List<Aviso>();
        }

        /// <summary>
        /// Processamento das notificacoes.
        /// </summary>
        private async System.Threading.Tasks.Task HandleNotificationsAsync(
            CondominioKey commonhold,
            DateTime data,
            bool saveFile,
            string path,
            IEnumerable<UnitStakeholderView> receipients,
            IEnumerable<CorrespondenciaReport> reports)
        {
            // IDs among paper recipients must be unique, because ToDictionary throws on a
            // duplicate key, and this runs outside the try block below.
            var paperRecipients = receipients
                .Where(x => x.NotificationByPaper)
                .ToDictionary(key => key.ID, value => value);
            // The query is lazy. Each enumeration below (Any, ToLookup, the register and receipt
            // steps) re-runs the Select, rewriting DescricaoTipoEnvio on the same row objects with
            // the same text.
            var classifiedReports = reports
                .Where(x => paperRecipients.ContainsKey(x.CodCondomino))
                .Select(x =>
                {
                    var receipient = paperRecipients[x.CodCondomino];
                    // Simple letter is the default. Registered-with-receipt takes precedence over
                    // plain registered when both flags are set.
                    FormaEnvio formaEnvio = FormaEnvio.Simples;
                    if (receipient.NotificationRegisteredAndConfirmed)
                    {
                        x.DescricaoTipoEnvio = "CARTA REGISTADA AR: " + x.Registo;
                        formaEnvio = FormaEnvio.ComAvisoRecepcao;
                    }
                    else if (receipient.NotificationRegistered)
                    {
                        x.DescricaoTipoEnvio = "CARTA REGISTADA SIMPLES: " + x.Registo;
                        formaEnvio = FormaEnvio.Registada;
                    }
                    return new Tuple<FormaEnvio, CorrespondenciaReport>(formaEnvio, x);
                });
            if (classifiedReports.Any())
            {
                try
                {
                    // Five sections: at most three delivery-form groups, plus the collective
                    // register and the receipt notices. Each adds 8 to the bar, so from 40 it
                    // reaches at most 80.
                    var sectionsDefined = 5;
                    var stakeholdersTick = PERCENTAGE_RANGE_NOTIFICATIONS / (float)sectionsDefined;
                    var tick = (float)PERCENTAGE_START_NOTIFICATIONS;

                    // Groups rows by delivery form. Each group becomes one batch PDF named after
                    // the condominium, plus one PDF per holder.
                    var dataSource = classifiedReports.ToLookup(key => key.Item1, value => value.Item2);
                    foreach (var dataset in dataSource)
                    {
                        await GeraCircularCartaAsync(path, dataset.ToList(), dataset.Key, new List<ReportParameter>(), commonhold.Nome.ToPathSafeString(), data, saveFile).ConfigureAwait(false);
                        tick += stakeholdersTick;
                        OnReportPercent(new GeraReportPercentEventArgs((int)tick, DocumentoKey.TipoDocumento.Circular.Description));
                    }
                    // The register and receipt steps get the whole classified set and filter it by
                    // delivery form themselves.
                    await GeraRegistoColetivoAsync(classifiedReports, data, path).ConfigureAwait(false);
                    tick += stakeholdersTick;

                    OnReportPercent(new GeraReportPercentEventArgs((int)tick, DocumentoKey.TipoDocumento.Circular.Description));
                    await GeraAvisosRecepcaoAsync(classifiedReports, data, path).ConfigureAwait(false);
                    tick += stakeholdersTick;

                    OnReportPercent(new GeraReportPercentEventArgs((int)tick, DocumentoKey.TipoDocumento.Circular.Description));
                }
                catch (Exception ex)
                {
                    // Any failure during paper output is reported once and skips the remaining
                    // paper sections. GeraCircularesAsync then carries on to its final percent and
                    // ended events.
                    log.Error(ex);
                    GeraReportMessageEventArgs messageEvent = new GeraReportMessageEventArgs("Erro ao gerar circulares. (" + ex.Message + ").", DocumentoKey.TipoDocumento.Circular.Description);
                    OnReportError(messageEvent);
                }
            }
            else
            {
                // Reached when no paper recipient has a matching row.
                log.Information("Não foi gerada nenhuma carta de envio simples");
            }
        }

        /// <summary>
        /// Geras os registos coletivos.
        /// </summary>
        /// <param name="classifiedReports">Colecção de relatórios</param>
        /// <param name="data">Data de emissão</param>
        /// <param name="path">Caminho em disco para onde será gravado o relatório</param>
        private async System.Threading.Tasks.Task GeraRegistoColetivoAsync(IEnumerable<Tuple<FormaEnvio, CorrespondenciaReport>> classifiedReports, DateTime data, string path)
        {
            // Both registered forms need the collective register; simple letters do not.
            var postalClassifiedReports = classifiedReports.Where(x => x.Item1 == FormaEnvio.Registada || x.Item1 == FormaEnvio.ComAvisoRecepcao);
            if (postalClassifiedReports.Any())
            {
                // Every row is built from the same condominium in FetchDataAsync, so the first
                // row's code serves for all.
                var commonholdKey = postalClassifiedReports.First().Item2.CodCondominio;
                // A holder with several notices has several rows. Each is projected to a
                // PagadorView carrying its register number as Tag before Distinct is applied.
                var receipients = postalClassifiedReports
                  .Select(x => new PagadorView { ID = x.Item2.CodCondomino, Nome = x.Item2.NomeCondomino, Tag = x.Item2.Registo })
                  .Distinct()
                  .ToList();
                await _registoColetivoGenerator.GeraRegistoColetivoCircularAsync(commonholdKey, receipients, data, nameof(DocumentoKey.TipoDocumento.Circular), null, path).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Geras os avisos de receção.
        /// </summary>
        /// <param name="classifiedReports">Colecção de relatórios</param>
        /// <param name="data">Data de emissão</param>
        /// <param name="path">Caminho em disco para onde será gravado o relatório</param>
        private async System.Threading.Tasks.Task GeraAvisosRecepcaoAsync(IEnumerable<Tuple<FormaEnvio, CorrespondenciaReport>> classifiedReports, DateTime data, string path)
        {
            // Only registered-with-receipt letters get receipt notices.
            var receiptClassifiedReports = classifiedReports.Where(x => x.Item1 == FormaEnvio.ComAvisoRecepcao);
            if (receiptClassifiedReports.Any())
            {
                var commonholdKey = receiptClassifiedReports.First().Item2.CodCondominio;
                var receipients = receiptClassifiedReports
                  .Select(x => new PagadorView { ID = x.Item2.CodCondomino, Nome = x.Item2.NomeCondomino, Tag = x.Item2.Registo })
                  .Distinct()
                  .ToList();
                // No default payer type and no name text are passed, and no copy of the original
                // is generated; output goes to the run folder.
                await _avisosRecepcaoReportGenerator.GeraAvisosRecepcaoAsync(commonholdKey, receipients, PagadorTypeToGenerateByDefault: null, DataDeEmissao: data, TextoNome: null, gerarOriginalCopia: false, savePath: path).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Processamento dos emails.
        /// </summary>
        private async System.Threading.Tasks.Task HandleEmailsAsync(
            IEnumerable<UnitStakeholderView> receipients,
            IEnumerable<CorrespondenciaReport> reports,
            DateTime data,
            IEnumerable<string> attachments,
            bool saveFile,
            string path)
        {
            // IDs among email recipients must also be unique, or ToDictionary throws.
            var emailReceipients = receipients
                .Where(x => x.NotificationByEmail)
                .ToDictionary(key => key.ID, value => value);
            // Groups rows by holder so each holder gets one email covering all of that holder's
            // notice rows.
            var dataSource = reports
                .Where(x => emailReceipients.ContainsKey(x.CodCondomino))
                .ToLookup(key => key.CodCondomino);

            // Attachments are copied before any mail is built, because the mail step reads them
            // from disk.
            await SaveAttachmentsToRepositoryAsync(attachments, path).ConfigureAwait(false);
            // Holders are processed concurrently. Each lambda catches its own errors, so one
            // holder's failure does not fault WhenAll.
            await System.Threading.Tasks.Task.WhenAll(
                dataSource.Select(async dataValue =>
                {
                    try
                    {
                        var dataRecord = dataValue.First();
                        // Uses the attorney's addresses when an attorney name exists, and the
                        // holder's own addresses otherwise.
                        var emailAddresses = string.IsNullOrWhiteSpace(dataRecord.NomeProcurador) ? dataRecord.EmailsCondomino : dataRecord.EmailsProcurador;
                        if (emailAddresses != null && emailAddresses.Count > 0)
                        {
                            if (_token != CancellationToken.None && _token.IsCancellationRequested)
                            {
                                return;
                            }
                            await GeraCircularEmailAsync(path, dataValue.ToList(), data, dataRecord.TextoNome ?? "", dataRecord.Registo, attachments, saveFile).ConfigureAwait(false);
                        }
                        else
                        {
                            // A holder with no address gets no email. The user is asked whether to
                            // send a simple paper letter instead.
                            log.Information("Correspondência para pagador {Pagador} não foi enviada porque este não tem emails configurados.", dataRecord.CodCondomino);
                            var stakeholder = emailReceipients[dataRecord.CodCondomino];
                            var name = string.IsNullOrWhiteSpace(dataRecord.NomeProcurador) ? dataRecord.NomeCondomino : dataRecord.NomeProcurador;

                            GeraReportMessageEventArgs messageEvent = new GeraReportMessageEventArgs(
                                $"Não existe email configurado para {name} e foi definido envio apenas por email.{Environment.NewLine}{Environment.NewLine}Enviar circular por carta simples?", DocumentoKey.TipoDocumento.Circular.Description);
                            // When the user accepts, the shared stakeholder stops receiving email.
                            // If it was not already on paper, it becomes a simple paper letter,
                            // which HandleNotificationsAsync then picks up because it runs later
                            // on the same objects.
                            if (OnReportMessage(messageEvent))
                            {
                                stakeholder.NotificationByEmail = false;
                                if (!stakeholder.NotificationByPaper)
                                {
                                    stakeholder.NotificationByPaper = true;
                                    stakeholder.NotificationSimple = true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                        // A failure for any holder cancels the shared token source. Other
                        // concurrent holders and the later paper stage then stop at their next
                        // check; nothing stops when no source was given.
                        _cancellationTokenSource?.Cancel();
                        GeraReportMessageEventArgs messageEvent = new GeraReportMessageEventArgs($"Erro ao gerar circular para o condómino {dataValue.Key} ({ex.Message}).", DocumentoKey.TipoDocumento.Circular.Description);
                        OnReportError(messageEvent);
                    }
                })).ConfigureAwait(false);
        }

        /// <summary>
        /// Copia os attachments que não estão no repositório para o directório em que ficará a correspondência.
        /// </summary>
        /// <param name="attachments">Ficheiros anexos</param>
        /// <param name="path">Caminho onde o ficheiro será copiado</param>
        async private System.Threading.Tasks.Task SaveAttachmentsToRepositoryAsync(IEnumerable<string> attachments, string path)
        {
            // Copies run synchronously inside Select, and the tasks only carry the outcome. Once
            // cancelled, a cancelled task is returned, so WhenAll throws, and that exception
            // leaves HandleEmailsAsync uncaught.
            await System.Threading.Tasks.Task.WhenAll(attachments.Select(file =>
            {
                if (_token != CancellationToken.None && _token.IsCancellationRequested)
                {
                    return System.Threading.Tasks.Task.FromCanceled(_token);
                }
                // Missing source files are skipped. Files already in the folder, including those
                // CreateAttachments copied there, are left as they are.
                if (File.Exists(file))
                {
                    var saveFile = Path.Combine(path, Path.GetFileName(file));
                    if (!File.Exists(saveFile))
                    {
                        File.Copy(file, saveFile);
                    }
                }
                return System.Threading.Tasks.Task.CompletedTask;
            })).ConfigureAwait(false);
        }

        /// <summary>
        /// Creates the run folder at once, but the copies happen only when the returned parallel
        /// query is enumerated. Duplicate paths are removed first, and after cancellation each
        /// entry becomes an empty string.
        /// </summary>
        private IEnumerable<string> CreateAttachments(string path, IEnumerable<string> attachments)
        {
            Directory.CreateDirectory(path);

            return attachments.Distinct().AsParallel().Select(x =>
            {
                if (_token != CancellationToken.None && _token.IsCancellationRequested)
                {
                    return string.Empty;
                }
                var save = Path.Combine(path, Path.GetFileName(x));
                // An existing file with that name is kept, and its path is returned instead of
                // copying over it.
                if (!File.Exists(save))
                {
                    File.Copy(x, save);
                }
                return save;
            });
        }

        /// <summary>
        /// Gera as circulares por Email.
        /// </summary>
        /// <param name="correspondencias">Colecção de relatórios</param>
        /// <param name="data">Data do relatório</param>
        /// <param name="subtipo">Subtipo do documento para arquivo na DB</param>
        /// <param name="registo">Registo associado</param>
        /// <param name="anexos">Anexos a adicionar ao email</param>
        /// <param name="path">Directório onde serão gravados os documento gerados</param>
        async private System.Threading.Tasks.Task<List<DocumentoKey>> GeraCircularEmailAsync(
            string path,
            IEnumerable<CorrespondenciaReport> correspondencias,
            DateTime data,
            string subtipo,
            string registo,
            IEnumerable<string> anexos,
            bool gravarFicheiro)
        {
            // Returns the keys of the stored documents. The list stays empty when gravarFicheiro
            // is false, because only that branch writes to the database.
            List<DocumentoKey> docs = new List<DocumentoKey>();
            if (!correspondencias?.Any() ?? false)
            {
                return docs;
            }

            try
            {
                List<ReportParameter> param = new List<ReportParameter>();

                CorrespondenciaReport correspondenciaRecord = correspondencias.First();
                foreach (var correspondencia in correspondencias)
                {
                    // Every row of the holder gets the same sent-to line. It is built from the
                    // first row's attorney addresses when that row has an attorney code, and from
                    // the holder's own addresses otherwise.
                    correspondencia.DescricaoTipoEnvio = "Enviado para " + string.Join(", ", correspondenciaRecord.CodProcurador > 0 ? correspondenciaRecord.EmailsProcurador : correspondenciaRecord.EmailsCondomino);
                }

                if (_token != CancellationToken.None && _token.IsCancellationRequested)
                {
                    return docs;
                }

                // One PDF holds all of this holder's rows, and it is written under the holder's
                // name in the run folder.
                var pdfGerado = GenerateCircularDocument(correspondencias, param);
                var savedFilePath = await SaveToDocumentRepositoryAsync(path, correspondenciaRecord.NomeCondomino, pdfGerado).ConfigureAwait(false);

                // Builds the archive sub-type: a subject of "Obras" becomes "Obras [Mail]" passed
                // through ToPathSafeString. Versions are counted per this sub-type.
                var pathSubTipo = $"{subtipo} [Mail]".ToPathSafeString();
                if (_token != CancellationToken.None && _token.IsCancellationRequested)
                {
                    return null;
                }

                // The mail is sent and the document recorded only when saving is requested.
                // Otherwise the PDF is only written to disk.
                if (gravarFicheiro)
                {
                    var emailAddresses = string.IsNullOrWhiteSpace(correspondenciaRecord.NomeProcurador) ? correspondenciaRecord.EmailsCondomino : correspondenciaRecord.EmailsProcurador;

                    var attachments = new Dictionary<string, byte[]>();
                    // Attachment names must be distinct. Dictionary.Add throws when an extra file
                    // shares a name with another one or with the circular's own file name.
                    attachments.Add($"{DocumentoKey.TipoDocumento.Circular}.pdf", File.ReadAllBytes(savedFilePath));
                    foreach (var file in anexos)
                    {
                        attachments.Add(Path.GetFileName(file), File.ReadAllBytes(file));
                    }

                    string subtipoToEmail = string.IsNullOrWhiteSpace(correspondenciaRecord.TextoNome) ? string.Empty : $": {correspondenciaRecord.TextoNome}";

                    PersistanceHandler.SendMail(DocumentoKey.TipoDocumento.Circular.ToString(),
                        $"#{pathSubTipo}#",
                        attachments,
                        correspondenciaRecord.NomeCondomino,
                        correspondenciaRecord.NomeCondominio,
                        DateTime.Now,
                        emailAddresses,
                        "Circular para " + correspondenciaRecord.NomeCondominio + subtipoToEmail,
                        "Exmo(a) Sr.(a) " + correspondenciaRecord.NomeCondomino + "," + Environment.NewLine + Environment.NewLine + "Junto enviamos a carta." + Environment.NewLine + Environment.NewLine + "Sollatia Lda"
                        );

                    // The version is the highest existing one for this condominium, holder,
                    // document type and sub-type plus one, so 2 becomes 3.
                    docs.Add(PersistanceHandler.SaveDB(new VELTADEX.DAL.Documento
                    {
                        CodCondominio = correspondenciaRecord.CodCondominio,
                        CodPagador = correspondenciaRecord.CodCondomino,
                        CodProcurador = correspondenciaRecord.CodProcurador,
                        DataEmissao = data,
                        Path = savedFilePath,
                        Versao = _documentoController.GetMaxVersaoDocumentoBySubTipoCorrespondencia(correspondenciaRecord.CodCondominio, correspondenciaRecord.CodCondomino, DocumentoKey.TipoDocumento.Circular, pathSubTipo) + 1,
                        Ata = null,
                        CodAssembleia = null,
                        Registo = registo,
                        Tipo = (int)DocumentoKey.TipoDocumento.Circular,
                        SubTipo = pathSubTipo
                    }));
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                // Cancels the shared source and rethrows. The lambda in HandleEmailsAsync then
                // reports the error, and the other holders stop at their checks.
                _cancellationTokenSource?.Cancel();
                throw;
            }

            return docs;
        }

        async private System.Threading.Tasks.Task<string> SaveToDocumentRepositoryAsync(string path, string stakeholderName, byte[] pdfGerado)
        {
            // The file name comes from the holder's name. File.Create overwrites an existing file,
            // so two holders with equal names end up at one path.
            string savedFilePath = Path.Combine(path, $"{stakeholderName.ToPathSafeString()}.pdf");
            using (FileStream fs = File.Create(savedFilePath))
            {
                await fs.WriteAsync(pdfGerado, 0, pdfGerado.Length).ConfigureAwait(false);
            }

            return savedFilePath;
        }

        /// <summary>
        /// Gera as circulares em papel.
        /// </summary>
        /// <param name="correspondencias">Colecção de relatórios</param>
        /// <param name="tipo">Tipo do envio</param>
        /// <param name="param">Lista de parâmetros para envio para o relatório</param>
        /// <param name="filename">Nome do ficheiro a ser criado</param>
        /// <param name="data">Data do relatório</param>
        /// <param name="path">Directório onde serão gravados os documento gerados</param>
        async private System.Threading.Tasks.Task GeraCircularCartaAsync(
            string path,
            IEnumerable<CorrespondenciaReport> correspondencias,
            FormaEnvio tipo,
            List<ReportParameter> param,
            string filename,
            DateTime data,
            bool gravarFicheiro)
        {

            // Checked before rendering, which is the costly step for a whole delivery group.
            if (_token != CancellationToken.None && _token.IsCancellationRequested)
            {
                return;
            }

            // One batch PDF for the whole delivery group, saved through the persistence handler
            // under the condominium's name.
            var pdfGerado = GenerateCircularDocument(correspondencias, param);
            if (_token != CancellationToken.None && _token.IsCancellationRequested)
            {
                return;
            }

            // The sub-type is the enum name in brackets, such as "[Registada]". Both versioning
            // and the archive record use it.
            var subtipo = $"[{Enum.GetName(typeof(FormaEnvio), tipo)}]";
            PersistanceHandler.SavePDF(DocumentoKey.TipoDocumento.Circular.ToString(), $"#{subtipo}#", pdfGerado, filename, true);

            // Then one PDF per holder name, built in parallel. Rows are grouped by NomeCondomino,
            // so holders sharing a name end up in one file and one record.
            await System.Threading.Tasks.Task.WhenAll(correspondencias.ToLookup(x=>x.NomeCondomino).Select(async records =>
            {
                var correspondencia = records.First();
                // The version is read before the file is written and is stored as that value plus
                // one.
                int lastVersion = _documentoController.GetMaxVersaoDocumentoBySubTipoCorrespondencia(correspondencia.CodCondominio, correspondencia.CodCondomino, DocumentoKey.TipoDocumento.Circular, subtipo);
                var pdfGeradoCondomino = this.GeneratePDF<CorrespondenciaReport, CorrespondenciaReport, CorrespondenciaReport>(DocumentoKey.TipoDocumento.Circular.ToString(), ReportFormat.A4, records, null, null, param);

                string filePath = Path.Combine(path, $"{correspondencia.NomeCondomino.ToPathSafeString()}.pdf");
                using (FileStream fs = File.Create(filePath))
                {
                    await fs.WriteAsync(pdfGeradoCondomino, 0, pdfGeradoCondomino.Length).ConfigureAwait(false);
                }

                // Debits are marked as communicated only for the two registered forms, and only
                // when at least one of the holder's rows has a positive value.
                if (gravarFicheiro)
                {
                    //Guarda informação no registo de circulares
                    PersistanceHandler.SaveDB(new VELTADEX.DAL.Documento
                    {
                        CodCondominio = correspondencia.CodCondominio,
                        CodPagador = correspondencia.CodCondomino,
                        CodProcurador = correspondencia.CodProcurador,
                        DataEmissao = data,
                        Path = filePath,
                        Versao = lastVersion + 1,
                        Ata = null,
                        CodAssembleia = null,
                        Registo = string.Join("; ", records.Select(x => x.Registo)),
                        Tipo = (int)DocumentoKey.TipoDocumento.Circular,
                        SubTipo = subtipo,
                        ComunicadosDebitos = records.Any(x => x.Valor > 0) && (tipo == FormaEnvio.Registada || tipo == FormaEnvio.ComAvisoRecepcao)
                    });
                }
            })).ConfigureAwait(false);
        }

        /// <summary>
        /// Renders all given rows into one A4 report of the circular type, with no extra datasets.
        /// </summary>
        internal byte[] GenerateCircularDocument(IEnumerable<CorrespondenciaReport> correspondencias, List<ReportParameter> param)
        {
            return this.GeneratePDF<CorrespondenciaReport, CorrespondenciaReport, CorrespondenciaReport>(DocumentoKey.TipoDocumento.Circular.ToString(), ReportFormat.A4, correspondencias.ToList(), null, null, param);
        }
    }
}
