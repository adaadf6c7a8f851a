using System.Security.Cryptography;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.Entities.Users;
using VELTADEX.PortalCondomino.Infrastructure.Models;
using RequestStatus = VELTADEX.PortalCondomino.Entities.Users.UserAccessRequest.RequestStatus;

namespace VELTADEX.PortalCondomino.Services;

/// <summary>
/// The owners' requests for portal access: made on the site (checked against the payers of the
/// main database, and granted at once when everything matches), listed and settled by the office
/// from the desktop.
/// </summary>
public class UserAccessRequestService
{
    private readonly ILogger<UserAccessRequestService> _logger;
    private readonly IAuthContext _dbContext;
    private readonly IGCIContext _gci;
    private readonly INotificationService _notification;

    public UserAccessRequestService(ILogger<UserAccessRequestService> logger, IAuthContext dbContext, IGCIContext gci, INotificationService notification)
    {
        _logger = logger;
        _dbContext = dbContext;
        _gci = gci;
        _notification = notification;
    }

    /// <summary>
    /// The office's correction of a request (the desktop's CorrectedRequest).
    /// </summary>
    public class CorrectedRequest
    {
        public RequestStatus Status { get; set; }
        public string Name { get; set; }
        public string VATNumber { get; set; }
        public string Email { get; set; }
        public CommonholdKey Commonhold { get; set; }
        public Holder Holder { get; set; }
        public string HolderType { get; set; }
    }

