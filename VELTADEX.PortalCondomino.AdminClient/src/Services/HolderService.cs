/*
 * Reads payers from the main database and turns their requests to change their data into an e-mail
 * to the office rather than a database write. NotifyUpdatedData first confirms the payer exists
 * through GetHolder, then hands a plain-text message to the notification service. GetUnitRoles
 * maps the payer's current units, taken from the shared CurrentUnits query, into claim entries.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using VELTADEX.Contracts;
using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient.Services;

public class HolderService : IHolderService
{
    private readonly ILogger<HolderService> _logger;
    private readonly IGCIContext _db;
    private readonly INotificationService _notification;

    public HolderService(ILogger<HolderService> logger, IGCIContext db, INotificationService notification)
    {
        _logger = logger;
        _db = db;
        _notification = notification;
    }

    public Holder GetHolder(int id)
    {
        // Only the Email and Telefones columns are mapped for contact details; Email1 and Email2
        // are not read.
        return _db.TPagador.AsNoTracking()
                  .Where(x => x.CodPagador == id)
                  .Select(x => new Holder
                  {
                      Id = x.CodPagador,
                      Name = x.Nome,
                      VATNumber = x.NContribuinte,
                      Address = x.Morada,
                      BillingAddress = x.MoradaFact,
                      Email = x.Email,
                      PhoneNumber = x.Telefones
                  })
                  .FirstOrDefault();
    }

    public IResult NotifyUpdatedData(string originalVat, Holder holder)
    {
        // The stored record supplies the name in the message, while the VAT number shown is the
        // caller's originalVat, not the stored one.
        var current = GetHolder(holder.Id);
        if (current == null)
        {
            _logger.LogWarning("Pedido de alteração de dados do pagador {HolderId} inexistente", holder.Id);
            return new Result(false, "Não foi possível identificar o pagador!");
        }

        var result = _notification.SendMessageToGeral(
            $"Portal do Condómino: alteração de dados do pagador {holder.Id}",
            $"""
            O pagador {holder.Id} ({current.Name}, NIF {originalVat}) pediu a alteração dos seus dados para:
            Nome: {holder.Name}
            NIF: {holder.VATNumber}
            Morada: {holder.Address}
            Email: {holder.Email}
            Telefone: {holder.PhoneNumber}
            """);
        // On success the notification service's own result is passed back. On failure its message
        // is replaced by a generic one, so the cause does not reach the caller.
        return result.Success ? result : new Result(false, "Não foi possível enviar o pedido de alteração!");
    }

    public IEnumerable<UserUnitRoleViewModel> GetUnitRoles(int holderId)
    {
        // Role carries TipoPagador unchanged, and each current unit row gives one entry.
        return _db.CurrentUnits(holderId)
                  .Select(x => new UserUnitRoleViewModel { CommonholdId = x.CodCondominio, UnitId = x.CodFraccao, Role = x.TipoPagador })
                  .ToList();
    }
}
