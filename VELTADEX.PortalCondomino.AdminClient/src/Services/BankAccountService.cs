/*
 * Reads a commonhold's main bank account from the main database by joining its account links to
 * the account rows and projecting the bank details.
 */
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient.Services;

public class BankAccountService : IBankAccountService
{
    private readonly IGCIContext _db;

    public BankAccountService(IGCIContext db)
    {
        _db = db;
    }

    public BankAccountViewModel GetMainBankAccount(string commonholdId)
    {
        // Only the link flagged ContaPrincipal counts; when there is none, the result is null.
        return (from cc in _db.TContaCondom.AsNoTracking()
                join c in _db.TConta.AsNoTracking() on cc.CodConta equals c.CodConta
                where cc.CodCondominio == commonholdId && cc.ContaPrincipal == true
                select new BankAccountViewModel { Bank = c.Banco, AccountHolder = c.Titular, AccountNumber = c.Conta, Iban = c.NIB })
               .FirstOrDefault();
    }
}
