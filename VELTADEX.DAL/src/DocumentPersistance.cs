/*
 * Persists generated documents in three ways: it writes PDF bytes to a report folder on disk and
 * can open them with the desktop's file handler, it queues e-mails as JSON-serialized job rows in
 * the UTL database, and it inserts Documento entities through the entities context. Each database
 * call creates a context from an injected factory and disposes it in the same call, so no context
 * is shared between calls. One static lock serializes the save steps of SendMail and both SaveDB
 * overloads across every instance in the process. Failures in the mail and database paths are
 * logged and then rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.IO;
using System.Linq;

using Newtonsoft.Json;
using Serilog;

namespace VELTADEX.DAL
{
    using DTO;
    using Entities;
    using UTL;
    using UTL.Interfaces;

    using Contracts.Email;

    public partial class DocumentPersistance : IPersistanceHandler
    {
        /// <summary>
        /// Static, so it is one lock for all instances; it covers only the add-and-save steps, not
        /// context creation or serialization.
        /// </summary>
        private static readonly object _syncObj = new object();
        
        private readonly ILogger _logger;
        /// <summary>
        /// Each factory is invoked once per call, and the context it returns is disposed when that
        /// call ends.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _entitiesDbContextFactory;
        private readonly Func<IUTLDbContext> _utlDbContextFactory;

        public DocumentPersistance(ILogger logger, Func<IGCIEntitiesContext> entitiesDbContextFactory, Func<IUTLDbContext> utlDbContextFactory)
        {
            _logger = logger;
            _entitiesDbContextFactory = entitiesDbContextFactory;
            _utlDbContextFactory = utlDbContextFactory;
        }

        
        /// <summary>
        /// Throws InvalidOperationException before touching the disk when the bytes are null or
        /// empty or the name is empty. Empty tipo or subtipo values are allowed and leave extra
        /// spaces in the file name.
        /// </summary>
        public void SavePDF(string tipo, string subtipo, byte[] pdf, string filename, bool abrirFicheiro)
        {
            if (pdf == null || pdf.Length == 0 || string.IsNullOrEmpty(filename))
            {
                _logger.Warning($"Sem dados necessários para gravar PDF {filename}!");
                throw new InvalidOperationException("Sem dados necessários para gravar PDF!");
            }

            string path;
            try
            {
                // Any failure here, whether reading the setting or creating the folder, drops into
                // the catch below and switches to a PDFOutput folder beside the application.
                path = Settings.GetAppSettingDB<string>("ReportOutputPath");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

            }
            catch
            {
                // The method logs and rethrows only if the fallback folder also cannot be created,
                // so the caller sees that second error, not the first.
                try
                {
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDFOutput");
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    throw;
                }
            }

            // The name is '{tipo} {subtipo} - {filename}' plus ' - ' and the current time as
            // yyyyMMdd_HH.mm.ss, then .pdf. For example, tipo Aviso, subtipo Divida and filename
            // Fr1 give 'Aviso Divida - Fr1 - <stamp>.pdf'. The stamp has one-second resolution and
            // FileMode.Create overwrites, so two saves with the same parts in the same second
            // leave one file.
            var fullFilename = Path.Combine(path, $@"{tipo} {subtipo} - {filename}{DateTime.Now.ToString(" - yyyyMMdd_HH.mm.ss")}.pdf");
            using (FileStream stream = new FileStream(fullFilename, FileMode.Create, FileAccess.Write))
            {
                stream.Write(pdf, 0, pdf.Length);
                stream.Close();
                _logger.Debug("Gerado documento {document}", fullFilename);
            }

            // fullFilename is never empty at this point, so abrirFicheiro alone decides whether
            // the file is opened.
            if (!string.IsNullOrEmpty(fullFilename) & abrirFicheiro)
                OpenPDF(fullFilename);
        }

        public void OpenPDF(string file)
        {
            _logger.Debug("A abrir documento {document}", file);
            Open(file);
        }

        /// <summary>
        /// Opens any file with the shell's handler for its extension, without waiting for it.
        /// </summary>
        public static void Open(string file)
        {
            // UseShellExecute lets the operating system pick the program from the file's
            // association; the maximized style is only passed to that program as a request.
            ProcessStartInfo info = new ProcessStartInfo
            {
                CreateNoWindow = false,
                UseShellExecute = true,
                WindowStyle = ProcessWindowStyle.Maximized,
                FileName = file
            };
            // Mono, which runs the desktop off Windows, does not reach its xdg-open fallback for a
            // file that is not executable, so the file is handed to xdg-open itself.
            if (Type.GetType("Mono.Runtime") != null)
                info = new ProcessStartInfo("xdg-open", "\"" + file + "\"") { UseShellExecute = false };
            // The returned Process is not kept, so the caller never waits for or tracks the
            // viewer.
            Process.Start(info);
        }
        
        
        /// <summary>
        /// Queues the message rather than sending it: the call ends once the JobSchedule row is
        /// saved. dataInicioFiltro and nomeCondomino only feed the row's description.
        /// </summary>
        public void SendMail(string tipo, string subtipo, Dictionary<string, byte[]> anexos, string nomeCondomino, string nomeCondominio, DateTime dataInicioFiltro, IEnumerable<string> emails, string subject, string body, DateTime? scheduledDate = null, int priority = 50)
        {
            try
            {
                // With no recipients, nothing is queued and nothing is logged. A null emails
                // sequence throws inside the try, so it is logged and rethrown.
                if (!emails.Any()) return;

                var scheduledMessage = new ScheduledMessage
                {
                    From = MailSenders.VELTADEX,
                    To = string.Join(",", emails)
                };

                if (!string.IsNullOrEmpty(subject))
                {
                    scheduledMessage.Subject = subject;

                    // Attachments are kept only when there is a subject, and entries with null or
                    // empty data are dropped. The Select is lazy and is evaluated when the message
                    // is serialized below.
                    if (anexos != null && anexos.Any())
                        scheduledMessage.Attachments = anexos
                                                        .Where(x => x.Value != null && x.Value.Length > 0)
                                                        .Select(x => new ScheduledMessageAttachment
                                                        {
                                                            Name = x.Key,
                                                            Data = x.Value
                                                        });
                }

                if (!string.IsNullOrEmpty(body))
                    scheduledMessage.Body = body;
                                                
                // Serialized once, outside the lock, so the lock covers only the insert.
                var serializedObj = JsonConvert.SerializeObject(scheduledMessage);

                lock (_syncObj)
                {
                    using (var utlContext = _utlDbContextFactory.Invoke())
                    {
                        // With an empty subject the description begins with two quotes and nothing
                        // between them, because concatenating a null string adds nothing.
                        utlContext.JobSchedules.Add(new UTL.Models.JobSchedule()
                        {
                            Type = ScheduledMessage.Types.Email.ToString(),
                            Description = "'" + scheduledMessage.Subject + "' de " + nomeCondomino + " com efeito a partir de " + dataInicioFiltro.ToShortDateString(),
                            MaxRetries = 5,
                            Retries = 0,
                            SerializedObject = serializedObj,
                            CreatedOn = DateTime.Now,
                            ScheduledTo = scheduledDate,
                            CreatedBy = "admin",
                            Priority = priority
                        });
                        utlContext.SaveChanges();
                    }
                }

                _logger.Debug("Enviado documento de " + tipo + " para " + nomeCondomino + " do condominio " + nomeCondominio);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }
        
        /// <summary>
        /// Adds the entity and saves it under the static lock. DocumentoID is read after
        /// SaveChanges, which is when a store-generated key is written back to the entity.
        /// </summary>
        public DocumentoKey SaveDB(Documento doc)
        {
            // Only a successful save reaches the return, so -1 is never returned; any failure is
            // logged and rethrown.
            var id = -1;
            try
            {
                using (var entitiesContext = _entitiesDbContextFactory.Invoke())
                {
                    lock (_syncObj)
                    {
                        entitiesContext.Documentos.Add(doc);
                        entitiesContext.SaveChanges();
                    }

                    id = doc.DocumentoID;

                    _logger.Debug("Arquivado documento " + doc.DocumentoID);
                }

                return new DocumentoKey { ID = id };
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// All documents go in through one AddRange and one SaveChanges, so they are written in a
        /// single save call.
        /// </summary>
        public void SaveDB(ICollection<Documento> docs)
        {
            try
            {
                using (var ctx = _entitiesDbContextFactory.Invoke())
                {
                    lock (_syncObj)
                    {
                        ctx.Documentos.AddRange(docs);
                        ctx.SaveChanges();
                    }

                    // Evaluated after the save, so the logged ids are the keys written back by
                    // SaveChanges.
                    var ids = docs.Select(x => x.DocumentoID);

                    _logger.Debug("Arquivado documentos " + string.Join(", ", ids.ToArray()));
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }
    }
}
