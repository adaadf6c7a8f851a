/*
 * Deletes the documents GetDocuments returns for the key's Condominio in the Processo context,
 * filtered by the key's ID, and reports whether every deletion succeeded.
 */
using System.Collections.Generic;
using VELTADEX.DTO;

namespace VELTADEX.Documents
{
    public class DocumentManagerProcesso : DocumentManager
    {
        public bool DeleteProcesso(ContenciosoProcessoKey processo)
        {
            bool toReturn = true;

            foreach (var item in GetDocuments(processo.Condominio, ContextoPropriedade.Processo, null, new List<string>() { processo.ID.ToString() }))
            {
                // A failure doesn't stop the loop; later documents are still deleted. An empty
                // result leaves true.
                if (!DeleteDocument(item.ID, true))
                {
                    toReturn = false;
                }
            }
            return toReturn;
        }
    }
}
