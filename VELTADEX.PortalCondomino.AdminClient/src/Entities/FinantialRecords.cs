// Tables of the desktop's main database (VELTADEX.DAL's EDMX classes of the same names), with the columns
// the portal reads, and the receipts as the portal shows them.
namespace VELTADEX.PortalCondomino.Entities.FinantialRecords;

/// <summary>
/// A notice (aviso) of an amount due; Debito is what is still unpaid.
/// </summary>
public class TAviso
{
    public int CodAviso { get; set; }
    public string CodCondominio { get; set; }
    public int? NAviso { get; set; }
    public DateTime? DtEmissao { get; set; }
    public string CodFraccao { get; set; }
    public DateTime? DtVencimento { get; set; }
    public int? CodPagador { get; set; }
    public string Descricao { get; set; }
    public decimal? Valor { get; set; }
    public decimal? Debito { get; set; }
}

/// <summary>
/// A credit of a payer; Credito is what is still unused.
/// </summary>
public class TCredito
{
    public int CodCredito { get; set; }
    public string CodCondominio { get; set; }
    public string CodFraccao { get; set; }
    public DateTime? Data { get; set; }
    public int? CodPagador { get; set; }
    public decimal? Valor { get; set; }
    public decimal? Credito { get; set; }
}

public class TRecibo
{
    public int CodRecibo { get; set; }
    public string CodCondominio { get; set; }
    public int? NRecibo { get; set; }
    public DateTime? Data { get; set; }
    public int? CodPagador { get; set; }
    public decimal? Valor { get; set; }
}

/// <summary>
/// A line of a receipt: the document it pays (CodDoc, a notice) and the amount.
/// </summary>
public class TLinhasRecibo
{
    public int CodRecibo { get; set; }
    public int CodDoc { get; set; }
    public decimal? Valor { get; set; }
    public string TipoDoc { get; set; }
}

public class TDespesa
{
    public int CodDespesa { get; set; }
    public string CodCondominio { get; set; }
    public int? CodRubrica { get; set; }
    public DateTime? DtDesp { get; set; }
    public DateTime? DtPag { get; set; }
    public decimal? Valor { get; set; }
    public string Descricao { get; set; }
}

/// <summary>
/// An expense or revenue heading.
/// </summary>
public class TRubrica
{
    public int CodRubrica { get; set; }
    public string Nome { get; set; }
}

public class Receipt
{
    public int Id { get; set; }
    public int? Number { get; set; }
    public DateTime? Date { get; set; }
    public decimal Value { get; set; }
}

public class ReceiptDetail
{
    public int ReceiptId { get; set; }
    public int DocumentId { get; set; }
    public string DocumentType { get; set; }
    public string Description { get; set; }
    public decimal Value { get; set; }
}
