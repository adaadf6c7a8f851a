/*
 * One dialog has two modes, chosen at Load by whether Processo is null. With no Processo it lists
 * the current payers of Condominio and opens a new process for the chosen one; with a Processo it
 * lists all states and asks the controller to move the process to one of them. The caller sets
 * Condominio or Processo before showing the dialog. On success DialogResult is OK, and after
 * opening a process, Processo holds the new one.
 */
using System;
using System.Windows.Forms;
using VELTADEX.Controllers;
using VELTADEX.Controllers.Contencioso;
using VELTADEX.DTO;
using static VELTADEX.DTO.ContenciosoEstadoKey;

namespace VELTADEX.Views.Contencioso
{
    /// <summary>
    /// Opens a debt-collection process for a payer of Condominio, or moves the given Processo to
    /// another state (the controller refuses transitions its state machine does not allow).
    /// </summary>
    public partial class frmProcessoContencioso : Form
    {
        private readonly ContenciosoProcessoController _controllerProcesso;

        public frmProcessoContencioso(ContenciosoProcessoController contenciosoProcessoController)
        {
            InitializeComponent();
            _controllerProcesso = contenciosoProcessoController;
        }

        public CondominioKey Condominio { get; set; }

        public ContenciosoProcessoKey Processo { get; set; }

        private void frmProcessoContencioso_Load(object sender, EventArgs e)
        {
            groupNovo.Visible = Processo == null;
            groupProcesso.Visible = Processo != null;
            // New mode reads Condominio.ID, so Condominio must be set whenever Processo is null.
            if (Processo == null)
            {
                Text = $"Novo processo - {Condominio}";
                cbPagadores.DataSource = PagadorController.GetPagadoresAtuaisByCondominio(Condominio.ID);
                cbPagadores.DisplayMember = "Nome";
            }
            else
            {
                Text = $"Processo {Processo.ID}";
                lblProcesso.Text = $"{Processo.Condominio} - {Processo.Pagador}, desde {Processo.DataInicio:d}";
                cbEstados.DataSource = ContenciosoEstadosController.GetEstados();
                cbEstados.DisplayMember = "Nome";
            }
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            if (!(cbPagadores.SelectedItem is PagadorView pagador))
            {
                MessageBox.Show("Selecione o pagador", "Dados incompletos");
                return;
            }
            try
            {
                // Only the date part of each picker is passed, so any time of day the pickers
                // carry is dropped.
                Processo = _controllerProcesso.CreateProcesso(Condominio, pagador.GetKey(), dtInicioDivida.Value.Date, dtFimDivida.Value.Date);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro ao abrir o processo");
            }
        }

        private void btnAlterarEstado_Click(object sender, EventArgs e)
        {
            // With no state selected, the click does nothing.
            if (!(cbEstados.SelectedItem is ContenciosoEstadoKey estado))
                return;
            // The first element of the state key's ID is cast to ContenciosoEstados. A false
            // return leaves the dialog open with a message naming the refused state.
            if (_controllerProcesso.UpdateEstadoProcesso(Processo, (ContenciosoEstados)estado.ID[0]))
                DialogResult = DialogResult.OK;
            else
                MessageBox.Show($"Não é possível passar o processo para o estado {estado.Nome}", "Estado inválido");
        }
    }
}
