/*
 * One expense line: category label, date and total amount.
 */
namespace VELTADEX.PortalCondomino.Models;

public class DespesasLinhaModel
{
    public string Rubrica { get; set; }
    public DateTime Data { get; set; }
    public decimal Total { get; set; }
}
