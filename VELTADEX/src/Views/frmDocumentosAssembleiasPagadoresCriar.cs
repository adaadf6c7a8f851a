/*
 * Shows, for one condominium and assembly, a grid of payers and their documents, where the user
 * can open a document, attach a new one through a child dialog, or delete one. Load fills the
 * header labels and calls atualizaListaDocumentos, which binds the grid to a table built by
 * DocumentManager. RowsAdded then colours each row by payer type and turns the Abrir and Anexar
 * buttons on or off per row. Nothing in this class assigns DocumentManager or
 * AssembleiaController, so the caller sets them before the form loads.
 */
using VELTADEX.Controllers;
using VELTADEX.Documents;
using VELTADEX.DTO;
using VELTADEX.Infrastructure;
using VELTADEX.Shared;
using VELTADEX.Tasks;
using VELTADEX.UTL;
using System;
using System.Linq;
using System.Windows.Forms;

namespace VELTADEX.Views
{
    public partial class frmDocumentosAssembleiasPagadoresCriar : Form
    {
        static readonly Serilog.ILogger log = Serilog.Log.ForContext<frmDocumentosAssembleiasPagadoresCriar>();
        private CondominioKey Condominio { get; set; }
        private AssembleiaKey Assembleia { get; set; }
        public DocumentManagerAssembleia DocumentManager { get; set; }
        public AssembleiaController AssembleiaController { get; set; }

        public frmDocumentosAssembleiasPagadoresCriar(CondominioKey condominio, AssembleiaKey assembleia)
        {
            InitializeComponent();
            this.Condominio = condominio;
            this.Assembleia = assembleia;
        }

        private void frmDocumentosAssembleiasPagadoresCriar_Load(object sender, EventArgs e)
        {

            lblAssembleia.Text = Assembleia.Data.ToShortDateString();
            // Ata is nullable, so a missing value shows as 0.
            lblAta.Text = Assembleia.Ata.GetValueOrDefault().ToString();
            lblCondominio.Text = Condominio.ToString();

            atualizaListaDocumentos();
        }

        private void dgvPagadores_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indices come from header clicks; only button columns are handled.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0
                && dgvPagadores.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                // Clicks on a disabled button cell are ignored, so the state set in RowsAdded is
                // what gates opening and attaching.
                if (dgvPagadores[e.ColumnIndex, e.RowIndex] is VELTADEX.Controls.DataGridViewDisableButtonCell
                    && !(dgvPagadores[e.ColumnIndex, e.RowIndex] as VELTADEX.Controls.DataGridViewDisableButtonCell).Enabled)
                { return; }

