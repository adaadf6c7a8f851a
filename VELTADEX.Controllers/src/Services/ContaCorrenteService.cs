/*
 * Builds a payer's current-account statement for one condominium by calling the
 * pr_CalculaContaCorrente procedure through a short-lived entity context. Each returned row
 * becomes a ContaCorrenteLinha, and any failure is logged and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.DTO;
using VELTADEX.UTL;
using Serilog;
using VELTADEX.DAL;

namespace VELTADEX.Services
{
    public class ContaCorrenteService
    {
        static readonly ILogger log = Log.ForContext<ContaCorrenteService>();

        public static List<ContaCorrenteLinha> GetContaCorrente(CondominioKey condo, PagadorKey pagador)
        {
            try
            {
                using (var conn = new VELTADEXEntitiesContext())
                {
                    // The cutoff is the end of the current day, so entries dated later today are
                    // included. DataDocumento.Value throws on a row with no date. Code and type
                    // are joined with a space, so a null part becomes empty.
                    return conn.pr_CalculaContaCorrente(pagador.ID, condo.ID, DateTime.Now.ToDayEnd()).Select(contas => new ContaCorrenteLinha()
                    {
                        Documento = contas.CodigoDocumento + " " + contas.TipoDocumento,
                        DocumentoRelacao = contas.CodigoDocumentoRelacao + " " + contas.TipoDocumentoRelacao,
                        Fracao = new FracaoKey() { ID = contas.CodFraccao, Nome = contas.Nome },
                        DataRegisto = contas.DataDocumento.Value,
                        Descricao = contas.Descricao,
                        Saldo = contas.Saldo,
                        Valor = contas.Valor
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Unlike CreditoService, the exception reaches the caller after logging.
                throw;
            }
        }
    }
}
