/*
 * Manages portal users held in an auth database context. It looks users up by VAT number or id,
 * creates them, switches their active flag, and changes or resets their password. Password reset
 * takes two calls: RequestPassword stores a reset-request record whose URL ends in a Base64 token
 * and mails that link, and ResetPassword later decodes the token, finds the matching unused
 * record, marks it used and writes the new password. Reads use no-tracking queries, so each write
 * re-fetches a tracked row and copies the new values onto it before saving.
 */
using VELTADEX.Contracts;
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Entities;
using VELTADEX.PortalCondomino.Entities.Users;
using VELTADEX.PortalCondomino.Infrastructure.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace VELTADEX.PortalCondomino.Services
{
    public class UserService
    {
        private readonly ILogger<UserService> _logger;
        /// <summary>
        /// Declared nullable although the constructor takes a non-nullable context; every data
        /// method checks it first and returns null or false when it is missing.
        /// </summary>
        private readonly IAuthContext? _dbContext;
        private readonly INotificationService _notification;

        public UserService(ILogger<UserService> logger, IAuthContext dbContext, INotificationService notification)
        {
            _logger = logger;
            _dbContext = dbContext;
            _notification = notification;
        }

        /// <summary>
        /// Matches VATNumber exactly and returns the first match or null; query errors are logged
        /// and rethrown. RequestPassword passes its username here, so usernames are compared
        /// against VAT numbers.
        /// </summary>
        public User? GetUser(string vatnumber)
        {
            if (this._dbContext == null)
            {
                return null;
            }
            try
            {
                return List(this._dbContext)
                    .FirstOrDefault(sel => sel.VATNumber == vatnumber);
            }
            catch (Exception fe)
            {
                _logger.LogError(fe, fe.Message);

                throw;
            }
        }

        /// <summary>
        /// Same behaviour as the VAT overload but keyed on Id, and synchronous, unlike GetAsync.
        /// </summary>
        public User? GetUser(int id)
        {
            if (this._dbContext == null)
            {
                return null;
            }
            try
            {
                return List(this._dbContext)
                    .FirstOrDefault(sel => sel.Id == id);
            }
            catch (Exception fe)
            {
                _logger.LogError(fe, fe.Message);

                throw;
            }
        }

        /// <summary>
        /// Create returns false when the user already has an Id, when the context is missing, when
        /// the save fails, or when it writes no rows; each of these becomes this exception.
        /// </summary>
        public async Task CreateUser(User user)
        {
            if (!await Create(user))
                throw new InvalidOperationException("Não foi possível criar o utilizador!");
        }

        /// <summary>
        /// The checks run in a fixed order (empty input, mismatched confirmation, unchanged
        /// password), and only then is the user loaded. Every failure leaves Success false and sets
        /// a Portuguese message.
        /// </summary>
        public async Task<IResult> ChangePassword(int userid, string current, string replacement, string confirmation)
        {
            IResult res = new Result();
            if (string.IsNullOrEmpty(current) || string.IsNullOrEmpty(replacement) || string.IsNullOrEmpty(confirmation))
            {
                res.Message = "As passwords não podem estar vazias!";
            }
            else if (replacement != confirmation)
            {
                res.Message = "A password de confirmação não é igual à nova password!";
            }
            else if (current == confirmation)
            {
                res.Message = "A nova password é a mesma que a anterior!";
            }
            else
            {
                User? user = await GetAsync(userid);
                if (user != null)
                {
                    // The stored Password is compared verbatim with the supplied current value; a
                    // mismatch logs the user id but returns the same generic message as a failed
                    // save.
                    if (user.Password != current)
                    {
                        _logger.LogWarning($"Tentativa de alteração de password para o user {user.Id} com password atual errada!");
                        res.Message = "Não foi possível alterar a password!";
                        return res;
                    }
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
                    res.Message = "Não foi encontrado o utilizador";
                }
            }
            return res;
        }

        /// <summary>
        /// All work sits inside the try, so an exception is logged and the result is returned with
        /// Success still false. For example, Convert.FromBase64String throws a FormatException for
        /// a malformed token.
        /// </summary>
        public async Task<IResult> ResetPassword(string token, string replacement, string confirmation)
        {
            IResult res = new Result();
            try
            {
                if (string.IsNullOrEmpty(token) || string.IsNullOrEmpty(replacement) || string.IsNullOrEmpty(confirmation))
                {
                    res.Message = "As passwords não podem estar vazias!";
                }
                else if (replacement != confirmation)
                {
                    res.Message = "A password de confirmação não é igual à nova password!";
                }
                else
                {
                    // A token such as Base64 of "42_<ticks>" decodes and splits into ["42",
                    // "<ticks>"]; only the first part is used, as the user id. The whole token is
                    // then matched against the end of the stored reset URL.
                    var strings = Base64Decode(token).Split('_');
                    if (strings != null && strings.Length > 1)
                    {
                        int userid = 0;
                        // If parsing fails, userid stays 0 and the lookup below is done for id 0.
                        int.TryParse(strings[0], out userid);
                        User? user = await GetAsync(userid);
                        if (user != null)
                        {
                            var requestReset = GetUserResetPasswordRequest(userid, token);
                            if (requestReset != null && !requestReset.Used)
                            {
                                // The request qualifies only if at most one day lies between its
                                // CreatedAt and the value ToDayEnd gives for now.
                                if ((DateTime.Now.ToDayEnd() - requestReset.CreatedAt).TotalDays <= 1)
                                {
                                    // The request is marked used and saved before the password is
                                    // written, so a failed password save still uses up the token.
                                    // The result of the request update is not checked.
                                    requestReset.Used = true;
                                    await UpdateUserResetPasswordRequest(requestReset);
                                    user.Password = replacement;
                                    if (await Update(user))
                                    {
                                        res.Success = true;
                                        return res;
                                    }
                                    else
                                    {
                                        res.Message = "Não foi possível alterar a password!";
                                        this._logger.LogWarning("Erro ao tentar reset de password: {Message}", res.Message);
                                        return res;
                                    }
                                }
                            }
                            // This point is reached when the request is missing, already used, or
                            // too old. Only the first two cases log a specific warning; all three
                            // end with the same 24-hour message.
                            if (requestReset != null)
                            {
                                if (requestReset.Used)
                                {
                                    _logger.LogWarning("Tentativa de reutilizar token de reset de password ({Token})", token);
                                }
                            }
                            else
                            {
                                _logger.LogWarning("Tentativa de fazer reset de password com o token inexistente {Token}", token);
                            }
                            res.Message = "Não foi encontrado registo de pedido de alteração de password para este utilizador nas últimas 24 horas!";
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
                // Failure paths that fall through to here log their message once. The early
                // returns above skip this, and the save-failure branch logs its own warning.
                if (!string.IsNullOrEmpty(res.Message))
                {
                    this._logger.LogWarning("Erro ao tentar reset de password: {Message}", res.Message);
                }
            }
            catch (Exception fe)
            {
                _logger.LogError(fe, "Erro ao tentar reset de password: {Message}", fe.Message);
            }
            return res;
        }

        /// <summary>
        /// Success is true only when the reset record was saved and the mail reported success.
        /// Message is set to the same text whether or not the user was found, so the caller's
        /// response does not show whether the account exists.
        /// </summary>
        public async Task<IResult> RequestPassword(string username, string context)
        {
            IResult res = new Result();
            var user = GetUser(username);
            if (user != null)
            {
                var now = DateTime.Now;
                // For user 7 the token is Base64 of "7_" followed by now.ToBinary(); ResetPassword
                // later reads the "7" back as the user id.
                var link = context + "/Account/ResetPassword?id=" + Base64Encode(user.Id + "_" + now.ToBinary());
                if (await CreateUserResetPasswordRequest(new UserResetPasswordRequest()
                {
                    CreatedAt = now,
                    Destination = user.Email.Trim(),
                    ResetUrl = link,
                    UpdatedAt = now,
                    Used = false,
                    UserId = user.Id
                }))
                {
                    res.Success = this.SendMail(user, link);
                }
            }
            else
            {
                _logger.LogWarning("User '" + username + "' não encontrado para envio de email de recuperação de password");
            }
            res.Message = "Enviada mensagem com instruções para o email principal registado com a Gestora Exemplo";
            return res;
        }

        /// <summary>
        /// An unknown id returns silently, and the result of Update is ignored.
        /// </summary>
        public async Task SetStatus(int id, bool status)
        {
            var user = GetUser(id);
            if (user == null)
            {
                return;
            }
            user.Active = status;
            await Update(user);
        }

        #region User Reset Password Request methods

        /// <summary>
        /// The record is found by user id and by a stored URL that ends with the token. It is
        /// returned untracked, which is why UpdateUserResetPasswordRequest loads a tracked copy
        /// before saving.
        /// </summary>
        private UserResetPasswordRequest? GetUserResetPasswordRequest(int userId, string token)
        {
            if (this._dbContext == null)
            {
                return null;
            }
            try
            {
                return this._dbContext.UserResetPasswordRequests.AsNoTracking()
                    .FirstOrDefault(x => x.UserId == userId && x.ResetUrl.EndsWith(token));
            }
            catch (Exception fe)
            {
                _logger.LogError(fe, fe.Message);
                return null;
            }
        }

        /// <summary>
        /// An Id above zero means the record is already persisted, so it is rejected. After a save
        /// without an exception it returns true, whatever row count SaveChanges reports.
        /// </summary>
        private async Task<bool> CreateUserResetPasswordRequest(UserResetPasswordRequest registo)
        {
            if (registo.Id > 0 || this._dbContext == null)
            {
                return false;
            }
            try
            {
                this._dbContext.UserResetPasswordRequests.Add(registo);
                await this._dbContext.SaveChangesAsync();
                return true;
            }
            catch (Exception fe)
            {
                _logger.LogError(fe, fe.Message);
                return false;
            }
        }

        /// <summary>
        /// A record without an Id is rejected. Otherwise the tracked row is loaded, the incoming
        /// values are copied onto it, and the method returns whether SaveChanges reported any
        /// written rows, so an unchanged record gives false.
        /// </summary>
        internal async Task<bool> UpdateUserResetPasswordRequest(UserResetPasswordRequest registo)
        {
            if (registo.Id == 0 || this._dbContext == null)
            {
                return false;
            }
            try
            {
                var oldRegisto = this._dbContext.UserResetPasswordRequests.FirstOrDefault(sel => sel.Id == registo.Id);
                if (oldRegisto != null)
                {
                    this._dbContext.UpdateProperties(oldRegisto, registo);
                }
                return await this._dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
            }
            catch (Exception fe)
            {
                _logger.LogError(fe, fe.Message);
                return false;
            }
        }
        #endregion

        #region User methods

        /// <summary>
        /// The shared base query for both GetUser overloads. Because of AsNoTracking the returned
        /// users are detached, and changes to them are persisted only through Update.
        /// </summary>
        IQueryable<User> List(IAuthContext dbContext)
        {
            return dbContext.Users.AsNoTracking();
        }

        /// <summary>
        /// Errors are logged and rethrown: ResetPassword's outer catch absorbs them, while
        /// ChangePassword lets them reach its caller.
        /// </summary>
        private async Task<User?> GetAsync(int id)
        {
            if (this._dbContext == null)
            {
                return null;
            }
            try
            {
                return await this._dbContext.Users.AsNoTracking().FirstOrDefaultAsync(sel => sel.Id == id).ConfigureAwait(false);
            }
            catch (Exception fe)
            {
                _logger.LogError(fe, fe.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns true only when SaveChanges reports at least one written row; exceptions are
        /// logged and become false.
        /// </summary>
        private async Task<bool> Create(User registo)
        {
            if (registo.Id > 0 || this._dbContext == null)
            {
                return false;
            }
            try
            {
                this._dbContext.Users.Add(registo);
                return await this._dbContext.SaveChangesAsync() > 0;
            }
            catch (Exception fe)
            {
                _logger.LogError(fe, fe.Message);
                return false;
            }
        }

        /// <summary>
        /// Unlike UpdateUserResetPasswordRequest, this returns true after any save that does not
        /// throw, even when no stored row matched the Id or nothing changed.
        /// </summary>
        internal async Task<bool> Update(User registo)
        {
            if (registo.Id == 0 || this._dbContext == null)
            {
                return false;
            }
            try
            {
                var oldRegisto = this._dbContext.Users.FirstOrDefault(sel => sel.Id == registo.Id);
                if (oldRegisto != null)
                {
                    this._dbContext.UpdateProperties(oldRegisto, registo);
                }
                await this._dbContext.SaveChangesAsync();
                return true;
            }
            catch (Exception fe)
            {
                _logger.LogError(fe, fe.Message);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Encodes UTF-8 bytes as Base64, which keeps the id and time within a single query-string
        /// value.
        /// </summary>
        private static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Convert.FromBase64String throws a FormatException on malformed input; ResetPassword's
        /// catch handles it.
        /// </summary>
        private static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }
        /// <summary>
        /// Sends an HTML mail that holds the user's name and the reset link and promises the same
        /// 24-hour window that ResetPassword checks. It returns the notification result's Success
        /// flag.
        /// </summary>
        private bool SendMail(User user, string link)
        {
            var res = this._notification.SendMessage(user.Email, "Restauro de credenciais de acesso ao nosso Portal do Condóminio",
                $@"
Exmo(a) Sr.(a) {user.Name},
<br/>
<br/>
Recebemos pedido de restauro de acesso ao nosso Portal do Condóminio.<br/>
<br/>
Para criar nova password deverá fazê-lo através do endereço abaixo nas próximas 24 horas: <br/>
<a href='{link}'>Recuperação</a><br/>
<br/>
Caso não tenha requisitado este acesso pedimos que nos comunique.<br/>
Gestora Exemplo Lda
");
            return res.Success;
        }
    }
}
