/*
 * Lets the user pick a debt-state litigation process for the Condominio and Pagador set on the
 * form, choose a date range and generate the MinutaJP document for it. Load fills the combo from
 * the controller, and each selection presets the two date pickers. The two checkboxes switch the
 * pickers on or off. Gerar runs MinutaJP validation and asks the user about each missing
 * prerequisite; it generates only when every flag has been cleared, then sets DialogResult and
 * closes the form.
 */
using VELTADEX.Controllers.Contencioso;
using VELTADEX.DTO;
using VELTADEX.DTO.Contencioso;
using VELTADEX.Documents;
using VELTADEX.UTL;
using System;
using System.Windows.Forms;

namespace VELTADEX.Views
{
    public partial class frmMinutaJP : Form
    {
        /// <summary>
        /// Used only on Load, to list the processes offered in the combo.
        /// </summary>
        private readonly ContenciosoProcessoController _contenciosoProcesso;

        /// <summary>
        /// Must be assigned before the form is shown, because Load passes both keys to
        /// GetProcessos.
        /// </summary>
        public CondominioKey Condominio { get; set; }
        public PagadorKey Pagador { get; set; }

        /// <summary>
        /// Does both the prerequisite validation and the document generation for the chosen
        /// process.
        /// </summary>
        private readonly MinutaJP _minutaJP;

        public frmMinutaJP(ContenciosoProcessoController contenciosoProcesso, MinutaJP minutaJP)
        {
            InitializeComponent();

            _minutaJP = minutaJP;
            _contenciosoProcesso = contenciosoProcesso;
        }

        private void frmMinutaJP_Load(object sender, EventArgs e)
        {
            // Only processes in the Divida state are listed.
            var lstProcessos = _contenciosoProcesso.GetProcessos(Condominio, Pagador, DTO.ContenciosoEstadoKey.ContenciosoEstados.Divida);
            // Binding the list selects its first item, which raises SelectedIndexChanged and
            // presets the date pickers.
            cbProcesso.DataSource = lstProcessos;
            cbProcesso.ValueMember = "ID";
            cbProcesso.DisplayMember = "Nome";
        }

