/*
 * Builds a legend panel: a fill-docked flow panel holding one bordered 120 by 40 label for each
 * payer type, in the order Entidade, Condomino, Colaborador. Each label shows the enum name on the
 * background colour Definitions.GetPagadorViewColor returns for that type.
 */
using System.Windows.Forms;
using VELTADEX.DTO;
using VELTADEX.Shared;

namespace VELTADEX.Controls
{
    /// <summary>
    /// Legend of the colours the payer grids give each payer type (Definitions.GetPagadorViewColor).
    /// </summary>
    public class ctlTipoPagadorLegenda : UserControl
    {
        public ctlTipoPagadorLegenda()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            // The types are listed by hand, so a new TipoPagador value gets no label until it is
            // added here.
            foreach (var tipo in new[] { Pagador.TipoPagador.Entidade, Pagador.TipoPagador.Condomino, Pagador.TipoPagador.Colaborador })
                panel.Controls.Add(new Label
                {
                    Text = tipo.ToString(),
                    BackColor = Definitions.GetPagadorViewColor(tipo),
                    BorderStyle = BorderStyle.FixedSingle,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Width = 120,
                    Height = 40
                });
            Controls.Add(panel);
        }
    }
}
