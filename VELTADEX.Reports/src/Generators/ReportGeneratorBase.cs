/*
 * Shared base for report generators: it keeps the persistence handler, a database context factory,
 * the condominium service and an optional cancellation token. It exposes lifecycle events that
 * derived generators raise through the On* methods, each of which also logs. Its core is
 * GeneratePDF, which finds an .rdlc template by type name, binds up to three data sources, adds
 * company address and contact parameters from the licence record for most types, and renders PDF
 * bytes for one of four page formats. DocumentsRepository resolves the external documents root and
 * turns it into a network path when the database server is another machine.
 */
using System;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Collections.Generic;
using Serilog;
using VELTADEX.UTL;
using VELTADEX.DAL;
using System.Linq;
using VELTADEX.DTO;
using System.Collections;
using System.Threading;
using VELTADEX.Interfaces;

namespace VELTADEX.Reports.Generators
{
    public abstract class ReportGeneratorBase
    {
        /// <summary>
        /// Base event data naming the document being generated; the percent and message variants
        /// extend it.
        /// </summary>
        public class GeraReportEventArgs : EventArgs
        {
            public GeraReportEventArgs(string doc)
            {
                Documento = doc;
            }

            public string Documento { get; set; }
        }

        public class GeraReportPercentEventArgs : GeraReportEventArgs
        {
            public GeraReportPercentEventArgs(int percent, string doc) : base(doc)
            {
                Percentagem = percent;
            }

            public int Percentagem { get; set; }
        }

        public class GeraReportMessageEventArgs : GeraReportEventArgs
        {
            public GeraReportMessageEventArgs(string message, string doc) : base(doc)
            {
                Mensagem = message;
            }

            public string Mensagem { get; set; }

            /// <summary>
            /// Handlers set this to answer a message; OnReportMessage returns it after all handlers
            /// have run.
            /// </summary>
            public bool Feedback { get; set; }
        }

        private static string _documentsRepository;

        protected static readonly ILogger log = Log.ForContext(typeof(ReportGenerator));

        protected readonly Func<IGCIEntitiesContext> dbContextFactory;
        /// <summary>
        /// Stays CancellationToken.None unless a token is passed, which derived classes test for
        /// before reading IsCancellationRequested.
        /// </summary>
        protected CancellationToken _token = CancellationToken.None;

        protected ReportGeneratorBase(IPersistanceHandler persistanceHandler, Func<IGCIEntitiesContext> dbContextFactory, ICondominioService condominio, CancellationToken? token = null)
        {
            PersistanceHandler = persistanceHandler;
            this.dbContextFactory = dbContextFactory;
            CondominioService = condominio;

            if (token != null)
            {
                _token = token.Value;
            }
        }

        protected IPersistanceHandler PersistanceHandler { get; }
        protected ICondominioService CondominioService { get; set; }

        public event EventHandler<GeraReportEventArgs> GeraReportStarted;
        public event EventHandler<GeraReportEventArgs> GeraReportEnded;
        public event EventHandler<GeraReportMessageEventArgs> GeraReportMessage;
        public event EventHandler<GeraReportMessageEventArgs> GeraReportError;
        public event EventHandler<GeraReportMessageEventArgs> GeraReportCancelled;
        public event EventHandler<GeraReportPercentEventArgs> GeraReportPercent;

        /// <summary>
        /// Returns the cached value when set; otherwise it reads DocumentosExternosRootPath. On the
        /// server itself (localhost or this machine's name, case-insensitive) the path is used as
        /// is. Elsewhere it becomes a UNC path with colons dropped; e.g. server SRV and root
        /// D:\Docs give \\SRV\D\Docs.
        /// </summary>
        protected string DocumentsRepository
        {
            get
            {
                if (!string.IsNullOrEmpty(_documentsRepository))
                {
                    return _documentsRepository;
                }

                var rootPath = Settings.GetAppSettingDB<string>("DocumentosExternosRootPath");

                if (string.Compare(Settings.Server, "localhost", true) == 0 || string.Compare(Settings.Server, Environment.MachineName, true) == 0)
                {
                    return rootPath;
                }
                else
                {
                    return @"\\" + Settings.Server + @"\" + rootPath.Replace(":", "");
                }
            }
        }

        protected virtual void OnReportStarted(GeraReportEventArgs e)
        {
            // The event fires before the log line, so a handler exception skips the log and
            // propagates to the caller.
            GeraReportStarted?.Invoke(this, e);

            log.Debug("Inicio de geração de relatório " + e.Documento);
        }

