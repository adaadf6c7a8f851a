using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Condomínio com os documentos e as datas guardados nos seus metadados (JSON).
    /// </summary>
    public class Condominio
    {
        public Condominio()
        {
            Documents = new Dictionary<string, int>();
            Dates = new Dictionary<string, DateTime>();
        }

        /// <summary>
        /// Lê os objetos "Documents" e "Dates" dos metadados; metadados vazios dão dicionários vazios.
        /// </summary>
        public Condominio(string metadata) : this()
        {
            if (string.IsNullOrWhiteSpace(metadata))
                return;
            var o = JObject.Parse(metadata);
            Documents = o["Documents"]?.ToObject<Dictionary<string, int>>() ?? Documents;
            Dates = o["Dates"]?.ToObject<Dictionary<string, DateTime>>() ?? Dates;
        }

        public CondominioKey Key { get; set; }

        public string Morada { get; set; }

        public string NIF { get; set; }

        public Dictionary<string, int> Documents { get; set; }

        public Dictionary<string, DateTime> Dates { get; set; }
    }
}
