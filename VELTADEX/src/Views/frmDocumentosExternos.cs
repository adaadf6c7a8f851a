/*
 * Lists the external documents of a chosen commonhold, filtered by what they belong to and by
 * type, newest entry first, and opens or deletes the selected one. Every filter change reloads the
 * list from the DocumentManager. The grid shows a projection of the loaded documents, and its
 * hidden ID column leads back to the Document objects. New documents are made in
 * frmDocumentosExternosEditar, which needs a specific type, and the list reloads when that dialog
 * returns OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Documents;
using VELTADEX.Interfaces;

namespace VELTADEX.Views
{
    /// <summary>
    /// The external documents of a commonhold in the document repository (VELTADEX.Documents DocumentManager):
    /// listed by what they belong to and their type, opened and removed; new ones are indexed
    /// through frmDocumentosExternosEditar.
    /// </summary>
    public partial class frmDocumentosExternos : Form
    {
        /// <summary>
        /// Kept at index 0 of cbTipo, this string makes Tipo null, so it stands for every type.
        /// </summary>
        private const string Todos = "--- Todos ---";
        private readonly ICondominioService _condominioService;
        private readonly DocumentManager _documentManager;
        /// <summary>
        /// Holds the documents behind the current grid rows, so Selected can map a row back by ID.
        /// </summary>
        private List<Document> _documentos = new List<Document>();

        public frmDocumentosExternos(ICondominioService condominioService, DocumentManager documentManager)
        {
            InitializeComponent();
            _condominioService = condominioService;
            _documentManager = documentManager;

            // As frmDocumentosExternosEditar offers them: meeting documents are made from the meeting.
            cbRelativo.DataSource = DocumentContextProperty.GetAll().Where(x => x != DocumentContextProperty.Meeting).ToList();
            cbRelativo.DisplayMember = "Name";
            cbTipo.Items.Add(Todos);
            // Only the types that PathBuilder files under the commonhold alone and whose name the editor ends with the chosen file's extension: its last place is {2} of three, or {1} of two.
            var paths = new PathBuilder();
            cbTipo.Items.AddRange(DocumentContextType.GetAll().Where(x => paths.AllowsUnderCondominio(x) && !x.FilenameTemplate.Contains("{3}") && x.FilenameTemplate.EndsWith(x.FilenameTemplate.Contains("{2}") ? "{2}" : "{1}"))
                .OrderBy(x => x.Name).ToArray<object>());
            cbTipo.DisplayMember = "Name";
            // The list starts on "all types".
            cbTipo.SelectedIndex = 0;
        }

        /// <summary>
        /// The as-cast yields null while the "all" string is selected.
        /// </summary>
        private DocumentContextType Tipo => cbTipo.SelectedItem as DocumentContextType;

        private async void frmDocumentosExternos_Load(object sender, EventArgs e)
        {
            // ConfigureAwait(true) resumes on the UI thread, which the control being loaded needs.
            await ctlCondominio.LoadDataAsync(_condominioService).ConfigureAwait(true);
        }

        private void Filtro_Changed(object sender, EventArgs e)
        {
            RefreshList();
        }

        private void RefreshList()
        {
            // The current commonhold, owner context and type (null for all) are passed as given,
            // and the result is sorted newest entry first.
            _documentos = _documentManager.GetDocuments(ctlCondominio.SelectedItem, (DocumentContextProperty)cbRelativo.SelectedItem, Tipo)
                .OrderByDescending(x => x.DateEntry).ToList();
            dgvDocumentos.DataSource = _documentos
                .Select(x => new { x.ID, Tipo = x.Context?.Name, Entrada = x.DateEntry, Data = x.DateCreation, Versao = x.Version, Ficheiro = x.Path })
                .ToList();
            // The ID stays in the data for Selected but is hidden from view.
            if (dgvDocumentos.Columns.Contains("ID"))
                dgvDocumentos.Columns["ID"].Visible = false;
        }

        /// <summary>
        /// The current row's hidden ID is matched against the loaded documents; no row gives null.
        /// </summary>
        private Document Selected => dgvDocumentos.CurrentRow == null ? null
            : _documentos.FirstOrDefault(x => x.ID == (int)dgvDocumentos.CurrentRow.Cells["ID"].Value);

        private void btnNovo_Click(object sender, EventArgs e)
        {
            // A specific type is needed, so "all" counts as missing.
            if (ctlCondominio.SelectedItem == null || Tipo == null)
            {
                MessageBox.Show("Seleccione o condomínio e o tipo do documento!", "Documentos externos");
                return;
            }
            using (var frm = new frmDocumentosExternosEditar(_condominioService, _documentManager, Tipo, (DocumentContextProperty)cbRelativo.SelectedItem, ctlCondominio.SelectedItem))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                    RefreshList();
            }
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            var documento = Selected;
            if (documento != null && !_documentManager.OpenIndex(documento.Path))
                MessageBox.Show("Não foi possível abrir o documento!", "Documentos externos");
        }

        private void btnApagar_Click(object sender, EventArgs e)
        {
            var documento = Selected;
            if (documento == null || MessageBox.Show("Tem a certeza que pretende apagar o documento?", "Apagar documento", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // The list is reloaded whether the delete succeeded or not.
            if (!_documentManager.DeleteDocument(documento.ID, false))
                MessageBox.Show("Não foi possível apagar o documento!", "Documentos externos");
            RefreshList();
        }

        private void dgvDocumentos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row (index -1) opens nothing.
            if (e.RowIndex >= 0)
                btnAbrir_Click(sender, e);
        }
    }
}
