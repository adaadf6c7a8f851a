using System.Threading.Tasks;
using Serilog;
using System.Data.SqlClient;
using System.Data;
using VELTADEX.UTL;
using System.Data.Entity;
using System.Collections.Generic;
using System.Linq;
using System;
using VELTADEX.Entities.People;

namespace VELTADEX.DAL
{
    /// <summary>
    /// Lista de Autorizações disponíveis
    /// </summary>
    public enum EnumAuthority
    {
        /// <summary>
        /// O Utilizador pode importar um ficheiro no módulo da Simulação de SEPA
        /// da página de AdministrarDB
        /// </summary>
        ImportarSepa,
        /// <summary>
        /// O Utilizador pode exportar os dados de base num ficheiro JSON
        /// da página de AdministrarDB
        /// </summary>
        ExportarJson,
        /// <summary>
        /// O Utilizador pode importar os dados de base a partir de um ficheiro
        /// JSON na página de AdministrarDB
        /// </summary>
        ImportarJson,
        /// <summary>
        /// O Utilizador pode configurar as definições de email a serem usadas
        /// </summary>
        ConfigurarEmail,
        /// <summary>
        /// O Utilizador pode configurar debitos a serem usadas
        /// </summary>
        ConfigurarDebitos,
        /// <summary>
        /// O Utilizador pode configurar Backoffice
        /// </summary>
        ConfigurarBackoffice,
        /// <summary>
        /// O Utilizador pode configurar Modelos de Documento
        /// </summary>
        ConfigurarModelosDocumento,
        /// <summary>
        /// O Utilizador pode configurar Controlo de Alterações
        /// </summary>
        ConfigurarControloAlteracoes,
        /// <summary>
        /// O Utilizador pode configurar Notas
        /// </summary>
        ConfigurarNotas,
        /// <summary>
        /// Permite filtrar em uma janela, pelas contas de credito
        /// Caso tenha em contato algum ficheiro que o valor dos creditos totais
        /// sejam superior a 50€, será envidado um aviso por stdout
        /// </summary>
        AlertaCreditos,
        /// <summary>
        /// These two values have no documentation of their own; they are checked like the rest, so
        /// an unlisted user only passes through IsAdmin.
        /// </summary>
        RelatorioResumoCreditos,
        RelatorioRendimentos
    }

    /// <summary>
    /// Classe que identifica a pessoa que está a usar a base de dados
    /// e as respetivas permissões (se for administrador na app)
    /// </summary>
    public class Authority
    {
        /// <summary>
        /// Responsável pelo logging.
        /// Devido ao ficheiro estar dentro desta classe, o logger será identificado como Authority
        /// </summary>
        private static readonly ILogger log = Log.ForContext(typeof(Authority));

        /// <summary>
        /// Dados do Utilizador atual
        /// </summary>
        public static VELTADEXUser User { get; } = new VELTADEXUser();

        /// <summary>
        /// Lista de Autorizações dadas ao utilizador
        /// </summary>
        private readonly Dictionary<EnumAuthority, List<string>> _auth;

        /// <summary>
        /// Writes into the static User shared by every Authority instance, so building a second
        /// Authority replaces the credentials the first one will validate with.
        /// </summary>
        public Authority(string username, string password)
        {
            User.UserName = username;
            User.Password = password;
            _auth = new Dictionary<EnumAuthority, List<string>>();
        }

