/*
 * Edits one equipment of a condominium, where the contract type, start date and duration drive the
 * due date, and saves it through the equipment service. Load binds both combo boxes and, when
 * editing, copies the stored equipment into the controls. Gravar checks the three required fields,
 * builds a new Equipamento, and calls Insert or Update according to Contexto. Condominio,
 * Equipamento and Contexto must be set before the form loads, because Load reads them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Controllers.Entidades;
using VELTADEX.DTO;
using VELTADEX.DTO.Equipamentos;
using VELTADEX.DTO.Keys.Entidades;
using VELTADEX.DTO.Keys.Equipamentos;
using VELTADEX.Helpers;
using VELTADEX.Services.Equipamentos;
using VELTADEX.Views.Alertas;

namespace VELTADEX.Views.Equipamentos
{
    /// <summary>
    /// Creates (Context.Insert) or edits (Context.Update, Equipamento set) one equipment of
    /// Condominio and its maintenance contract. Closes with OK once saved.
    /// </summary>
    public partial class frmEquipamentoEditar : Form
    {
        public enum Context { Insert, Update }

        private readonly IEquipamentoService _equipamentoService;
        private readonly IEquipamentoContratoTipoService _tipoService;
        private readonly FornecedorController _fornecedorController;
        private readonly IFormOpener _formOpener;

        public CondominioKey Condominio { get; set; }
        public Equipamento Equipamento { get; set; }
        public Context Contexto { get; set; }

        public frmEquipamentoEditar(IEquipamentoService equipamentoService, IEquipamentoContratoTipoService tipoService, FornecedorController fornecedorController, IFormOpener formOpener)
        {
            InitializeComponent();
            _equipamentoService = equipamentoService;
            _tipoService = tipoService;
            _fornecedorController = fornecedorController;
            _formOpener = formOpener;
        }

        private void frmEquipamentoEditar_Load(object sender, EventArgs e)
        {
            Text = (Contexto == Context.Insert ? "Novo equipamento - " : "Editar equipamento - ") + Condominio;
            // Only the condominium's own suppliers can maintain its equipment.
            cbFornecedor.DataSource = _fornecedorController.GetFornecedoresKeys(Condominio).OrderBy(f => f.Nome).ToList();
            cbTipoContrato.DataSource = _tipoService.GetEquipamentosContratosTipos().OrderBy(t => t.Nome).ToList();
            // Both lists show Nome and use ID as the value. The SelectedValue assignments below
            // match these IDs, and they use 0 when the stored equipment has no supplier or type.
            cbTipoContrato.DisplayMember = cbFornecedor.DisplayMember = "Nome";
            cbTipoContrato.ValueMember = cbFornecedor.ValueMember = "ID";

            if (Contexto == Context.Update && Equipamento != null)
            {
                txtNome.Text = Equipamento.Nome;
                txtDescricao.Text = Equipamento.Descricao;
                cbFornecedor.SelectedValue = Equipamento.Fornecedor?.ID ?? 0;
                // Selecting the type fires cbTipoContrato_SelectedIndexChanged, which overwrites
                // the duration with the type's default. Each of the next two assignments also
                // recalculates the due date through Contrato_ValueChanged. For that reason the
                // stored duration and then the stored due date are written last, after those
                // handlers have run.
                cbTipoContrato.SelectedValue = Equipamento.TipoContrato?.ID ?? 0;
                dtpInicio.Value = Equipamento.DataInicioContrato ?? Equipamento.DataVencimentoContrato;
                numDuracao.Value = Equipamento.DuracaoContrato ?? 0;
                dtpVencimento.Value = Equipamento.DataVencimentoContrato;
            }
            else
                cbFornecedor.SelectedIndex = -1;
        }

        // A contract type chosen brings its usual duration.
        private void cbTipoContrato_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DefaultDuracao has to lie within the picker's 0 to 1200 range, since NumericUpDown
            // throws when Value is set outside Minimum and Maximum.
            if (cbTipoContrato.SelectedItem is EquipamentoContratoTipoKey tipo)
                numDuracao.Value = tipo.DefaultDuracao;
        }

        private void Contrato_ValueChanged(object sender, EventArgs e)
        {
            // AddMonths clamps to the month's last day, so a start on the 31st with a duration of
            // 1 lands on the last day of a shorter next month. With a duration of 0, the due date
            // equals the start date.
            dtpVencimento.Value = dtpInicio.Value.AddMonths((int)numDuracao.Value);
        }

        private void btnAlerta_Click(object sender, EventArgs e)
        {
            // Without a chosen contract type the click does nothing.
            if (!(cbTipoContrato.SelectedItem is EquipamentoContratoTipoKey tipo))
                return;
            _formOpener.ShowDialog<frmAlertaEquipamentoEditar>(this, form =>
            {
                form.Condominio = Condominio;
                form.TipoContrato = tipo;
            });
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtNome.Text) || !(cbFornecedor.SelectedItem is FornecedorKey fornecedor) || !(cbTipoContrato.SelectedItem is EquipamentoContratoTipoKey tipo))
            {
                MessageBox.Show("Deve indicar o nome, o fornecedor e o tipo de contrato do equipamento!", "Dados em falta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Id stays 0 for an insert and reuses the loaded equipment's Id for an update. Dates
            // are cut to .Date so the time of day held by the pickers is dropped.
            var equipamento = new Equipamento
            {
                Id = Contexto == Context.Update ? Equipamento.Id : 0,
                Nome = txtNome.Text.Trim(),
                Descricao = txtDescricao.Text,
                Condominio = Condominio,
                Fornecedor = fornecedor,
                TipoContrato = tipo,
                DataInicioContrato = dtpInicio.Value.Date,
                DuracaoContrato = (int)numDuracao.Value,
                DataVencimentoContrato = dtpVencimento.Value.Date
            };
            var result = Contexto == Context.Insert ? _equipamentoService.Insert(equipamento) : _equipamentoService.Update(equipamento);
            if (!result.Success)
            {
                MessageBox.Show(string.IsNullOrEmpty(result.Message) ? "Não foi possível gravar o equipamento!" : result.Message, "Erro ao gravar equipamento", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The Equipamento property takes the new object only after a successful save, so the
            // caller can read the saved values once the dialog returns OK.
            Equipamento = equipamento;
            DialogResult = DialogResult.OK;
        }
    }
}
