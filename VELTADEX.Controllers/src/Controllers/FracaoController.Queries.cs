/*
 * Provides FracaoController with its base unit query as an IQueryable, so callers can add
 * conditions before it reaches the database.
 */
using System.Linq;
using VELTADEX.DAL;
using VELTADEX.DTO;

namespace VELTADEX.Controllers
{
    public partial class FracaoController
    {
        /// <summary>
        /// The units with their commonhold, zone and owner (a unit without owner has owner 0).
        /// </summary>
        private static IQueryable<Fracao> GetQueryBase(IGCIEntitiesContext dbContext)
        {
            // The inner join drops units whose commonhold is missing. Zone and owner are left
            // joins that fall back to ID 0 and a null name. ID and CodFracao both carry the unit
            // code, and Nome and Descricao both carry the unit name.
            return from f in dbContext.TFraccao
                   join c in dbContext.TCondominio on f.CodCondominio equals c.CodCondominio
                   join z in dbContext.TZona on f.CodZona equals (int?)z.CodZona into zonas
                   from z in zonas.DefaultIfEmpty()
                   join p in dbContext.TPagador on f.CodProprietario equals (int?)p.CodPagador into proprietarios
                   from p in proprietarios.DefaultIfEmpty()
                   select new Fracao
                   {
                       ID = f.CodFraccao,
                       Nome = f.Nome,
                       Descricao = f.Nome,
                       CodCondominio = f.CodCondominio,
                       CodFracao = f.CodFraccao,
                       Condominio = new CondominioKey { ID = c.CodCondominio, Nome = c.Nome },
                       Zona = new ZonaCondominioKey { ID = z == null ? 0 : z.CodZona, Nome = z == null ? null : z.Nome },
                       Proprietario = new PagadorKey { ID = p == null ? 0 : p.CodPagador, Nome = p == null ? null : p.Nome },
                       Permilagem = f.Permilagem,
                       Area = f.Area,
                       Votos = f.NVotos,
                       QuotaP = f.QuotaOrc,
                       QuotaS = f.QuotaSeg
                   };
        }
    }
}