        protected virtual void OnReportEnded(GeraReportEventArgs e)
        {
            GeraReportEnded?.Invoke(this, e);

            log.Debug("Fim de geração de relatório " + e.Documento);
        }

        /// <summary>
        /// Unlike the other On* methods this returns a value: the Feedback that handlers set on e,
        /// or false if there are none.
        /// </summary>
        protected virtual bool OnReportMessage(GeraReportMessageEventArgs e)
        {
            GeraReportMessage?.Invoke(this, e);

            log.Debug("Enviada mensagem do relatório");
            
            return e.Feedback;
        }

        protected virtual void OnReportError(GeraReportMessageEventArgs e)
        {
            GeraReportError?.Invoke(this, e);

            log.Debug("Enviada mensagem de erro do relatório");
        }

        protected virtual void OnReportCancelled(GeraReportMessageEventArgs e)
        {
            GeraReportCancelled?.Invoke(this, e);

            log.Debug("Cancelada geração de relatório com mensagem: " + e.Mensagem);
        }

        protected virtual void OnReportPercent(GeraReportPercentEventArgs e)
        {
            GeraReportPercent?.Invoke(this, e);
        }

        public bool EstadoGeraReports { get; set; }

        /// <summary>
        /// Opens a context from the factory, takes the first licence row or null, and disposes the
        /// context.
        /// </summary>
        protected virtual TLicenca GetLicenca()
        {
            using (var dbContext = dbContextFactory())
                return dbContext.TLicenca.FirstOrDefault();
        }

        /// <summary>
        /// Selects the page size and orientation written into GeneratePDF's device info.
        /// </summary>
        public enum ReportFormat
        {
            A4_Landscape = 0,
            A4 = 1,
            A5_Landscape = 2,
            A5 = 3
        }

