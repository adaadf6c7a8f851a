/*
 * Declares holder reads by id or filter and updates over a settable repository; it extends
 * IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Search;
using VELTADEX.Entities.Interfaces;
using VELTADEX.UTL.Helper;

namespace VELTADEX.Services.Entities
{
  public interface IHolderService : IDisposable
  {
    IRepository<Holder, FilterHolder> HolderRepository { get; set; }
    Task<Holder> GetHolderAsync(int id);
    ICollection<Holder> GetHolders(FilterHolder filter);
    /// <summary>
    /// Takes the VAT value from before the change alongside the holder.
    /// </summary>
    Result NotifyUpdatedData(string originalVAT, Holder holder);
    Task<Result> UpdateHolderAsync(Holder holder);
  }
}