        /// <summary>
        /// Verifica se o utilizador e o que está definido na base de dados são iguais
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ValidateLogin()
        {
            // Stays 0 when the query throws or returns no row, which ValidateLogin reports as a
            // failed login.
            var user_type = 0;
            if (User != null)
                using (var dbContext = new UTLDbContext())
                {
                    try
                    {
                        var user = new SqlParameter("@user", SqlDbType.VarChar)
                        {
                            Direction = ParameterDirection.Input,
                            Value = User.UserName
                        };
                        var pass = new SqlParameter("@pass", SqlDbType.VarChar)
                        {
                            Direction = ParameterDirection.Input,
                            Value = User.Password
                        };
                        // The scalar function returns the user type: 0 rejects the login, 1 is a
                        // plain user, and anything above 1 is an administrator.
                        user_type = await dbContext.Database
                            .SqlQuery<int>("SELECT dbo.USER_VALIDATE_LOGIN(@user, @pass)", user, pass)
                            .FirstOrDefaultAsync()
                            .ConfigureAwait(false);

                        // The user's row id stamps what the user creates, modifies and checks.
                        if (user_type >= 1)
                            User.Id = await dbContext.Database
                                .SqlQuery<int>("SELECT ID FROM dbo.myUser WHERE utilizador = @p0", User.UserName)
                                .FirstOrDefaultAsync()
                                .ConfigureAwait(false);

                        // Only plain users load the permission list; administrators pass every
                        // check through IsAdmin, so querying their list is skipped.
                        if (user_type == 1)
                            InitializeAutorizations();
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                    }
                }

            // Set even when validation fails, so a failed login also clears IsAdmin left over from
            // an earlier login.
            User.IsAdmin = user_type > 1;
            return user_type >= 1;
        }

        /// <summary>
        /// Verifica se está autorizado
        /// </summary>
        /// <param name="auth">Autorização a verificar</param>
        /// <returns></returns>
        public bool AutorithyCheck(EnumAuthority auth)
        {
            // An empty parameter means holding the permission itself is enough.
            return AutorithyCheck(auth, string.Empty);
        }

        /// <summary>
        /// Verifica se está autorizado
        /// </summary>
        /// <param name="auth">Autorização a verificar</param>
        /// <param name="parameter">Parametro associado</param>
        /// <returns></returns>
        public bool AutorithyCheck(EnumAuthority auth, string parameter)
        {
            var check = false;
            // Administrators are authorised for every value, with or without a parameter.
            if (User.IsAdmin)
                check = true;
            // Without an entry for this permission the result is whatever IsAdmin set above.
            if (_auth.ContainsKey(auth))
                if (string.IsNullOrEmpty(parameter)) // sem parametros necessários, só a autorização basta
                    check = true;
                else if (_auth[auth].Contains(parameter))
                    check = true;
            return check;
        }

        /// <summary>
        /// Inicializa uma lista de autorizações sendo que:
        /// cada key contem a sua Autorização respetiva
        /// cada valor é uma lista de string com os parametros associados à tag
        /// se for administrador da app, aos IsAdmin, true-> ok pelo que não tem problemas
        /// em inicializar logo aqui as autorizações, dessa forma evitamos enviar queries ao sql
        /// que iriam retornar com a informação errada dado ser admin
        /// </summary>
        private void InitializeAutorizations()
        {
            using (var dbContext = new UTLDbContext())
            {
                try
                {
                    // The list is read synchronously, so it is complete when this method returns,
                    // and errors raised while reading it are caught here.
                    // Each returned name must match an EnumAuthority member exactly, and a
                    // repeated name makes Add throw.
                    dbContext.Database
                        .SqlQuery<string>("select * from dbo.AUTHORIZATION_LIST(@p0)", User.UserName)
                        .ToList()
                        .ForEach(s => { _auth.Add((EnumAuthority) Enum.Parse(typeof(EnumAuthority), s), new List<string>()); });
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                }
            }
        }

        /// <summary>
        /// Obtem a lista de utilizadores cadastrados na aplicação
        /// </summary>
        /// <returns></returns>
        public static async Task<List<string>> GetUsers()
        {
            using (var dbContext = new UTLDbContext())
            {
                try
                {
                    // Any failure is logged and yields an empty list, so an empty result can mean
                    // either no users or a failed query.
                    return await dbContext.Database
                        .SqlQuery<string>("SELECT utilizador FROM dbo.myUser")
                        .ToListAsync()
                        .ConfigureAwait(true);
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    return new List<string>();
                }
            }
        }
    }
}
