using System;
using System.Linq;
using VELTADEX.DAL;
using VELTADEX.DTO;

namespace VELTADEX.Controllers
{
    /// <summary>
    /// The condominium's minutes of the administrator's nomination and of the 500€ rule, kept by
    /// minute number in TCondominioExt.
    /// </summary>
    public class CondominioController : BaseController
    {
        public static CondominioAtasView GetCondominio(CondominioKey condominio)
        {
            using (var ctx = new VELTADEXEntitiesContext())
            {
                var atas = ctx.CondominioAtas.Single(c => c.CodCondominio == condominio.ID);
                return new CondominioAtasView
                {
                    Condominio = condominio,
                    Nomeacao = atas.NomeacaoAta == null ? null : new AssembleiaKey { ID = atas.NomeacaoAssembleia ?? 0, Ata = atas.NomeacaoAta, Data = atas.NomeacaoData ?? DateTime.MinValue, DataEnvioComprovativoAusentes = atas.NomeacaoEnvioCTT },
                    Regra500 = atas.Regra500Ata == null ? null : new AssembleiaKey { ID = atas.Regra500Assembleia ?? 0, Ata = atas.Regra500Ata, Data = atas.Regra500Data ?? DateTime.MinValue, DataEnvioComprovativoAusentes = atas.Regra500EnvioCTT }
                };
            }
        }

        /// <summary>
        /// Stores both minute numbers; the date the minute was sent to the absent owners is kept on
        /// its meeting.
        /// </summary>
        public bool Update(CondominioAtasView condominio)
        {
            using (var ctx = new VELTADEXEntitiesContext())
            {
                var ext = ctx.TCondominiosExt.SingleOrDefault(e => e.CodCondominio == condominio.Condominio.ID);
                if (ext == null)
                    ext = ctx.TCondominiosExt.Add(new TCondominioExt { CodCondominio = condominio.Condominio.ID });
                ext.NomeacaoAta = condominio.Nomeacao?.Ata;
                ext.Regra500Ata = condominio.Regra500?.Ata;
                ctx.SaveChanges();
            }
            return new[] { condominio.Nomeacao, condominio.Regra500 }.Where(a => a != null)
                .All(a => AssembleiaController.Instance.Update(a, condominio.Condominio));
        }
    }
}
