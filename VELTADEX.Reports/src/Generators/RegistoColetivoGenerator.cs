/*
 * Builds the collective register report for a condominium, renders it to PDF and stores it. Both
 * public entry points load the holders (owners only for an assembly; owners plus tenants for a
 * circular), raise the started event and pass to a private worker. The worker joins holders with
 * the supplied register rows, renders the RegistoColetivo template through the base GeneratePDF
 * and persists the result. The assembly path saves the bytes to the PDF store and the database;
 * the circular path writes a file under a given folder, opens it and records its path. The shared
 * cancellation token is checked before the worker starts, after the data is built and after
 * rendering, so a cancelled run writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.UTL;
using Serilog;
using Microsoft.Reporting.WinForms;
using VELTADEX.Reports.DTO;
using VELTADEX.Controllers;
using VELTADEX.Controllers.Documentos;
using System.IO;

namespace VELTADEX.Reports.Generators
{
    public class RegistoColetivoGenerator : ReportGeneratorBase
    {
        /// <summary>
        /// Used only to read the highest stored version number, so each saved document gets the
        /// next one.
        /// </summary>
        private readonly DocumentoController _documentoController;

        /// <summary>
        /// The token source is optional; the base keeps only its token, and without a source the
        /// cancellation checks never stop a run.
        /// </summary>
        public RegistoColetivoGenerator(IPersistanceHandler persistanceHandler, Func<IGCIEntitiesContext> dbContextFactory,  VELTADEX.Interfaces.ICondominioService condominio, DocumentoController documentoController, CancellationTokenSource tokenSource = null) 
            : base(persistanceHandler, dbContextFactory, condominio, tokenSource?.Token)
        {
            _documentoController = documentoController;
        }

        /// <summary>
        /// Inner-joins holders to register rows on CodCondomino = ID, so a holder with no register
        /// row is dropped and one with several rows appears once per row. Condominium fields come
        /// from one service lookup by ID; a null condominium returns an empty list without that
        /// lookup.
        /// </summary>
        public async Task<List<RegistoColetivoReport>> GenerateRegistoColetivoDataAsync(CondominioKey condominio, AssembleiaKey assembleia, List<Condomino> condominos, List<PagadorView> registos)
        {
            if (condominio == null) return new List<RegistoColetivoReport>();

            var cond = await CondominioService.GetCondominioAsync(condominio.ID);

            // The address prefers the trimmed billing address and falls back to the trimmed main
            // address or empty; e.g. a billing address of "  " uses Morada. A null assembleia (the
            // circular path) leaves DataAssembleia null, and Registo takes the register row's Tag.
            return condominos.Join(registos, c => c.CodCondomino, r => r.ID, (c, r) => new RegistoColetivoReport
            {
                CodCondominio = cond.Key.ID,
                MoradaCondominio = cond.Morada,
                NIFCondominio = cond.NIF,
                NomeCondominio = cond.Key.Nome,
                CodCondomino = c.CodCondomino,
                MoradaCondomino = (c.MoradaFacturacao == null || c.MoradaFacturacao.Trim() == "") ? (c.Morada?.Trim() ?? "") : c.MoradaFacturacao.Trim(),
                NomeCondomino = c.Nome,
                NomeConjuge = c.NomeConjuge,
                NomeProcurador = c.Procurador == null ? "" : c.Procurador.Nome,
                MoradaProcurador = c.Procurador == null ? "" : c.Procurador.Morada,
                DataAssembleia = assembleia?.Data.ToShortDateString(),
                Registo = r.Tag
            })
            .ToList();
        }

        /// <summary>
        /// Assembly entry point: loads only the owners and stops with a cancelled event if there
        /// are none; otherwise it resolves the condominium and assembly keys and hands off to the
        /// private overload. Any exception is logged, reported as cancelled and returns false.
        /// </summary>
        public async Task<bool> GeraRegistoColetivoAssembleiaAsync(string condominio, int assembleia, List<PagadorView> registos, short ata, DateTime data, string contexto, DocumentoKey parent)
        {
            AssembleiaController assembController = new AssembleiaController();

            var doc = DocumentoKey.TipoDocumento.RegistoColetivo;
            bool result = false;
            try
            {
                OnReportStarted(new ReportGeneratorBase.GeraReportEventArgs(doc.Description));

                List<Condomino> condominos = PagadorController.GetProprietariosByCondominio(condominio);

                if (condominos.Count == 0)
                {
                    OnReportCancelled(new ReportGeneratorBase.GeraReportMessageEventArgs("Sem Registos Coletivos a processar!", doc.Description));

                    return false;
                }

                // When the token is already cancelled the worker is skipped and result stays
                // false, yet the ended event is still raised.
                if (_token == CancellationToken.None || !_token.IsCancellationRequested)
                {
                    var cond = await CondominioService.GetCondominioKey(condominio);

                    result = await GeraRegistoColetivoAssembleiaAsync(cond, assembController.GetAssembleiaKey(assembleia), condominos, registos, ata, data, contexto, parent);
                }
                OnReportEnded(new ReportGeneratorBase.GeraReportEventArgs(doc.Description));
            }
            catch (Exception ex)
            {
                // The private overload catches its own errors, so this handler sees failures
                // raised outside it, such as loading holders or resolving keys.
                log.Error(ex);
                OnReportCancelled(new ReportGeneratorBase.GeraReportMessageEventArgs(ex.Message, doc.Description));
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Circular entry point: unlike the assembly one, it takes tenants as well as owners, has
        /// no assembly, and writes the PDF under path instead of the document store.
        /// </summary>
        public async Task<bool> GeraRegistoColetivoCircularAsync(string condominio, List<PagadorView> registos, DateTime data, string contexto, DocumentoKey parent, string path)
        {
            var doc = DocumentoKey.TipoDocumento.RegistoColetivo;
            bool result = false;
            try
            {
                OnReportStarted(new ReportGeneratorBase.GeraReportEventArgs(doc.Description));

                // Concat keeps duplicates, so a person listed as both owner and tenant yields two
                // rows if a register row matches.
                List<Condomino> condominos = PagadorController.GetProprietariosByCondominio(condominio).Concat(PagadorController.GetInquilinosByCondominio(condominio)).ToList();

                if (condominos.Count == 0)
                {
                    OnReportCancelled(new ReportGeneratorBase.GeraReportMessageEventArgs("Sem Registos Coletivos a processar!", doc.Description));

                    return false;
                }

                if (_token == CancellationToken.None || !_token.IsCancellationRequested)
                {
                    var cond = await CondominioService.GetCondominioKey(condominio).ConfigureAwait(false);

                    result = await GeraRegistoColetivoPathAsync(cond, condominos, registos, data, contexto, parent, path).ConfigureAwait(false);
                }
                OnReportEnded(new ReportGeneratorBase.GeraReportEventArgs(doc.Description));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                OnReportCancelled(new ReportGeneratorBase.GeraReportMessageEventArgs(ex.Message, doc.Description));
                result = false;
            }

            return result;
        }
        
        /// <summary>
        /// Worker for the assembly path: the report parameters carry the minute number, the date
        /// and the context string as text.
        /// </summary>
        private async Task<bool> GeraRegistoColetivoAssembleiaAsync(CondominioKey condominio, AssembleiaKey assembleia, List<Condomino> condominos, List<PagadorView> registos, short ata, DateTime data, string contexto, DocumentoKey parent)
        {
            try
            {
                List<ReportParameter> param = new List<ReportParameter>
                {
                    new ReportParameter("Ata", ata.ToString()),
                    new ReportParameter("Data", data.ToShortDateString()),
                    new ReportParameter("Contexto", contexto)
                };

                List<RegistoColetivoReport> reportData = await GenerateRegistoColetivoDataAsync(condominio, assembleia, condominos, registos);

                log.Debug($"Geração de relatório: obtidos dados para {condominio.ID}");

                // Checked after the data is built and again after rendering, so a cancellation
                // before the save step leaves nothing stored.
                if (_token != CancellationToken.None && _token.IsCancellationRequested)
                {
                    return false;
                }

                // Only the first data source is used. RegistoColetivo is exempt from licence data
                // in GeneratePDF, so no company address is needed for it to render.
                byte[] reportPDF = GeneratePDF<RegistoColetivoReport, RegistoColetivoReport, RegistoColetivoReport>(DocumentoKey.TipoDocumento.RegistoColetivo.ToString(), ReportFormat.A4, reportData, null, null, param);

                // The condominium name, made path-safe, becomes the folder for the saved PDF.
                string folder = condominio.Nome.ToPathSafeString();

                if (_token != CancellationToken.None && _token.IsCancellationRequested)
                {
                    return false;
                }

                PersistanceHandler.SavePDF(DocumentoKey.TipoDocumento.RegistoColetivo.ToString(), null, reportPDF, folder, true);

                // The version is one above the highest stored for this condominium, assembly, type
                // and context; e.g. a maximum of 2 gives 3. The row keeps the PDF bytes, the
                // minute number and the assembly ID.
                PersistanceHandler.SaveDB(new VELTADEX.DAL.Documento
                {
                    CodCondominio = condominio.ID,
                    CodPagador = null,
                    CodProcurador = null,
                    DataEmissao = data,
                    PDF = reportPDF,
                    Versao = _documentoController.GetMaxVersaoDocumentoByAssembleia(condominio.ID, assembleia.ID, DocumentoKey.TipoDocumento.RegistoColetivo, contexto) + 1,
                    Ata = ata,
                    CodAssembleia = assembleia.ID,
                    Registo = null,
                    Tipo = (int)DocumentoKey.TipoDocumento.RegistoColetivo,
                    SubTipo = null,
                    ParentID = parent.ID
                });
            }
            catch (Exception ex)
            {
                log.Error(ex);

                OnReportCancelled(new ReportGeneratorBase.GeraReportMessageEventArgs(ex.Message, DocumentoKey.TipoDocumento.RegistoColetivo.Description));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Shared worker with a persistence callback: the parameters are sent empty because there
        /// is no assembly, minute or context to show, and the callback receives the bytes and a
        /// file name.
        /// </summary>
        private async Task<bool> GeraRegistoColetivoAsync(CondominioKey condominio, List<Condomino> condominos, List<PagadorView> registos, DateTime data, string contexto, DocumentoKey parent, Action<byte[], string> persist)
        {
            try
            {
                List<ReportParameter> param = new List<ReportParameter>
                {
                    new ReportParameter("Ata", String.Empty),
                    new ReportParameter("Data", String.Empty),
                    new ReportParameter("Contexto", String.Empty)
                };

                List<RegistoColetivoReport> reportData = await GenerateRegistoColetivoDataAsync(condominio, null, condominos, registos).ConfigureAwait(false);

                log.Debug("Geração de relatório: obtidos dados para {CondominioId}", condominio.ID);

                if (_token != CancellationToken.None && _token.IsCancellationRequested)
                {
                    return false;
                }

                byte[] reportPDF = GeneratePDF<RegistoColetivoReport, RegistoColetivoReport, RegistoColetivoReport>(DocumentoKey.TipoDocumento.RegistoColetivo.ToString(), ReportFormat.A4, reportData, null, null, param);

                // The file name is the document type's Description in square brackets, so each run
                // into the same folder reuses the same name.
                string filename = $"[{DocumentoKey.TipoDocumento.RegistoColetivo.Description}].pdf";

                if (_token != CancellationToken.None && _token.IsCancellationRequested)
                {
                    return false;
                }

                // Anything the callback throws is caught below and reported as a cancelled run.
                persist(reportPDF, filename);
            }
            catch (Exception ex)
            {
                log.Error(ex);

                OnReportCancelled(new ReportGeneratorBase.GeraReportMessageEventArgs(ex.Message, DocumentoKey.TipoDocumento.RegistoColetivo.Description));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Binds the worker to a file on disk under path.
        /// </summary>
        private async Task<bool> GeraRegistoColetivoPathAsync(CondominioKey condominio, List<Condomino> condominos, List<PagadorView> registos, DateTime data, string contexto, DocumentoKey parent, string path)
        {
            return await GeraRegistoColetivoAsync(condominio, condominos, registos, data, contexto, parent, 
                (pdfGerado, filename) =>
                {
                    // File.Create truncates any existing file. OpenPDF then opens it with the
                    // shell's default PDF handler before the database row is written.
                    var filePath = System.IO.Path.Combine(path, filename);

                    using (FileStream fs = System.IO.File.Create(filePath))
                    {
                        fs.Write(pdfGerado, 0, pdfGerado.Length);
                    }

                    PersistanceHandler.OpenPDF(filePath);

                    // This row stores the file path instead of the bytes, with assembly 0. The
                    // version lookup uses assembly 0 too, so circular versions are counted apart
                    // from assembly ones. A null parent gives a null ParentID.
                    PersistanceHandler.SaveDB(new VELTADEX.DAL.Documento
                    {
                        CodCondominio = condominio.ID,
                        CodPagador = null,
                        CodProcurador = null,
                        DataEmissao = data,
                        Path = filePath,
                        Versao = _documentoController.GetMaxVersaoDocumentoByAssembleia(condominio.ID, 0, DocumentoKey.TipoDocumento.RegistoColetivo, contexto) + 1,
                        CodAssembleia = 0,
                        Registo = null,
                        Tipo = (int)DocumentoKey.TipoDocumento.RegistoColetivo,
                        SubTipo = null,
                        ParentID = parent?.ID
                    });
                }).ConfigureAwait(false);
        }
    }
}
