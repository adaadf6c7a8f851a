using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers.ViewModels;
using VELTADEX.DTO;
using VELTADEX.Interfaces;
using VELTADEX.Services.Entidades;

namespace VELTADEX.Views.Documentos
{
    /// <summary>
    /// Picks a commonhold's payers that get a circular and how each one gets it: by e-mail, by
    /// letter (simple, registered or registered with receipt) and with or without its debts. The
    /// channels start as each payer's preference; payers left with no channel are not recipients.
    /// </summary>
    public partial class frmCircularesRemetentes : Form
    {
        private readonly ICondominioService _condominioService;
        private readonly ILegacyPagadorService _pagadorService;
        private List<UnitStakeholderView> _pagadores = new List<UnitStakeholderView>();

        public CondominioKey Condominio { get; private set; }

        public IEnumerable<UnitStakeholderView> Remetentes => _pagadores.Where(x => x.NotificationByEmail || x.NotificationByPaper).ToList();

        public frmCircularesRemetentes(IServicesProvider provider)
        {
            InitializeComponent();
            _condominioService = provider.Resolve<ICondominioService>();
            _pagadorService = provider.Resolve<ILegacyPagadorService>();
        }

        /// <summary>
        /// The commonhold shown when the form opens (it can still be changed there).
        /// </summary>
        public void ChangeCommonhold(CondominioKey condominio)
        {
            Condominio = condominio;
        }

        private async void frmCircularesRemetentes_Load(object sender, EventArgs e)
        {
            await ctlCondominio.LoadDataAsync(_condominioService).ConfigureAwait(true);
            if (Condominio != null)
                ctlCondominio.SelectedItem = Condominio;
        }

        private void ctlCondominio_Selected(object sender, EventArgs e)
        {
            Condominio = ctlCondominio.SelectedItem;
            _pagadores = Condominio == null ? new List<UnitStakeholderView>()
                : _pagadorService.GetPagadoresViewByCondominio(Condominio.ID).OrderBy(x => x.UnitName).ToList();
            dgvRemetentes.DataSource = _pagadores;
        }

        private void dgvRemetentes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvRemetentes.IsCurrentCellDirty)
                dgvRemetentes.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvRemetentes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A letter goes one way only: ticking one kind clears the other two.
            var kinds = new[] { colSimples, colRegistada, colRegistadaAR };
            if (e.RowIndex < 0 || !kinds.Any(c => c.Index == e.ColumnIndex) || !(bool)dgvRemetentes[e.ColumnIndex, e.RowIndex].Value)
                return;
            var pagador = (UnitStakeholderView)dgvRemetentes.Rows[e.RowIndex].DataBoundItem;
            pagador.NotificationSimple = e.ColumnIndex == colSimples.Index;
            pagador.NotificationRegistered = e.ColumnIndex == colRegistada.Index;
            pagador.NotificationRegisteredAndConfirmed = e.ColumnIndex == colRegistadaAR.Index;
            dgvRemetentes.InvalidateRow(e.RowIndex);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (Condominio == null)
            {
                MessageBox.Show("Seleccione um condomínio!", "Remetentes");
                return;
            }
            if (!Remetentes.Any())
            {
                MessageBox.Show("Não foi seleccionado nenhum remetente (email ou carta)!", "Remetentes");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
