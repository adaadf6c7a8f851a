/*
 * Manages portal user accounts over a database context created anew for each operation: lookups by
 * VAT number or id, creation, status changes, password changes and an emailed reset flow. Reads
 * use untracked queries. Update and UpdateUserResetPasswordRequest reload the tracked row by id in
 * a fresh context, pass it with the incoming object to UpdateProperties, and save. The reset flow
 * needs its calls in order: RequestPassword stores a UserResetPasswordRequest whose link carries a
 * Base64 token and mails that link; ResetPassword later decodes the token, finds the stored
 * request by URL suffix, marks it used and writes the new password.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using VELTADEX.Contracts;
using VELTADEX.PortalCondomino.DAL;
using VELTADEX.PortalCondomino.Entities;
using VELTADEX.PortalCondomino.Entities.Users;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.Services.Entidades
{
    using VELTADEX.PortalCondomino.AdminClient;

    public class UserService
    {
        private readonly ILogger<UserService> _logger;
        /// <summary>
        /// Each method calls this to get a fresh context and disposes it before returning, so no
        /// tracked entity outlives a single call; when the factory is null the lookups return null
        /// and the writes return false.
        /// </summary>
        private readonly Func<IAuthContext> _dbContextFactory;
        private readonly INotificationService _notification;

        public UserService(ILogger<UserService> logger, Func<IAuthContext> dbContextFactory, INotificationService notification)
        {
            _logger = logger;
            _dbContextFactory = dbContextFactory;
            _notification = notification;
        }

        /// <summary>
        /// Returns the first user whose VATNumber equals the argument, or null when none matches or
        /// no factory was supplied; database errors are logged and rethrown. RequestPassword
        /// resolves its username through this method.
        /// </summary>
        public User GetUser(string vatnumber)
        {
            if (_dbContextFactory == null) return null;
            try
            {
                using var db = _dbContextFactory();
                // FirstOrDefault runs the query here, before the using declaration disposes the
                // context at the end of the try block.
                return List(db).FirstOrDefault(sel => sel.VATNumber == vatnumber);
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
                throw;
            }
        }

        /// <summary>
        /// The same lookup by primary id; SetStatus uses it.
        /// </summary>
        public User GetUser(int id)
        {
            if (_dbContextFactory == null) return null;
            try
            {
                using var db = _dbContextFactory();
                return List(db).FirstOrDefault(sel => sel.Id == id);
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
                throw;
            }
        }
        /// <summary>
        /// Create returns false instead of throwing when the Id is already set, the factory is
        /// missing, the save fails or no rows are saved, so every one of these cases surfaces here
        /// as InvalidOperationException.
        /// </summary>
        public async Task CreateUser(User user)
        {
            if (!await Create(user))
                throw new InvalidOperationException("Não foi possível criar o utilizador!");
        }

        /// <summary>
        /// Checks run in order and the first failure sets Message and leaves Success unset: empty
        /// input, then a mismatched confirmation, then a new password equal to the current one. The
        /// third check compares current with confirmation, which by then equals replacement. Only a
        /// successful Update sets Success.
        /// </summary>
        public async Task<IResult> ChangePassword(int userid, string current, string replacement, string confirmation)
        {
            IResult res = new Result();
            if (string.IsNullOrEmpty(current) || string.IsNullOrEmpty(replacement) || string.IsNullOrEmpty(confirmation))
            {
                 res.Message = "As passwords não podem estar vazias!";
            } else if (replacement != confirmation)
            {
                 res.Message = "A password de confirmação não é igual à nova password!";
            } else if (current == confirmation)
            {
                 res.Message = "A nova password é a mesma que a anterior!";
            }
            else
            {
                var user = await GetAsync(userid);
                if (user != null)
                {
                    if (user.Password != current)
                    {
                        // A mismatch is logged with the user id, while the caller only gets the
                        // generic failure text.
                        _logger.LogWarning($"Tentativa de alteração de password para o user {user.Id} com password atual errada!");
                        res.Message = "Não foi possível alterar a password!";
                    }
                    else
                    {
                        // The user came from an untracked query, so the change is saved through
                        // Update, which reloads the row in its own context.
                        user.Password = replacement;
                        if (await Update(user))
                        {
                            res.Success = true;
                        }
                        else
                        {
                            res.Message = "Não foi possível alterar a password!";
                        }
                    }
                }
                else
                {
                    res.Message = "Não foi encontrado o utilizador"; 
                }
            }
            return res;
        }
        
        
        /// <summary>
        /// Every exception, including a FormatException from a token that is not valid Base64, is
        /// caught and logged, so the caller still gets a result whose Success was never set to
        /// true.
        /// </summary>
        public async Task<IResult> ResetPassword(string token, string replacement, string confirmation)
        {
            IResult res = new Result();
            try
            {
                if (string.IsNullOrEmpty(token) ||  string.IsNullOrEmpty(replacement) || string.IsNullOrEmpty(confirmation))
                {
                     res.Message = "As passwords não podem estar vazias!";
                }
                else if (replacement != confirmation)
                {
                     res.Message = "A password de confirmação não é igual à nova password!";
                }
                else
                {
                    // The token decodes to the text built in RequestPassword,
                    // id_binarydate_randomhex, so for user 7 parts holds three entries and
                    // parts[0] is "7". A decoded string with no underscore fails the length check.
                    var parts = Base64Decode(token).Split('_');
                    if (parts != null && parts.Length > 1)
                    {
                        int userid = 0;
                        // If parsing fails, userid stays 0 and the lookup goes ahead with that
                        // value.
                        int.TryParse(parts[0], out userid);
                        
                        var user = await GetAsync(userid);
                        if (user != null)
                        {
                            // The request is matched by user id and by a stored ResetUrl ending in
                            // ?id= followed by the token exactly as received, so the token must
                            // match the stored one character for character.
                            UserResetPasswordRequest req = GetUserResetPasswordRequest(userid, token);
                            // The request is accepted only when it exists, is unused, and the gap
                            // between ToDayEnd of the current time and its CreatedAt is at most
                            // one day in TotalDays.
                            if (req != null && !req.Used && (Entities.Extensions.ToDayEnd(DateTime.Now) - req.CreatedAt).TotalDays <= 1)
                            {
                                // The request is marked used and saved before the password is
                                // written, so it is spent even if the following user Update fails.
                                req.Used = true;
                                await UpdateUserResetPasswordRequest(req);
                                user.Password = replacement;
                                if (await Update(user))
                                {
                                    res.Success = true;
                                }
                                else
                                {
                                    res.Message = "Não foi possível alterar a password!";
                                }
                            }
                            else
                            {
                                // Both logs pass the token as a structured argument. An expired
                                // but unused request gets no log in this branch and receives the
                                // same 24-hour message.
                                if(req == null)
                                    _logger.LogWarning($"Tentativa de fazer reset de password com o token inexistente {{Token}}", token);
                                else if(req.Used)
                                    _logger.LogWarning($"Tentativa de reutilizar token de reset de password ({{Token}})", token);
                                res.Message = "Não foi encontrado registo de pedido de alteração de password para este utilizador nas últimas 24 horas!";

                            }
                        }
                        else
                        {
                            res.Message = "Não foi encontrado o utilizador";
                        }
                    }
                    else
                    {
                        res.Message = "Não foi encontrado o utilizador";
                    }
                }

                // A non-empty Message means a validation failure and is logged once here;
                // exceptions skip this step and go to the catch.
                if (!string.IsNullOrEmpty(res.Message))
                {
                    _logger.LogWarning($"Erro ao tentar reset de password: {{Message}}", res.Message);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"Erro ao tentar reset de password: {{Message}}", e.Message);
            }

            return res;
        }

        /// <summary>
        /// Success becomes true only when the request row is saved and the mail is sent. Message
        /// gets the same text whether or not the username matched a user, and a missing user is
        /// only logged.
        /// </summary>
        public async Task<IResult> RequestPassword(string username, string context)
        {
            IResult res = new Result();

            // The username is matched against VATNumber through GetUser.
            User user = GetUser(username);
            if (user != null)
            {
                DateTime datetime = DateTime.Now;
                // The token is Base64 of the user id, DateTime.ToBinary of the same timestamp
                // stored as CreatedAt, and 64 hex digits from CreateRandomHex(32); user 7 gives
                // 7_<binary>_<64 hex> before encoding. ResetPassword reads the id as the first
                // underscore-separated field.
                string link = $"{context}/Account/ResetPassword?id={Base64Encode($"{user.Id}_{datetime.ToBinary()}_{CreateRandomHex(32)}")}";
                // Destination holds the trimmed email, while SendMail addresses the message to
                // user.Email as stored.
                UserResetPasswordRequest registo = new UserResetPasswordRequest()
                {
                    CreatedAt = datetime,
                    Destination = user.Email.Trim(),
                    ResetUrl = link,
                    UpdatedAt = datetime,
                    Used = false,
                    UserId = user.Id
                };

                if (await CreateUserResetPasswordRequest(registo))
                {
                    res.Success = SendMail(user, link);
                }
            }
            else
            {
                _logger.LogWarning($"User '{username}' não encontrado para envio de email de recuperação de password");
            }

            res.Message = "Enviada mensagem com instruções para o email principal registado com a Sollatia";
            return res;
        }

        /// <summary>
        /// Does nothing when the id is unknown; otherwise it sets Active and saves through Update,
        /// discarding Update's boolean result.
        /// </summary>
        public async Task SetStatus(int id, bool status)
        {
            User user = GetUser(id);
            if (user == null)
                return;

            using (var db = _dbContextFactory())
            {
                user.Active = status;
                await Update(user);
            }
        }

        /// <summary>
        /// Returns null both when no request matches and when the query throws (after logging), and
        /// ResetPassword treats both cases as a nonexistent token.
        /// </summary>
        private UserResetPasswordRequest GetUserResetPasswordRequest(int userId, string token)
        {
            if (_dbContextFactory == null) return null;
            try
            {
                using var db = _dbContextFactory();
                string suffix = "?id=" + token;
                return db.UserResetPasswordRequests.AsNoTracking().FirstOrDefault(x => x.UserId == userId && x.ResetUrl.EndsWith(suffix));
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
                return null;
            }
        }

        /// <summary>
        /// Refuses an entity that already has an Id, and returns true after any save that
        /// completes, without checking the row count.
        /// </summary>
        private async Task<bool> CreateUserResetPasswordRequest(UserResetPasswordRequest registo)
        {
            if (registo.Id > 0 || _dbContextFactory == null) return false;
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    dbContext.UserResetPasswordRequests.Add(registo);
                    await dbContext.SaveChangesAsync();
                    return true;
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
                return false;
            }
        }

        /// <summary>
        /// Unlike Update, this returns true only when SaveChanges reports at least one written row;
        /// ResetPassword ignores the result.
        /// </summary>
        internal async Task<bool> UpdateUserResetPasswordRequest(UserResetPasswordRequest registo)
        {
            // An Id of 0 means the entity was never saved, so there is no row to update.
            if (registo.Id == 0 || _dbContextFactory == null) return false;
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    var record = dbContext.UserResetPasswordRequests.FirstOrDefault(sel => sel.Id == registo.Id);
                    if (record != null)
                    {
                        dbContext.UpdateProperties(record, registo);
                    }
                    return await dbContext.SaveChangesAsync() > 0;
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Untracked, so no context notices changes made to the users it returns; writes go through
        /// Update instead.
        /// </summary>
        private IQueryable<User> List(IAuthContext dbContext)
        {
            return dbContext.Users.AsNoTracking();
        }
        
        /// <summary>
        /// The same untracked lookup by id as GetUser(int), but async. Errors are logged and
        /// rethrown: in ResetPassword they reach its catch block, and in ChangePassword they reach
        /// the caller.
        /// </summary>
        private async Task<User> GetAsync(int id)
        {
            if (_dbContextFactory == null) return null;
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    return await dbContext.Users.AsNoTracking().FirstOrDefaultAsync(sel => sel.Id == id);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns true only when SaveChanges reports written rows; an Id above zero means the user
        /// is already stored.
        /// </summary>
        private async Task<bool> Create(User registo)
        {
            if (registo.Id > 0|| _dbContextFactory == null) return false;
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    dbContext.Users.Add(registo);
                    return await dbContext.SaveChangesAsync() > 0;
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads the tracked row with the same Id, passes it with the incoming object to
        /// UpdateProperties, then saves. It returns true after any save that does not throw, even
        /// when no row had that Id.
        /// </summary>
        internal async Task<bool> Update(User registo)
        {
            if (registo.Id == 0 || _dbContextFactory == null) return false;
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    var record = dbContext.Users.FirstOrDefault(sel => sel.Id == registo.Id);
                    if (record != null)
                    {
                        dbContext.UpdateProperties(record, registo);
                    }

                    await dbContext.SaveChangesAsync();
                    return true;
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Encodes the UTF-8 bytes as standard Base64. Base64Decode reverses this and throws
        /// FormatException on malformed input.
        /// </summary>
        private static string Base64Encode(string plainText) 
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Fills byteCount bytes from the cryptographic generator and returns them as uppercase
        /// hex, two characters per byte, so 32 bytes give 64 characters.
        /// </summary>
        private static string CreateRandomHex(int byteCount)
        {
            var bytes = new byte[byteCount];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return Convert.ToHexString(bytes);
        }

        private static string Base64Decode(string base64EncodedData) 
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

    
        /// <summary>
        /// Builds an HTML body with the user's name and the reset link, sends it to user.Email, and
        /// returns the Success flag of the notification result.
        /// </summary>
        private bool SendMail(User user, string link)
        {
            string message = $@"
Exmo(a) Sr.(a) {user.Name},
<br/>
<br/>
Recebemos pedido de restauro de acesso ao nosso Portal do Condóminio.<br/>
<br/>
Para criar nova password deverá fazê-lo através do endereço abaixo nas próximas 24 horas: <br/>
<a href='{link}'>Recuperação</a><br/>
<br/>
Caso não tenha requisitado este acesso pedimos que nos comunique.<br/>
Sollatia Lda
";
            return _notification.SendMessage(user.Email, "Restauro de credenciais de acesso ao nosso Portal do Condóminio", message, true, 10).Success;
        }
    }
}
