/*
 * Abstracts where generated documents go: storing Documento records in the database, writing or
 * opening PDF files, and emailing byte-array attachments.
 */
using VELTADEX.DTO;
using System;
using System.Collections.Generic;

namespace VELTADEX.DAL
{
    public interface IPersistanceHandler
    {
        DocumentoKey SaveDB(Documento doc);
        void SaveDB(ICollection<Documento> docs);
        void SavePDF(string tipo, string subtipo, byte[] pdf, string filename, bool abrirFicheiro);
        void OpenPDF(string file);
        /// <summary>
        /// If scheduledDate and priority are omitted, they default to null and 50.
        /// </summary>
        void SendMail(string tipo, string subtipo, Dictionary<string, byte[]> anexos, string nomeCondomino,
            string nomeCondominio, DateTime dataInicioFiltro, IEnumerable<string> emails, string subject,
            string body, DateTime? scheduledDate = null, int priority = 50);
    }
}