                if (string.Compare(dgvPagadores.Columns[e.ColumnIndex].Name, Abrir.Name) == 0)
                {
                    // The hidden Localizacao column is bound to the document's Name, which is what
                    // OpenIndex receives.
                    DocumentManager.OpenIndex(dgvPagadores[dgvPagadores.Columns[Localizacao.Name].Index, e.RowIndex].Value as string);
                }
                else if (string.Compare(dgvPagadores.Columns[e.ColumnIndex].Name, Anexar.Name) == 0)
                {
                    // The Pagador cell holds the Pagador object itself, cast here to the key the
                    // child dialog expects.
                    criarDocumento((PagadorKey)(dgvPagadores[dgvPagadores.Columns[Pagador.Name].Index, e.RowIndex].Value as Pagador));
                }
            }
        }

        /// <summary>
        /// The grid is reloaded after the dialog closes, whatever its result, so a newly attached
        /// document or version appears.
        /// </summary>
        private void criarDocumento(PagadorKey pagador)
        {
            using (frmDocumentosAssembleiasCriar frm = new frmDocumentosAssembleiasCriar(Condominio, Assembleia, frmDocumentosAssembleiasCriar.TipoDocumento.AvisoRecepcao, pagador, false, false))
            {
                frm.DocumentManager = DocumentManager;
                frm.AssembleiaController = AssembleiaController;
                frm.ShowDialog(this);
            }
            atualizaListaDocumentos();
        }

        private void dgvPagadores_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Skipped while the grid has no data source.
            if (dgvPagadores.DataSource != null)
            {
                try
                {
                    // Only the rows just added are processed, e.g. RowIndex 3 with RowCount 2
                    // handles rows 3 and 4.
                    for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
                    {
                        DataGridViewRow row = dgvPagadores.Rows[i];

                        // A payer without a document has a null or non-positive ID, e.g. null
                        // becomes 0, which disables Abrir, enables Anexar and blanks the date.
                        int id = ((int?)row.Cells[DocumentoId.Name].Value).GetValueOrDefault();
                        Pagador.TipoPagador tipoPagador = (row.Cells["Pagador"].Value as Pagador).Tipo;

                        dgvPagadores.Rows[i].DefaultCellStyle.BackColor = VELTADEX.Shared.Definitions.GetPagadorViewColor(tipoPagador);

                        ((row.Cells[Abrir.Name] as VELTADEX.Controls.DataGridViewDisableButtonCell).Enabled) = !(id <= 0);

                        var avisoRecepcaoAtualCell = (row.Cells[Anexar.Name] as VELTADEX.Controls.DataGridViewDisableButtonCell);
                        if (id <= 0)
                        {
                            row.Cells[DateEntry.Name].Value = string.Empty;
                            avisoRecepcaoAtualCell.Enabled = true;
                        }
                        else
                        {
                            // For an existing document, attaching is allowed only on the row that
                            // holds the latest version.
                            avisoRecepcaoAtualCell.Enabled = (bool)row.Cells[IsMaxVersion.Name].Value;
                        }

                    }
                }
                catch (Exception e2)
                {
                    // An exception stops the remaining rows of the batch; it is logged and shown
                    // to the user.
                    log.Error(e2);
                    MessageBox.Show(e2.Message);
                }
            }
        }

        private void atualizaListaDocumentos()
        {
            try
            {
                // Rows are sorted by payer name. Assigning the table replaces the designer's
                // BindingSource and raises RowsAdded. On failure the error is only logged and the
                // grid keeps its old contents.
                dgvPagadores.DataSource = DocumentManager.GetDocumentsAssembleiaPagador(Condominio, Assembleia)
                    .OrderBy(sel => sel.Pagador.Nome).ToList().ToDataTable(false);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        private void dgvPagadores_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A version of 0 or null is shown as blank, matching rows that have no document.
            if (dgvPagadores.Columns[e.ColumnIndex] == Version)
            {
                if(((int?)e.Value).GetValueOrDefault() == 0)
                {
                    e.Value = string.Empty;
                    e.FormattingApplied = true;
                }
            }
        }

        private void dgvPagadores_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // Every row gets the same menu; the delete handler decides whether it applies.
            e.ContextMenuStrip = this.contextMenuStrip1;
        }

        private void apagarDocumentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvPagadores.CurrentRow == null)
                return;
            // Rows without a stored document have nothing to delete.
            if (((int?)dgvPagadores.CurrentRow.Cells[DocumentoId.Name].Value).GetValueOrDefault() <= 0)
                return;

            // Two confirmations are required before deleting.
            if (MessageBox.Show("Tem a certeza que pretende remover o documento?", "Remover documento", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (MessageBox.Show("Ao remover o documento não será possível recuperá-lo." + System.Environment.NewLine + "Pretende continuar?",
                    "Remover documento", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // The row is removed from the grid only when DeleteDocument reports success;
                    // the list is not reloaded.
                    if (DocumentManager.DeleteDocument((int)dgvPagadores.CurrentRow.Cells[DocumentoId.Name].Value, false))
                    {
                        var currentRow = dgvPagadores.CurrentRow;
                        dgvPagadores.ClearSelection();
                        dgvPagadores.Rows.Remove(currentRow);
                    }
                }
            }
        }

        private void dgvPagadores_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any mouse button moves the current cell to the clicked row, so the context menu acts
            // on that row. A row-header click, column -1, falls back to the first visible column;
            // a column-header click clears the current cell.
            if (e.RowIndex >= 0)
            {
                dgvPagadores.CurrentCell = dgvPagadores[e.ColumnIndex >= 0 ? e.ColumnIndex : dgvPagadores.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index, e.RowIndex];
            }
            else
            {
                dgvPagadores.CurrentCell = null;
            }
        }
    }
}
