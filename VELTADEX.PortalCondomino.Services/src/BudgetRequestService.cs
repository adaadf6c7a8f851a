/*
 * Stores budget requests for new condominium buildings through the auth context and queries them
 * back with optional text filters. CreateAsync accepts only unsaved requests, sets their creation
 * time, saves them, and only after a save that writes rows sends a Portuguese summary through
 * SendMessageToGeral. Its result is the Success flag of that send. CreateAsync logs exceptions and
 * returns false, while Find logs them and rethrows.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Entities.Budgets;
using VELTADEX.PortalCondomino.Infrastructure.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.Services;

public class BudgetRequestService
{
    private readonly ILogger<BudgetRequestService> _logger;
    private IAuthContext? _dbContext;
    private INotificationService? _notification;

    public BudgetRequestService(ILogger<BudgetRequestService> logger, IAuthContext dbContext, INotificationService notification)
    {
        _logger = logger;
        _dbContext = dbContext;
        _notification = notification;
    }

    /// <summary>Creates a new budget request and sends a notification message.</summary>
    public async Task<bool> CreateAsync(BudgetRequest? request)
    {
        // An Id above zero marks a request that already exists, so it is rejected instead of being
        // added again.
        if (request is null || request.Id > 0 || _dbContext is null) return false;

        try
        {
            request.CreatedOn = DateTime.Now;

            _dbContext.BudgetRequests.Add(request);
            // SaveChangesAsync returns the number of rows written; zero means nothing was stored,
            // so no message is sent.
            if (await _dbContext.SaveChangesAsync() > 0)
            {
                // Null text fields print as empty strings, and numeric fields print as they are.
                return _notification!.SendMessageToGeral(
                    "Pedido de orçamento para novo condomínio",
                    $"""

                    Foi criado um novo pedido de orçamento de condomínio com os seguintes dados:
                    Candidato:
                    Nome: {request.ApplicantName ?? ""}
                    Email: {request.ApplicantEmail ?? ""}
                    Telefone: {request.ApplicantPhoneNumber ?? ""}

                    Edifício:
                    Nome: {request.BuildingName ?? ""}
                    Morada: {request.BuildingAddress ?? ""}
                    Idade: {request.BuildingAge}
                    Andares: {request.Stories}
                    Elevadores: {request.Elevators}
                    Frações:
                    Habitação: {request.Habitations}
                    Escritórios: {request.Offices}
                    Garagens: {request.Garages}
                    Armazenamento: {request.Storage}
                    Outros: {request.OtherFractions}

                    Informação adicional:
                    {request.OtherInformation ?? ""}


                    """,
                    false).Success;
            }

            return false;
        }
        catch (Exception fe)
        {
            _logger.LogError(fe, fe.Message);

            // Save and send failures both end here as false, so callers cannot tell them apart
            // from a save that wrote no rows.
            return false;
        }
    }
    

    public ICollection<BudgetRequest>? Find(FilterBudgetRequest? filter)
    {
        if (_dbContext is null) return null;

        try
        {
            // AsNoTracking leaves the returned entities detached, so editing them does not change
            // what a later SaveChangesAsync writes.
            IQueryable<BudgetRequest> query = (from f in _dbContext.BudgetRequests.AsNoTracking() select f);

            // Each non-blank filter field adds a substring match, and both matches must hold; a
            // null or blank filter returns every request.
            if (filter is not null && !string.IsNullOrWhiteSpace(filter.BuildingAddress))
                query = query.Where(sel => sel.BuildingAddress.Contains(filter.BuildingAddress));

            if (filter is not null && !string.IsNullOrWhiteSpace(filter.ApplicantName))
                query = query.Where(sel => sel.ApplicantName.Contains(filter.ApplicantName));

            return query.ToList();
        }
        catch (Exception fe)
        {
            _logger.LogError(fe, fe.Message);

            throw;
        }
    }
}