        async private void btnGerar_Click(object sender, EventArgs e)
        {
            
            // The cast yields null when nothing is selected or the item is not a
            // ContenciosoProcessoEstadoView.
            var DTOProcesso = cbProcesso.SelectedItem as ContenciosoProcessoEstadoView;
            var validacao = _minutaJP.ValidarCondicoes(DTOProcesso);
            // Codigo is a set of bit flags. Each block below tests one bit and, if the user
            // presses OK, removes it with & ~flag. Example: with the nomeação and RP bits set,
            // accepting the first prompt and cancelling the second leaves only the RP bit, so
            // Codigo stays not Ok and nothing is generated.
            if (validacao.Codigo != MinutaJP.MinutaJPValidacao.Ok)
            {
                // The prompts are independent, so cancelling one does not stop the later ones from
                // being shown.
                if ((validacao.Codigo & MinutaJP.MinutaJPValidacao.DAF_AtaAgNomeacaoEmFalta) == MinutaJP.MinutaJPValidacao.DAF_AtaAgNomeacaoEmFalta)
                    if (MessageBox.Show($"Deve primeiro definir a ata de nomeação do condominio!{Environment.NewLine}Deseja ignorar?", "Documentos em falta", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        validacao.Codigo = validacao.Codigo & ~MinutaJP.MinutaJPValidacao.DAF_AtaAgNomeacaoEmFalta;

                if ((validacao.Codigo & MinutaJP.MinutaJPValidacao.DAF_AtaAgRegraEmFalta) == MinutaJP.MinutaJPValidacao.DAF_AtaAgRegraEmFalta)
                    if (MessageBox.Show($"Deve primeiro definir a ata de aplicação da regra dos 500€ do condominio!{Environment.NewLine}Deseja ignorar?", "Documentos em falta", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        validacao.Codigo = validacao.Codigo & ~MinutaJP.MinutaJPValidacao.DAF_AtaAgRegraEmFalta;

                if ((validacao.Codigo & MinutaJP.MinutaJPValidacao.DAF_ContribuinteEmFalta) == MinutaJP.MinutaJPValidacao.DAF_ContribuinteEmFalta)
                    if (MessageBox.Show($"Deve primeiro indexar o número de contribuinte do condominio!{Environment.NewLine}Deseja ignorar?", "Documentos em falta", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        validacao.Codigo = validacao.Codigo & ~MinutaJP.MinutaJPValidacao.DAF_ContribuinteEmFalta;

                if ((validacao.Codigo & MinutaJP.MinutaJPValidacao.DEF_DocAtaAgNomeacaoEmFalta) == MinutaJP.MinutaJPValidacao.DEF_DocAtaAgNomeacaoEmFalta)
                    if (MessageBox.Show($"Deve primeiro indexar o documento da ata de nomeação do condominio!{Environment.NewLine}Deseja ignorar?", "Documentos em falta", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        validacao.Codigo = validacao.Codigo & ~MinutaJP.MinutaJPValidacao.DEF_DocAtaAgNomeacaoEmFalta;

                if ((validacao.Codigo & MinutaJP.MinutaJPValidacao.DEF_DocAtaAgRegraEmFalta) == MinutaJP.MinutaJPValidacao.DEF_DocAtaAgRegraEmFalta)
                    if (MessageBox.Show($"Deve primeiro indexar o documento da ata da Regra dos 500€ do condominio!{Environment.NewLine}Deseja ignorar?", "Documentos em falta", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        validacao.Codigo = validacao.Codigo & ~MinutaJP.MinutaJPValidacao.DEF_DocAtaAgRegraEmFalta;

                // The message names the assembly held in validacao.AssembleiaNomeacao, so the user
                // knows which minutes lack a proof.
                if ((validacao.Codigo & MinutaJP.MinutaJPValidacao.DEF_MapaEnvioADAtaAgNomeacaoEmFalta) == MinutaJP.MinutaJPValidacao.DEF_MapaEnvioADAtaAgNomeacaoEmFalta)
                    if (MessageBox.Show($"Deve primeiro indexar o comprovativo de AR da ata {(validacao.AssembleiaNomeacao).ToString()} de nomeação!{Environment.NewLine}Deseja ignorar?", "Documentos em falta", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        validacao.Codigo = validacao.Codigo & ~MinutaJP.MinutaJPValidacao.DEF_MapaEnvioADAtaAgNomeacaoEmFalta;

                if ((validacao.Codigo & MinutaJP.MinutaJPValidacao.DEF_ConvocatoriaADAtaAgNomeacaoEmFalta) == MinutaJP.MinutaJPValidacao.DEF_ConvocatoriaADAtaAgNomeacaoEmFalta)
                    if (MessageBox.Show($"Deve primeiro indexar o comprovativo de convocatória da ata {(validacao.AssembleiaNomeacao).ToString()} de nomeação!{Environment.NewLine}Deseja ignorar?", "Documentos em falta", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        validacao.Codigo = validacao.Codigo & ~MinutaJP.MinutaJPValidacao.DEF_ConvocatoriaADAtaAgNomeacaoEmFalta;

                if ((validacao.Codigo & MinutaJP.MinutaJPValidacao.DEF_MapaEnvioADAtaAgRegraEmFalta) == MinutaJP.MinutaJPValidacao.DEF_MapaEnvioADAtaAgRegraEmFalta)
                    if (MessageBox.Show($"Deve primeiro indexar o comprovativo de AR da ata {(validacao.AssembleiaRegra500).ToString()} de Regra dos 500€!{Environment.NewLine}Deseja ignorar?", "Documentos em falta", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        validacao.Codigo = validacao.Codigo & ~MinutaJP.MinutaJPValidacao.DEF_MapaEnvioADAtaAgRegraEmFalta;

                if ((validacao.Codigo & MinutaJP.MinutaJPValidacao.DEF_ConvocatoriaADAtaAgRegraEmFalta) == MinutaJP.MinutaJPValidacao.DEF_ConvocatoriaADAtaAgRegraEmFalta)
                    if (MessageBox.Show($"Deve primeiro indexar o comprovativo de convocatória da ata {(validacao.AssembleiaRegra500).ToString()} de Regra dos 500€!{Environment.NewLine}Deseja ignorar?", "Documentos em falta", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        validacao.Codigo = validacao.Codigo & ~MinutaJP.MinutaJPValidacao.DEF_ConvocatoriaADAtaAgRegraEmFalta;

                if ((validacao.Codigo & MinutaJP.MinutaJPValidacao.DEF_RPEmFalta) == MinutaJP.MinutaJPValidacao.DEF_RPEmFalta)
                    if (MessageBox.Show($"Deve primeiro indexar o(s) Registo(s) Predial(ais) do condómino!{Environment.NewLine}Deseja ignorar?", "Documentos em falta", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        validacao.Codigo = validacao.Codigo & ~MinutaJP.MinutaJPValidacao.DEF_RPEmFalta;

                // Bad is a generic failure bit and is handled like the specific ones, so the user
                // can also override it.
                if ((validacao.Codigo & MinutaJP.MinutaJPValidacao.Bad) == MinutaJP.MinutaJPValidacao.Bad)
                    if (MessageBox.Show($"Ocorreu um erro genérico de validação das condições de criação do documento!{Environment.NewLine}Deseja ignorar?", "Documentos em falta", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        validacao.Codigo = validacao.Codigo & ~MinutaJP.MinutaJPValidacao.Bad;
            }

            // The && short-circuits, so GerarMinutaAsync runs only when all flags are cleared.
            // With Desde Sempre checked, null is passed as the start date. The end date always
            // comes from dtpMax through ToDayEnd, even while that picker is disabled.
            if (validacao.Codigo == MinutaJP.MinutaJPValidacao.Ok
                && !await _minutaJP.GerarMinutaAsync(DTOProcesso,
                                                    chkLimiteInicio.Checked ? (DateTime?)null : dtpMin.Value,
                                                    dtpMax.Value.ToDayEnd()))
            {
                // Shown only when generation was attempted and returned false.
                MessageBox.Show("Ocorreu um erro ao gerar o documento!", "Minuta JP", MessageBoxButtons.OK);
            }

            // OK depends only on validation, so a failed generation still closes with OK. Any
            // uncleared flag closes the form with Abort.
            DialogResult = validacao.Codigo == MinutaJP.MinutaJPValidacao.Ok ? DialogResult.OK : DialogResult.Abort;
            Close();
        }

        private void cbProcesso_SelectedIndexChanged(object sender, EventArgs e)
        {
            var DTOProcesso = cbProcesso.SelectedItem as ContenciosoProcessoEstadoView;
            // With no debt start date, the picker falls back to its own MinDate.
            dtpMin.Value = DTOProcesso.DataInicioDivida ?? dtpMin.MinDate;
            // When DataFimDivida has a value, the end is taken from the current time through
            // ToDayEnd; otherwise it is the picker's MaxDate.
            dtpMax.Value = DTOProcesso.DataFimDivida != null ? DateTime.Now.ToDayEnd() : dtpMax.MaxDate;
        }

        private void chkVincendas_CheckedChanged(object sender, EventArgs e)
        {
            // A checked Vincendas only locks the picker. Its current value is still sent as the
            // end date.
            dtpMax.Enabled = !chkVincendas.Checked;
        }

        private void chkLimiteInicio_CheckedChanged(object sender, EventArgs e)
        {
            // While Desde Sempre is checked, the start picker is locked and Gerar passes no start
            // date.
            dtpMin.Enabled = !chkLimiteInicio.Checked;
        }
    }
}
