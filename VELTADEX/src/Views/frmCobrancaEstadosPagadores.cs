using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.DTO;
using VELTADEX.Entities.Charges;
using VELTADEX.Interfaces;
using VELTADEX.Services.Charges;
using VELTADEX.Services.Contencioso;

namespace VELTADEX.Views
{
    /// <summary>
    /// Sets the collection state of each payer of a commonhold; an empty state removes it.
    /// </summary>
    public partial class frmCobrancaEstadosPagadores : Form
    {
        private readonly ChargeService _serviceCharge;
        private readonly ICondominioService _serviceCondominio;
        private List<CobrancaEstadoKey> _opcoes;
        private List<CobrancaEstadoView> _estados = new List<CobrancaEstadoView>();

        public frmCobrancaEstadosPagadores(ChargeService chargeService, ICondominioService condominioService)
        {
            InitializeComponent();
            _serviceCharge = chargeService;
            _serviceCondominio = condominioService;
        }

        private async void frmCobrancaEstadosPagadores_Load(object sender, EventArgs e)
        {
            try
            {
                cbCondominio.DataSource = await _serviceCondominio.GetCondominios(CondominioKey.EstadoCondominio.InVigor);
                _opcoes = (await _serviceCharge.GetChargeStatuses()).Cast<ChargeStatus>()
                    .Select(s => new CobrancaEstadoKey { ID = s.Id, Nome = s.Description, Descricao = s.DocumentText }).ToList();
                // ID 0 is the empty choice: the payer is left without a state.
                colEstado.DataSource = new[] { new CobrancaEstadoKey { ID = 0, Nome = string.Empty } }.Concat(_opcoes).ToList();
                colEstado.DisplayMember = "Nome";
                colEstado.ValueMember = "ID";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro ao consultar os estados de cobrança");
            }
        }

        private void btnCarregar_Click(object sender, EventArgs e)
        {
            if (!(cbCondominio.SelectedItem is CondominioKey condominio))
                return;
            _estados = _serviceCharge.GetEstados(condominio).OrderBy(sel => sel.Pagador.Nome).ToList();
            dgvEstados.Rows.Clear();
            foreach (var estado in _estados)
                dgvEstados.Rows.Add(estado.Pagador.Nome, estado.Estado?.ID ?? 0);
        }

        /// <summary>
        /// The service removes rows whose state is null, updates rows with an ID and adds rows
        /// with ID 0, so a payer without a state row (ID -1) gets ID 0 when one is chosen.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            dgvEstados.EndEdit();
            for (int i = 0; i < _estados.Count; i++)
            {
                var id = (int)dgvEstados.Rows[i].Cells[colEstado.Index].Value;
                _estados[i].Estado = _opcoes.FirstOrDefault(sel => sel.ID == id && id != 0);
                if (_estados[i].ID == -1 && _estados[i].Estado != null)
                    _estados[i].ID = 0;
            }
            _serviceCharge.UpdateEstadosCondominio(_estados);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
