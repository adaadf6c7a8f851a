using System;
using System.Configuration;
using System.IO;
using System.Linq;

namespace VELTADEX.UTL
{
    /// <summary>
    /// Acesso às definições do programa: as do ficheiro de configuração (App.config) e as guardadas
    /// na tabela de definições da base de dados.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Onde GetAppSettingDB procura as definições.
        /// </summary>
        public enum Location
        {
            /// <summary>No ficheiro de configuração do programa.</summary>
            Local,
            /// <summary>Na tabela de definições da base de dados.</summary>
            Database
        }

        public static Location DataLocation { get; set; } = Location.Database;

        /// <summary>
        /// O servidor da base de dados ("localhost" quando é esta máquina).
        /// </summary>
        public static string Server => GetAppSetting("Server") ?? "localhost";

        /// <summary>
        /// A origem dos dados: o ficheiro da base de dados principal, relativo à pasta do programa.
        /// </summary>
        public static string DataSource =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GetAppSetting("DataSource") ?? "VELTADEX.db");

        public static string GetAppSetting(string key) => ConfigurationManager.AppSettings[key];

        public static string GetConnectionString(string name) => ConfigurationManager.ConnectionStrings[name]?.ConnectionString;

        /// <summary>
        /// O valor da definição, da base de dados ou do ficheiro de configuração conforme DataLocation;
        /// o valor por omissão do tipo quando não existe.
        /// </summary>
        public static T GetAppSettingDB<T>(string key)
        {
            string value;
            if (DataLocation == Location.Database)
                using (var db = new UTLDbContext())
                    value = db.AppSettings.Where(s => s.Key == key).Select(s => s.Value).FirstOrDefault();
            else
                value = GetAppSetting(key);

            if (value == null)
                return default(T);
            if (typeof(T) == typeof(bool) && (value == "1" || value == "0"))
                return (T)(object)(value == "1");
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