    /// <summary>
    /// Saves the request with the outcome of its checks: a repeated one (an account or an open
    /// request for the VAT number) is not saved; an unknown VAT number, an e-mail that isn't the
    /// payer's or a building that isn't one of the payer's are left for the office; otherwise the
    /// account is made and its password mailed (OkAutomatico).
    /// </summary>
    public async Task<RequestStatus> CreateAsync(UserAccessRequest request)
    {
        try
        {
            if (_dbContext.Users.Any(x => x.VATNumber == request.VATNumber)
                || _dbContext.UserAccessRequests.Any(x => x.VATNumber == request.VATNumber && x.Status != RequestStatus.Deleted && x.Status != RequestStatus.Ok))
            {
                return RequestStatus.NoMorePlease;
            }

            var payer = _gci.FindPayerByVat(request.VATNumber);
            var commonholds = payer == null ? new List<string>() : _gci.CurrentUnits(payer.CodPagador).Select(x => x.CodCondominio).Distinct().ToList();
            request.Status = payer == null ? RequestStatus.CostumerNotFound
                : !new[] { payer.Email, payer.Email1, payer.Email2 }.Any(x => string.Equals(x?.Trim(), request.Email, StringComparison.OrdinalIgnoreCase)) ? RequestStatus.SnailMail
                : !string.IsNullOrEmpty(request.BuildingName) && !_gci.TCondominio.AsNoTracking().Where(x => commonholds.Contains(x.CodCondominio)).AsEnumerable()
                    .Any(x => x.CodCondominio == request.BuildingName || (x.Nome ?? "").Contains(request.BuildingName, StringComparison.OrdinalIgnoreCase)) ? RequestStatus.BuildingNotFound
                : RequestStatus.OkAutomatico;
            request.CreatedAt = request.UpdatedAt = DateTime.Now;
            _dbContext.UserAccessRequests.Add(request);
            await _dbContext.SaveChangesAsync().ConfigureAwait(false);

            if (request.Status == RequestStatus.OkAutomatico)
            {
                await GrantAsync(request, payer.CodPagador, payer.Nome, true).ConfigureAwait(false);
            }
            return request.Status;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.Message);
            return RequestStatus.Boom;
        }
    }

    /// <summary>
    /// Applies the office's correction; an accepted request (Ok, OkAutomatico) with a payer gets
    /// its account, made or updated, active or not as userActive says.
    /// </summary>
    public async Task<RequestStatus> UpdateAsync(UserAccessRequest requested, CorrectedRequest corrected, bool userActive)
    {
        try
        {
            var request = requested == null || corrected == null ? null : _dbContext.UserAccessRequests.FirstOrDefault(x => x.Id == requested.Id);
            if (request == null)
            {
                return RequestStatus.Boom;
            }

            request.VATNumber = corrected.VATNumber ?? request.VATNumber;
            request.Email = corrected.Email ?? request.Email;
            request.BuildingName = corrected.Commonhold?.Name ?? request.BuildingName;
            request.Status = corrected.Status;
            request.UpdatedAt = DateTime.Now;
            await _dbContext.SaveChangesAsync().ConfigureAwait(false);

            if ((request.Status == RequestStatus.Ok || request.Status == RequestStatus.OkAutomatico) && corrected.Holder != null)
            {
                await GrantAsync(request, corrected.Holder.Id, corrected.Name ?? corrected.Holder.Name, userActive).ConfigureAwait(false);
            }
            return request.Status;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.Message);
            return RequestStatus.Boom;
        }
    }

    /// <summary>
    /// Sets the request's status (the desktop removes a request with Deleted).
    /// </summary>
    public bool ToggleStatus(int id, RequestStatus status)
    {
        var request = _dbContext.UserAccessRequests.FirstOrDefault(x => x.Id == id);
        if (request == null)
        {
            return false;
        }
        request.Status = status;
        request.UpdatedAt = DateTime.Now;
        return _dbContext.SaveChanges() > 0;
    }

    public IEnumerable<UserAccessRequest> Find(FilterUserAccessRequest filter)
    {
        return Filter(filter).OrderByDescending(x => x.CreatedAt).ToList();
    }

    public int Count(FilterUserAccessRequest filter)
    {
        return Filter(filter).Count();
    }

    /// <summary>
    /// ShowDeleted and ShowFinalized always apply; the other filled-in criteria combine as
    /// FilterType says.
    /// </summary>
    private IEnumerable<UserAccessRequest> Filter(FilterUserAccessRequest filter)
    {
        filter ??= new FilterUserAccessRequest { ShowDeleted = true };
        var criteria = new List<Func<UserAccessRequest, bool>>();
        if (!string.IsNullOrWhiteSpace(filter.FiscalNumber))
            criteria.Add(x => (x.VATNumber ?? "").Contains(filter.FiscalNumber.Trim()));
        if (!string.IsNullOrWhiteSpace(filter.Email))
            criteria.Add(x => (x.Email ?? "").Contains(filter.Email.Trim(), StringComparison.OrdinalIgnoreCase));
        if (filter.Status != null)
            criteria.Add(x => (int)x.Status == filter.Status);
        if (filter.MinDate != null)
            criteria.Add(x => x.CreatedAt >= filter.MinDate);
        if (filter.MaxDate != null)
            criteria.Add(x => x.CreatedAt <= filter.MaxDate);
        if (!string.IsNullOrWhiteSpace(filter.Commonhold))
        {
            var payers = _gci.PagadoresCondominio.AsNoTracking().Where(x => x.CodCondominio == filter.Commonhold).Select(x => x.CodPagador).Distinct().ToList();
            var vatNumbers = _gci.TPagador.AsNoTracking().Where(x => payers.Contains(x.CodPagador)).Select(x => x.NContribuinte).ToList();
            criteria.Add(x => vatNumbers.Contains(x.VATNumber));
        }

        return _dbContext.UserAccessRequests.AsNoTracking().AsEnumerable()
                         .Where(x => filter.ShowDeleted || x.Status != RequestStatus.Deleted)
                         .Where(x => filter.ShowFinalized != false || x.Status != RequestStatus.Ok)
                         .Where(x => criteria.Count == 0
                                     || (filter.FilterType == FilterType.All && criteria.All(c => c(x)))
                                     || (filter.FilterType == FilterType.Any && criteria.Any(c => c(x)))
                                     || (filter.FilterType == FilterType.None && !criteria.Any(c => c(x))));
    }

    /// <summary>
    /// Makes or updates the request's account for the payer; a new account's password is mailed.
    /// </summary>
    private async Task GrantAsync(UserAccessRequest request, int holderId, string name, bool active)
    {
        var user = _dbContext.Users.FirstOrDefault(x => x.VATNumber == request.VATNumber);
        var password = user == null ? Convert.ToHexString(RandomNumberGenerator.GetBytes(5)).ToLowerInvariant() : null;
        if (user == null)
        {
            user = new User { VATNumber = request.VATNumber, Password = password };
            _dbContext.Users.Add(user);
        }
        user.CustomerId = holderId;
        user.Name = name;
        user.Email = request.Email;
        user.Active = active;
        await _dbContext.SaveChangesAsync().ConfigureAwait(false);

        request.UserId = user.Id;
        await _dbContext.SaveChangesAsync().ConfigureAwait(false);

        if (password != null)
        {
            _notification.SendMessage(user.Email, "Acesso ao Portal do Condómino",
                $"""
                Exmo(a) Sr.(a) {user.Name},<br/>
                <br/>
                O seu acesso ao Portal do Condómino foi criado.<br/>
                Utilizador: {user.VATNumber}<br/>
                Password: {password}<br/>
                <br/>
                Gestora Exemplo Lda
                """, true);
        }
    }
}
