/*
 * Wraps a holder repository and a notification service to read, list and update holder records and
 * to send a message asking for a holder's data to be changed. A holder read through GetHolderAsync
 * comes back with its contact and tax fields trimmed. Listing always sets the filter's type to Any
 * first. Dispose releases the notification service, so this service owns that dependency once
 * constructed.
 */
using VELTADEX.Controllers.Services;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities;
using VELTADEX.Entities.Interfaces;
using VELTADEX.Entities.People;
using DAL = VELTADEX.DAL;
using Serilog;
using System;
using System.Net;
using System.Threading.Tasks;
using VELTADEX.UTL.Helper;

namespace VELTADEX.Services.Entities
{
    public class HolderService : BaseService, IHolderService, IDisposable
    {
        private static readonly ILogger log = Log.ForContext<HolderService>();
        public IRepository<Holder, FilterHolder> HolderRepository { get; set; }
        public INotificationService NotificationService { get; set; }

        public HolderService(IRepository<Holder, FilterHolder> repoHolder,
                             INotificationService notification)
        {
            HolderRepository = repoHolder;
            NotificationService = notification;
        }

        public virtual async Task<Holder> GetHolderAsync(int id)
        {
            var holder = await HolderRepository.Get(id);
            // Only these six fields are trimmed; Name and Address are returned as stored, and a
            // null field stays null through the ?. operator.
            holder.Email = holder.Email?.Trim();
            holder.IdNumber = holder.IdNumber?.Trim();
            holder.PhoneNumber = holder.PhoneNumber?.Trim();
            holder.SpouseEmail = holder.SpouseEmail?.Trim();
            holder.SpouseVATNumber = holder.SpouseVATNumber?.Trim();
            holder.VATNumber = holder.VATNumber?.Trim();

            return holder;
        }

        public System.Collections.Generic.ICollection<Holder> GetHolders(FilterHolder filter)
        {
            // This overwrites any FilterType the caller set, and it changes the caller's own
            // filter object, so a reused instance keeps Any afterwards.
            filter.FilterType = FilterType.Any;
            return HolderRepository.List(filter);
        }

        public async Task<Result> UpdateHolderAsync(Holder holder)
        {
            return new Result(await HolderRepository.Update(holder));
        }

        /// <summary>
        /// originalVAT identifies the requester in the text, while the table shows the new values.
        /// Every interpolated value is HTML-encoded so that field contents cannot change the markup
        /// of the message body.
        /// </summary>
        public Result NotifyUpdatedData(string originalVAT, Holder holder)
        {
            return NotificationService.SendMessageToServico("Portal do Condóminio - Pedido de alteração de dados pessoais",
                                                            $@"
O utilizador com o NIF {WebUtility.HtmlEncode(originalVAT)} pretende alterar os dados pessoais para:
<br>
<br>
<table>
<tr>
    <td><b>Nome:</b></td><td>{WebUtility.HtmlEncode(holder.Name)}</td>
</tr>
<tr>
    <td><b>Email:</b></td><td>{WebUtility.HtmlEncode(holder.Email)}</td>
</tr>
<tr>
    <td><b>Morada:</b></td><td>{WebUtility.HtmlEncode(holder.Address)}</td>
</tr>
<tr>
    <td><b>Telefones:</b></td><td>{WebUtility.HtmlEncode(holder.PhoneNumber)}</td>
</tr>
<tr>
    <td><b>BI:</b></td><td>{WebUtility.HtmlEncode(holder.IdNumber)}</td>
</tr>
<tr>
    <td><b>NIF:</b></td><td>{WebUtility.HtmlEncode(holder.VATNumber)}</td>
</tr>
</table>", true);
        }

        public void Dispose()
        {
            // Only the notification service is disposed; the repository is not released here.
            NotificationService?.Dispose();
        }
    }
}
