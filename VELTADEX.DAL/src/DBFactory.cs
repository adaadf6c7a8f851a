using System.Data.SqlClient;
using System.Linq;
using VELTADEX.UTL;

namespace VELTADEX.DAL
{
    /// <summary>
    /// Factory para Entity Framework;
    /// </summary>
    public class DBFactory
    {
        /// <summary>
        /// instância corrente do Objeto DBFactory
        /// </summary>
        public static DBFactory Conn;
        /// <summary>
        /// Configura a conexão local ou remota com a base de dados
        /// </summary>
        /// <param name="isLocalConnection">True -> cString = Local, False -> cString = Remoto</param>
        /// <param name="message">Mensagem enviada, se correu bem ou houve algum erro</param>
        /// <returns></returns>
        public static bool initialize(bool isLocalConnection, out string message)
        {
            // The private constructor already assigns Conn, so this second assignment changes
            // nothing.
            Conn = new DBFactory(isLocalConnection);
            // Initialisation succeeds only if a real query against the database succeeds.
            return Conn.testConnection(false, out message);
        }
        private DBFactory(bool isLocalConnection)
        {
            Conn = this;
        }
        /// <summary>
        /// Verifica se a conexão à Base de Dados é válida
        /// </summary>
        /// <param name="isVerbose">Envia uma mensagem se a conexão falhar</param>
        /// <param name="message">Mensagem de conexão inválida</param>
        /// <returns></returns>
        public bool testConnection(bool isVerbose, out string message)
        {
            var successDBConnection = false;
            // Stays empty on success, so callers can display it regardless of the result.
            message = string.Empty;

            try
            {
                using (var context = new UTLDbContext())
                {
                    // A small query whose only purpose is to open the connection and confirm the
                    // model maps; the count itself is discarded.
                    var c = context.AppSettings.Count();
                    successDBConnection = true;
                }
            }
            catch (SqlException sqlE)
            {
                successDBConnection = false;
                message = sqlE.Message;
            }

            return successDBConnection;
        }
    }
}