        /// <summary>
        /// Returns null without rendering when the template is missing or, for types needing
        /// licence data, the licence address has fewer than three lines. Rendering errors are
        /// logged and rethrown. The T2 and T3 sources are optional and are bound only when not
        /// null.
        /// </summary>
        protected byte[] GeneratePDF<T1, T2, T3>(string tipo, ReportFormat formato, IEnumerable<T1> datasource1, IEnumerable<T2> datasource2, IEnumerable<T3> datasource3, IEnumerable<ReportParameter> param)
        {
            byte[] res = null;

            // Copied so the added company and date parameters do not change the caller's
            // collection.
            var parametros = new List<ReportParameter>(param);

            try
            {
                log.Debug("Vai ser gerado um relatório de " + tipo);

                var reportsModelFolder = Settings.GetAppSettingDB<string>("ReportModelPath");

                // A blank setting or the word APP (any case) means a Reports folder beside the
                // executing assembly; the fixed path is a fallback only if the directory name
                // comes back null.
                if (string.IsNullOrWhiteSpace(reportsModelFolder) || String.Equals(reportsModelFolder, "APP", StringComparison.InvariantCultureIgnoreCase))
                {
                    Uri uriPath = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                    reportsModelFolder = Path.Combine(Path.GetDirectoryName(Uri.UnescapeDataString(uriPath.AbsolutePath)) ?? @"C:\TempSollatia", "Reports");
                }

                var reportPath = Path.Combine(reportsModelFolder, $"{tipo}.rdlc");

                if (!System.IO.File.Exists(reportPath))
                {
                    return res;
                }

                // The LocalReport is disposed at the end of the using block, once the bytes are
                // rendered.
                using (LocalReport lr = new LocalReport())
                {
                    lr.ReportPath = reportPath;
                    lr.EnableExternalImages = true;

                    // Source names are the type plus Report, ReportSum or Report2, and must match
                    // the dataset names inside the template; e.g. RegistoColetivo binds
                    // RegistoColetivoReport.
                    lr.DataSources.Add(new ReportDataSource($"{tipo}Report", datasource1));
                    if (datasource2 != null)
                        lr.DataSources.Add(new ReportDataSource($"{tipo}ReportSum", datasource2));
                    if (datasource3 != null)
                        lr.DataSources.Add(new ReportDataSource($"{tipo}Report2", datasource3));

                    // Procuracao, RegistoColetivo and NaoEspecificado skip this block; every other
                    // type needs the licence record's address.
                    if (tipo != DocumentoKey.TipoDocumento.Procuracao.ToString() && tipo != DocumentoKey.TipoDocumento.RegistoColetivo.ToString() && tipo != DocumentoKey.TipoDocumento.NaoEspecificado.ToString())
                    {
                        var licenca = GetLicenca();

                        // The address is split on Environment.NewLine and its first three lines
                        // fill the three address parameters; any further lines are ignored.
                        var morada = licenca?.Morada.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                        if (morada != null && morada.Length >= 3)
                        {
                            parametros.Add(new ReportParameter("MoradaEmpresa", morada[0]));
                            parametros.Add(new ReportParameter("MoradaEmpresaSegundaLinha", morada[1]));
                            parametros.Add(new ReportParameter("MoradaEmpresaTerceiraLinha", morada[2]));
                        }
                        else
                        {
                            return res;
                        }

                        // A null licence leaves morada null and returns above, so these always
                        // carry the Tel: and email: prefixes with the stored values.
                        parametros.Add(new ReportParameter("ContactoEmpresa", "Tel: " + licenca?.Telefone));
                        parametros.Add(new ReportParameter("ContactoEmpresaSegundaLinha", "email: " + licenca?.Email));
                        parametros.Add(new ReportParameter("ContactoEmpresaTerceiraLinha", string.Empty));
                    }
                    // Added for every type and set to today's date, independent of any date the
                    // caller passes as a parameter.
                    parametros.Add(new ReportParameter("DataEmissao", DateTime.Now.ToShortDateString()));

                    lr.SetParameters(parametros);

                    string encoding, mimeType;
                    Warning[] warnings;
                    string[] streams;

                    string deviceInfo =
                                        "<DeviceInfo>" +
                                            "<OutputFormat>PDF</OutputFormat>" +
                                            "<HumanReadablePDF>False</HumanReadablePDF>";
                    // Sizes are in inches with 0.15in margins: A4 is 8.3 by 11.7, A5 is 5.8 by
                    // 8.3, and the landscape formats swap width and height.
                    switch (formato)
                    {
                        case ReportFormat.A5:
                            deviceInfo +=
                                            "<PageWidth>5.8in</PageWidth>" +
                                            "<PageHeight>8.3in</PageHeight>" +
                                            "<MarginTop>0.15in</MarginTop>" +
                                            "<MarginLeft>0.15in</MarginLeft>" +
                                            "<MarginRight>0.15in</MarginRight>" +
                                            "<MarginBottom>0.15in</MarginBottom>";
                            break;
                        case ReportFormat.A4:
                            deviceInfo +=
                                            "<PageWidth>8.3in</PageWidth>" +
                                            "<PageHeight>11.7in</PageHeight>" +
                                            "<MarginTop>0.15in</MarginTop>" +
                                            "<MarginLeft>0.15in</MarginLeft>" +
                                            "<MarginRight>0.15in</MarginRight>" +
                                            "<MarginBottom>0.15in</MarginBottom>";
                            break;
                        case ReportFormat.A4_Landscape:
                            deviceInfo +=
                                            "<PageHeight>8.3in</PageHeight>" +
                                            "<PageWidth>11.7in</PageWidth>" +
                                            "<MarginTop>0.15in</MarginTop>" +
                                            "<MarginLeft>0.15in</MarginLeft>" +
                                            "<MarginRight>0.15in</MarginRight>" +
                                            "<MarginBottom>0.15in</MarginBottom>";
                            break;
                        case ReportFormat.A5_Landscape:
                            deviceInfo +=
                                            "<PageWidth>8.3in</PageWidth>" +
                                            "<PageHeight>5.8in</PageHeight>" +
                                            "<MarginTop>0.15in</MarginTop>" +
                                            "<MarginLeft>0.15in</MarginLeft>" +
                                            "<MarginRight>0.15in</MarginRight>" +
                                            "<MarginBottom>0.15in</MarginBottom>";
                            break;
                    }
                    deviceInfo +=
                                         "</DeviceInfo>";

                    // The PDF bytes are the result; the MIME type, encoding, streams and warnings
                    // are received but not used.
                    res = lr.Render("PDF", deviceInfo,
                       out mimeType,
                       out encoding,
                       out _,
                       out streams,
                       out warnings);
                }
                log.Debug("Relatório gerado com sucesso!");

            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Rethrown after logging, so callers must handle rendering failures themselves.
                throw;
            }

            return res;
        }
    }
}
