/*
 * Windows Forms dialog that loads one litigation by id, shows its fields, litigator, documents and
 * notes, and saves the whole litigation back through LitigationService. The Load handler fetches
 * the record into _litigation, fills the controls and binds both grids to DataTables, which carry
 * a hidden "obj" column. The menus and dialogs then change only the grid rows. The one exception
 * is adding a document, which indexes the file through DocumentManager right away. On save,
 * GetCurrentDocuments and GetCurrentNotes turn the rows back into entities, and "obj" tells rows
 * loaded from the record apart from rows added in this window. The litigator comes from whichever
 * radio button is checked, and admin rights are checked at load and each time the note row menu
 * opens.
 */
using CSUST.Data;
using VELTADEX.Contracts;
using VELTADEX.Controllers.Litigations;
using VELTADEX.DTO;
using VELTADEX.Documents;
using VELTADEX.Entities.Litigations;
using VELTADEX.Entities.People;
using VELTADEX.Patterns;
using VELTADEX.Reports.Generators;
using VELTADEX.Shared;
using VELTADEX.UTL;
using VELTADEX.Controls;
using VELTADEX.Views.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VELTADEX.Views.Litigations
{
    /// <summary>
    /// Detail and edit window for one litigation of a condominium. Only administrators get the save
    /// button, the litigator choices, the end date and the add and remove menus, and the grids
    /// change nothing stored until save.
    /// </summary>
    public class frmLitigationsDetail : VELTADEXReportForm
    {
        /// <summary>
        /// Resolved once in the constructor. It is used to load the litigation, to list litigators
        /// for the combo box and to save.
        /// </summary>
        private readonly LitigationService _litigationService;
        /// <summary>
        /// Indexes a new file as soon as it is added, and opens an indexed document for viewing.
        /// </summary>
        private readonly DocumentManager _documentManager;
        /// <summary>
        /// Its User decides the admin-only controls at load and the note row menu each time it
        /// opens. It also supplies the creator id for rows added in this window.
        /// </summary>
        private readonly IUsersService _usersService;
        /// <summary>
        /// Used to fetch the litigation at load. It is also both the id and the name of the
        /// litigation context when a file is indexed.
        /// </summary>
        private readonly string _litigationId;
        /// <summary>
        /// The commonhold id saved with the litigation comes from this key, not from the loaded
        /// record's CommonholdId. The same key names the indexing context for new files.
        /// </summary>
        private readonly CondominioKey _commonhold;
        /// <summary>
        /// Null until the first await in the Load handler returns. Save and
        /// rbCurrent_CheckedChanged read it without a check, so they depend on the load having
        /// finished.
        /// </summary>
        private Litigation _litigation;

        /// <summary>
        /// Owns the four context menus, which Dispose frees through it.
        /// </summary>
        private IContainer components;
        private Button btnSave;
        private Label labelCondominio;
        private Label lblVerba;
        private TNumEditBox txtValor;
        private ctlCommonholdAutoComplete cbCondominio;
        private Label lblDescription;
        private TextBox txtDescription;
        private DateTimePicker dtpStart;
        private Label lblStart;
        private DataGridView dgvDocuments;
        private DataGridView dgvNotes;
        private ContextMenuStrip cmsDocument;
        private ToolStripMenuItem DocumentRemoveToolStripMenuItem;
        private ContextMenuStrip cmsNote;
        private ToolStripMenuItem NotesRemoveToolStripMenuItem;
        private ContextMenuStrip cmsDocumentsAdd;
        private ToolStripMenuItem DocumentAddToolStripMenu;
        private OpenFileDialog ofdDocuments;
        private ContextMenuStrip cmsNotesAdd;
        private ToolStripMenuItem NotesAddToolStripMenuItem;
        private GroupBox gbLitigator;
        private GroupBox gbNew;
        private TextBox txtPhoneNumber;
        private Label lblPhoneNumber;
        private TextBox txtEmail;
        private Label lblEmail;
        private TextBox txtAddress;
        private Label lblAddress;
        private TextBox txtName;
        private Label lblName;
        private ComboBox cbExisting;
        private RadioButton rbNew;
        private RadioButton rbExisting;
        private RadioButton rbCurrent;
        private Label lblEnd;
        private DateTimePicker dtpEnd;
        private CheckBox chkEnded;
        private ToolStripMenuItem documentViewToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem NotesEditToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;

        public frmLitigationsDetail(IServicesProvider provider, string id, CondominioKey commonhold, Func<CancellationTokenSource> tokenFactory)
            : base(provider, null, tokenFactory)
        {
            // Runs first so the controls exist before anything else is set. No data is fetched
            // here; that waits for the Load event.
            InitializeComponent();
            _litigationService = provider.Resolve<LitigationService>();
            _documentManager = provider.Resolve<DocumentManager>();
            _usersService = provider.Resolve<IUsersService>();
            _litigationId = id;
            _commonhold = commonhold;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Both helpers cast cells directly, so an unexpected cell value throws here and
                // goes to the catch below before anything is sent.
                var documents = GetCurrentDocuments();

                var notes = GetCurrentNotes();

                Litigator litigator = null;

                // The three radio buttons share gbLitigator, so only one of them is checked. With
                // "Existente" the litigator is whatever the combo box holds. If nothing is
                // selected, the cast gives null and null is passed on.
                if (rbExisting.Checked)
                {
                    litigator = cbExisting.SelectedItem as Litigator;
                }
                else if (rbCurrent.Checked)
                {
                    // The current litigator is changed in place from the text boxes. The name box
                    // is not read on this path.
                    _litigation.UpdateLitigatorEmail(txtEmail.Text);
                    _litigation.UpdateLitigatorAddress(txtAddress.Text);
                    _litigation.UpdateLitigatorPhoneNumber(txtPhoneNumber.Text);
                    litigator = _litigation.Litigator;
                }
                else
                {
                    // Id 0 marks a litigator built from the form rather than chosen from the list
                    // loaded at start.
                    litigator = new Litigator(0, txtName.Text, txtAddress.Text, txtPhoneNumber.Text, txtEmail.Text);
                }

                // The litigation is rebuilt from the form, but the id, creation date and creator
                // come from the loaded record so they never change here. The end date is sent only
                // while "Fechado" is checked, and is null otherwise.
                var litigation = new Litigation(
                    _litigation.Id,
                    _commonhold.ID,
                    litigator,
                    txtDescription.Text,
                    txtValor.Value,
                    dtpStart.Value,
                    chkEnded.Checked ? (DateTime?)dtpEnd.Value : null,
                    _litigation.CreatedAt,
                    _litigation.CreatedBy,
                    documents,
                    notes
                );

                // ConfigureAwait(true) brings the rest of the handler back to the UI thread, where
                // the message boxes and Close run.
                var response = await _litigationService.UpdateLitigationAsync(litigation).ConfigureAwait(true);

                // On failure the form stays open with every edit still in place, so the user can
                // try again.
                if (!response)
                {
                    MessageBox.Show("Não foi possível gravar o contencioso!");
                    return;
                }
                else
                {
                    MessageBox.Show("Contencioso gravado com sucesso!");

                    // Tells the caller the litigation was stored. A window closed any other way
                    // leaves the default result.
                    DialogResult = DialogResult.OK;

                    this.InvokeIfRequired(Close);
                }
            }
            catch (Exception ex)
            {
                // Any exception from building the entities or from the service ends here. The form
                // stays open and nothing is retried.
                log.Error(ex, "Erro ao gravar contencioso");
                MessageBox.Show("Ocorreu um erro ao gravar contencioso", "Erro ao gravar contencioso", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the document list from the grid rows, so a row removed from the grid is left out
        /// of what is saved. Rows loaded from the litigation keep their object in the hidden "obj"
        /// column. Rows added in this window have no object and are rebuilt from their cells.
        /// </summary>
        private List<LitigationDocument> GetCurrentDocuments()
        {
            var documents = new List<LitigationDocument>();

            // Rows are read in the grid's current display order, which is newest first unless the
            // user has re-sorted.
            foreach (DataGridViewRow row in dgvDocuments.Rows)
            {
                // A row added in this window never had "obj" set, so the cast gives null and the
                // row is rebuilt from its cells.
                var obj = row.Cells["obj"].Value as LitigationDocument;
                if (obj != null)
                    documents.Add(obj);
                else
                {
                    var document = row.Cells["DocumentPath"].Value as string;
                    // Rebuilt rows always count as active. Rows with "obj" keep their own Active
                    // value.
                    var active = true;
                    // These casts need the row to have CreatedAt and CreatedBy set, as
                    // DocumentAddToolStripMenu_Click does.
                    var createAt = (DateTime)row.Cells["CreatedAt"].Value;
                    var createdBy = (int)row.Cells["CreatedBy"].Value;

                    documents.Add(new LitigationDocument(document, createAt, createdBy, active));
                }
            }
            return documents;
        }

        /// <summary>
        /// Builds the notes from the grid rows. Notes that came with the litigation keep their Id,
        /// and notes added in this window are built without one. Title and description are always
        /// read from the cells, so edits made through EditNote are included.
        /// </summary>
        private List<LitigationNote> GetCurrentNotes()
        {
            var notes = new List<LitigationNote>();

            foreach (DataGridViewRow row in dgvNotes.Rows)
            {
                // The grid does not allow user-added rows, so this check only matters if that
                // setting changes.
                if (row.IsNewRow) continue;

                var title = row.Cells["Title"].Value as string;
                var description = row.Cells["Description"].Value as string;
                // New notes get CreatedAt and CreatedBy in NotesAddToolStripMenuItem_Click, so
                // these casts hold for rows added in this window.
                var createdAt = (DateTime)row.Cells["CreatedAt"].Value;
                var createdBy = (int)row.Cells["CreatedBy"].Value;

                var obj = row.Cells["obj"].Value as LitigationNote;
                if (obj != null)
                {
                    notes.Add(new LitigationNote(obj.Id, title, description, createdAt, createdBy));
                }
                else
                {
                    notes.Add(new LitigationNote(title, description, createdAt, createdBy));
                }
            }
            return notes;
        }

        /// <summary>
        /// Every other handler reads _litigation, so it is set first, before the controls are
        /// filled. ConfigureAwait(true) keeps each step on the UI thread.
        /// </summary>
        private async void frmLitigationsDetail_Load(object sender, EventArgs e)
        {
            _litigation = await _litigationService.GetLitigationAsync(_litigationId).ConfigureAwait(true);

            // The condominium list must be loaded before the selection below, or there is nothing
            // to match against.
            await cbCondominio.LoadDataAsync(ServiceCondominio).ConfigureAwait(true);
            // Selects the condominium by building a key with the litigation's id, to be matched
            // against the list just loaded.
            cbCondominio.SelectedItem = new CondominioKey() { ID = _litigation.CommonholdId };

            var litigators = await _litigationService.GetLitigatorsAsync().ConfigureAwait(true);

            cbExisting.InvokeIfRequired(() =>
            {
                // Each item is a Litigator, which save reads back through SelectedItem. The list
                // shows Name and uses Id as value.
                cbExisting.DataSource = litigators;
                cbExisting.DisplayMember = "Name";
                cbExisting.ValueMember = "Id";
            });

            this.InvokeIfRequired(() =>
            {
                txtDescription.Text = _litigation.Description;
                txtValor.Text = _litigation.Value.ToString();

                // The boxes start with the current litigator, which matches "Atual" being checked
                // from design time.
                txtAddress.Text = _litigation.Litigator.Address;
                txtEmail.Text = _litigation.Litigator.Email;
                txtName.Text = _litigation.Litigator.Name;
                txtPhoneNumber.Text = _litigation.Litigator.PhoneNumber;

                dtpStart.Value = _litigation.StartDate;

                // With no end date, the picker keeps its default value and stays disabled; a
                // closed lawsuit shows "Fechado" checked, so a save keeps its end date.
                if (_litigation.EndDate.HasValue)
                {
                    dtpEnd.Value = _litigation.EndDate.Value;
                    chkEnded.Checked = true;

                    dtpEnd.Enabled = true;
                    lblEnd.Enabled = true;
                }

                // Both grids are rebound to the loaded lists, and any rows they held before are
                // replaced.
                FillDocumentsDataGrid(_litigation.Documents);

                FillNotesDataGrid(_litigation.Notes);

                // Read-only users keep the disabled, hidden state set in InitializeComponent.
                if (_usersService.User.IsAdmin)
                {
                    btnSave.Visible = true;
                    txtDescription.Enabled = true;
                    txtValor.Enabled = true;
                    dtpStart.Enabled = true;

                    // rbCurrent stays checked, so admins start on the current litigator. For other
                    // users the end-date controls stay hidden even when the lawsuit is closed.
                    rbExisting.Visible = true;
                    rbNew.Visible = true;
                    rbCurrent.Visible = true;

                    cbExisting.Visible = true;

                    lblEnd.Visible = true;
                    dtpEnd.Visible = true;
                    chkEnded.Visible = true;

                    DocumentRemoveToolStripMenuItem.Visible = true;
                    // The grid-wide menu only offers adding. Rows get their own menu from
                    // RowContextMenuStripNeeded.
                    dgvDocuments.ContextMenuStrip = cmsDocumentsAdd;

                    dgvNotes.ContextMenuStrip = cmsNotesAdd;
                }
            });
        }

        /// <summary>
        /// The grid binds to a DataTable so DocumentAddToolStripMenu_Click can append rows to it.
        /// The hidden "obj" column keeps the original entity for GetCurrentDocuments.
        /// </summary>
        private void FillDocumentsDataGrid(IEnumerable<LitigationDocument> documents)
        {
            dgvDocuments.DataSource = documents.ToDataTable(true);

            // These column names are the keys every handler in this form uses to read and write
            // cells, so a rename has to change them all.
            dgvDocuments.Columns["DocumentPath"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvDocuments.Columns["DocumentPath"].HeaderText = "Documento";

            dgvDocuments.Columns["CreatedAt"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvDocuments.Columns["CreatedAt"].HeaderText = "Criado em";
            dgvDocuments.Columns["CreatedAt"].DefaultCellStyle.Format = "d";

            // Hidden columns still hold their values, which GetCurrentDocuments reads.
            dgvDocuments.Columns["Id"].Visible = false;
            dgvDocuments.Columns["Active"].Visible = false;
            dgvDocuments.Columns["CreatedBy"].Visible = false;
            dgvDocuments.Columns["obj"].Visible = false;

            // Newest first. Rows added later are placed by the same sort.
            dgvDocuments.Sort(dgvDocuments.Columns["CreatedAt"], ListSortDirection.Descending);
        }

        /// <summary>
        /// Binds notes the same way as documents. Description stays hidden and is edited only
        /// through the note dialog.
        /// </summary>
        private void FillNotesDataGrid(IEnumerable<LitigationNote> notes)
        {
            dgvNotes.DataSource = notes.ToDataTable(true);

            dgvNotes.Columns["Title"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvNotes.Columns["Title"].HeaderText = "Nota";

            dgvNotes.Columns["CreatedAt"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvNotes.Columns["CreatedAt"].HeaderText = "Criada em";
            dgvNotes.Columns["CreatedAt"].DefaultCellStyle.Format = "d";
            dgvNotes.Columns["CreatedAt"].ReadOnly = true;

            dgvNotes.Columns["Id"].Visible = false;
            // Description stays in the table so GetCurrentNotes can read it and EditNote can write
            // it.
            dgvNotes.Columns["Description"].Visible = false;
            dgvNotes.Columns["CreatedBy"].Visible = false;
            dgvNotes.Columns["obj"].Visible = false;

            // Same newest-first order as the documents grid, kept for notes added later.
            dgvNotes.Sort(dgvNotes.Columns["CreatedAt"], ListSortDirection.Descending);
        }

        /// <summary>
        /// Only the displayed text is shortened to the file name. The cell value remains the full
        /// indexed path, which the view action opens.
        /// </summary>
        private void dgvDocuments_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == dgvDocuments.Columns["DocumentPath"].Index)
            {
                // Path.GetFileName returns null for a null path, so a cell with no string shows
                // blank. For example, a cell holding "pasta\acta_yyyyMMdd.pdf" shows
                // "acta_yyyyMMdd.pdf".
                var path = e.Value as string;
                e.Value = Path.GetFileName(path);
            }
        }

        /// <summary>
        /// Every user can open the row menu. Its remove item is visible only after the admin setup
        /// in the Load handler.
        /// </summary>
        private void dgvDocuments_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            e.ContextMenuStrip = cmsDocument;
        }

        /// <summary>
        /// Non-admins get no row menu, so they cannot edit or remove notes through it.
        /// </summary>
        private void dgvNotes_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            if (_usersService.User.IsAdmin)
                e.ContextMenuStrip = cmsNote;
        }

        /// <summary>
        /// A right-click moves the current cell to the clicked row, so the menu actions work on
        /// that row and not on the one selected earlier.
        /// </summary>
        private void dgvDocuments_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative index means a header was clicked, which has no cell to select. Left
            // clicks are not handled here and keep their default behaviour.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                dgvDocuments.CurrentCell = dgvDocuments[e.ColumnIndex, e.RowIndex];
            }
        }

        /// <summary>
        /// Same as the documents grid, so the edit and remove actions work on the clicked note.
        /// </summary>
        private void dgvNotes_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                dgvNotes.CurrentCell = dgvNotes[e.ColumnIndex, e.RowIndex];
            }
        }

        /// <summary>
        /// Asks for two confirmations, then drops the row only from the grid. The change is kept
        /// only when the form is saved.
        /// </summary>
        private void DocumentRemoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no current row, as in an empty grid, nothing happens.
            if (dgvDocuments.CurrentRow == null) return;

            if (MessageBox.Show("Tem a certeza que pretende remover o documento?", "Remover documento", MessageBoxButtons.YesNo) == DialogResult.Yes &&
                MessageBox.Show("Ao remover o documento não será possível recuperá-lo." + Environment.NewLine + "Pretende continuar?", "Remover documento", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                var row = dgvDocuments.CurrentRow;

                dgvDocuments.ClearSelection();

                // After removal the row is no longer in dgvDocuments.Rows, so GetCurrentDocuments
                // leaves it out. The indexed file itself is not touched here.
                dgvDocuments.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Opens the full path held in the cell, not the shortened text the grid shows. A null or
        /// empty path gets a message instead.
        /// </summary>
        private void DocumentViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvDocuments.CurrentRow == null) return;

            var path = dgvDocuments.CurrentRow.Cells["DocumentPath"].Value as string;

            if (string.IsNullOrEmpty(path))
            {
                MessageBox.Show("Não foi possível carregar o documento", "Ver documento", MessageBoxButtons.OK);
                return;
            }
            _documentManager.OpenIndex(path);
        }

        /// <summary>
        /// Uses the same two confirmations as document removal. The note leaves only the grid, and
        /// the change is kept only when the form is saved.
        /// </summary>
        private void NotesRemoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvNotes.CurrentRow == null) return;

            if (MessageBox.Show("Tem a certeza que pretende remover a nota?", "Remover nota", MessageBoxButtons.YesNo) == DialogResult.Yes &&
                MessageBox.Show("Ao remover a nota não será possível recuperá-la." + Environment.NewLine + "Pretende continuar?", "Remover nota", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                var row = dgvNotes.CurrentRow;

                dgvNotes.ClearSelection();

                dgvNotes.Rows.Remove(row);
            }
        }

        /// <summary>
        /// The file is indexed at once, before any save. The grid row then holds the path that the
        /// indexer returned.
        /// </summary>
        private void DocumentAddToolStripMenu_Click(object sender, EventArgs e)
        {
            // Cancelling the file dialog adds nothing.
            if (ofdDocuments.ShowDialog() == DialogResult.OK)
            {
                var documentIndexName = IndexDocument(ofdDocuments.FileName, _commonhold.ID, _commonhold.Nome, _litigationId);
                // Indexing failed. The user has already been told, and no row is added.
                if (documentIndexName == null) return;

                // Rows added to the DataTable appear in the bound grid at once and are placed by
                // the CreatedAt sort. Id, Active and obj stay unset, which marks the row as new
                // for GetCurrentDocuments.
                var dataTable = dgvDocuments.DataSource as DataTable;
                var newrow = dataTable.NewRow();
                newrow["DocumentPath"] = documentIndexName;
                // Both values must be set here, because GetCurrentDocuments casts them with no
                // null check.
                newrow["CreatedBy"] = _usersService.User.Id;
                newrow["CreatedAt"] = DateTime.Now;
                dataTable.Rows.Add(newrow);
            }
        }

        /// <summary>
        /// Indexes the file under the condominium and litigation context and returns the full path
        /// it was stored at, or null on failure. The stored name gets the indexing day added, so
        /// "acta.pdf" becomes "acta_yyyyMMdd.pdf" with that day's digits.
        /// </summary>
        private string IndexDocument(string document, string commonholdId, string commonholdName, string litigationId)
        {
            var contextBuilder = new PathBuilder();

            var commonhold = new CondominioKey
            {
                ID = commonholdId,
                Nome = commonholdName
            };

            // The context path is the condominium followed by the litigation, and the litigation
            // key uses the litigation id as both ID and Nome.
            var documentBuilder = contextBuilder
                .AppendCondominio(commonhold)
                .AppendOrReplace(DocumentContextProperty.Litigation, new VELTADEXKey<string>
                {
                    ID = litigationId,
                    Nome = litigationId,
                });

            // Only the last extension is kept apart. "relatorio.final.docx" becomes
            // "relatorio.final_yyyyMMdd.docx", and a name with no extension, such as "notas",
            // becomes "notas_yyyyMMdd".
            var documentIndexedName = Path.GetFileNameWithoutExtension(document) + "_" + DateTime.Now.ToString("yyyyMMdd") + Path.GetExtension(document);

            // Describes the entry as owned by the commonhold and filed under the litigation
            // context. The path it returns is read from this object once indexing is done.
            var doc = new VELTADEX.Documents.Document()
            {
                Context = DocumentContextType.Litigation,
                DateEntry = DateTime.Now,
                Owner = DocumentContextProperty.Commonhold,
                OwnerID = commonholdId
            };

            // Each document is a new version of the commonhold's lawsuit documents, so none replaces another's file.
            var isIndexed = _documentManager.IndexDocument(documentBuilder, document, documentIndexedName, doc, false, false);
            if (isIndexed == false)
            {
                MessageBox.Show("Ocorreu um erro ao indexar o ficheiro!");
                return null;
            }

            return doc.Path;
        }

        /// <summary>
        /// The new note exists only in the grid until save, and it carries no "obj", so EditNote
        /// cannot change it.
        /// </summary>
        private void NotesAddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens with an empty title and description.
            var noteDialog = new MessageBoxInputTexto("Título", "Descrição", "Nova nota", "", "");
            if (noteDialog.ShowDialog() == DialogResult.OK)
            {
                var dataTable = dgvNotes.DataSource as DataTable;

                var newrow = dataTable.NewRow();
                // Feedback becomes the visible title, and FeedbackBig fills the hidden Description
                // column.
                newrow["Title"] = noteDialog.Feedback;
                newrow["Description"] = noteDialog.FeedbackBig;
                newrow["CreatedBy"] = _usersService.User.Id;
                newrow["CreatedAt"] = DateTime.Now;

                dataTable.Rows.Add(newrow);
            }
        }

        /// <summary>
        /// Refills the boxes from the stored litigator whenever the check changes, and enables the
        /// boxes so the contact details can be edited.
        /// </summary>
        private void rbCurrent_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs on every change of Checked, both when this button is checked and
            // when another one takes its place. So the boxes are refilled each time, and only the
            // enabled states depend on the new value.
            txtAddress.Text = _litigation.Litigator.Address;
            txtEmail.Text = _litigation.Litigator.Email;
            txtName.Text = _litigation.Litigator.Name;
            txtPhoneNumber.Text = _litigation.Litigator.PhoneNumber;

            if (rbCurrent.Checked)
            {
                cbExisting.Enabled = false;
                gbNew.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the boxes so a new litigator is typed from scratch.
        /// </summary>
        private void rbNew_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck, like the handler above. Only the enabled states wait
            // for this button to become checked.
            txtAddress.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtName.Text = string.Empty;
            txtPhoneNumber.Text = string.Empty;

            if (rbNew.Checked)
            {
                cbExisting.Enabled = false;
                gbNew.Enabled = true;
            }
        }

        /// <summary>
        /// Clears and locks the boxes, because the litigator then comes only from the combo box.
        /// </summary>
        private void rbExisting_CheckedChanged(object sender, EventArgs e)
        {
            // Same as rbNew_CheckedChanged, except the combo box is enabled and the text boxes are
            // locked.
            txtAddress.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtName.Text = string.Empty;
            txtPhoneNumber.Text = string.Empty;

            if (rbExisting.Checked)
            {
                cbExisting.Enabled = true;
                gbNew.Enabled = false;
            }
        }

        /// <summary>
        /// The end date is only kept on save while this box is checked.
        /// </summary>
        private void chkEnded_CheckedChanged(object sender, EventArgs e)
        {
            // The label and the picker follow the box on both check and uncheck. The picker keeps
            // its value while disabled, but save ignores it then.
            lblEnd.Enabled = chkEnded.Checked;
            dtpEnd.Enabled = chkEnded.Checked;
        }

        private void NotesEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditNote();
        }

        /// <summary>
        /// Double-click reaches EditNote for every user, since it does not go through the
        /// admin-only row menu. Without the save button, such a change stays in the grid.
        /// </summary>
        private void dgvNotes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EditNote();
        }

        /// <summary>
        /// Only notes that came with the litigation can be edited, since other rows have no "obj".
        /// A new LitigationNote keeps the Id and creation data and replaces the stored object.
        /// </summary>
        private void EditNote()
        {
            // The current row is the one moved by a right click in dgvNotes_CellMouseDown, or the
            // double-clicked row.
            var row = dgvNotes.CurrentRow;
            if (row == null) return;

            var note = row.Cells["obj"].Value as LitigationNote;
            if (note == null) return;

            // The dialog starts with the note's current title and description.
            var noteDialog = new MessageBoxInputTexto("Título", "Descrição", "Nova nota", note.Title, note.Description);
            if (noteDialog.ShowDialog() == DialogResult.OK)
            {
                note = new LitigationNote(note.Id, noteDialog.Feedback, noteDialog.FeedbackBig, note.CreatedAt, note.CreatedBy);

                // The cells are written as well as "obj", because GetCurrentNotes reads title and
                // description from the cells.
                row.Cells["Title"].Value = note.Title;
                row.Cells["Description"].Value = note.Description;

                // Storing the new object lets a later edit of the same row open with the edited
                // text, since the dialog reads from "obj".
                row.Cells["obj"].Value = note;
            }
        }

        /// <summary>
        /// Frees the context menus held in components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires their events. The save button, description, value, start
        /// date, radio buttons, combo box and end-date controls start disabled or hidden, and Load
        /// turns them on for admins. cbCondominio is disabled here and never enabled, so the
        /// condominium is only shown. rbCurrent is made checked before its CheckedChanged handler
        /// is attached, so that handler does not run during construction, while _litigation is
        /// still null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLitigationsDetail));
            this.btnSave = new Button();
            this.labelCondominio = new Label();
            this.lblVerba = new Label();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.dtpStart = new DateTimePicker();
            this.lblStart = new Label();
            this.cbCondominio = new ctlCommonholdAutoComplete();
            this.txtValor = new TNumEditBox();
            this.dgvDocuments = new DataGridView();
            this.dgvNotes = new DataGridView();
            this.cmsDocument = new ContextMenuStrip(this.components);
            this.documentViewToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.DocumentRemoveToolStripMenuItem = new ToolStripMenuItem();
            this.cmsNote = new ContextMenuStrip(this.components);
            this.NotesEditToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.NotesRemoveToolStripMenuItem = new ToolStripMenuItem();
            this.cmsDocumentsAdd = new ContextMenuStrip(this.components);
            this.DocumentAddToolStripMenu = new ToolStripMenuItem();
            this.ofdDocuments = new OpenFileDialog();
            this.cmsNotesAdd = new ContextMenuStrip(this.components);
            this.NotesAddToolStripMenuItem = new ToolStripMenuItem();
            this.gbLitigator = new GroupBox();
            this.rbCurrent = new RadioButton();
            this.gbNew = new GroupBox();
            this.txtPhoneNumber = new TextBox();
            this.lblPhoneNumber = new Label();
            this.txtEmail = new TextBox();
            this.lblEmail = new Label();
            this.txtAddress = new TextBox();
            this.lblAddress = new Label();
            this.txtName = new TextBox();
            this.lblName = new Label();
            this.cbExisting = new ComboBox();
            this.rbNew = new RadioButton();
            this.rbExisting = new RadioButton();
            this.lblEnd = new Label();
            this.dtpEnd = new DateTimePicker();
            this.chkEnded = new CheckBox();
            ((ISupportInitialize)(this.dgvDocuments)).BeginInit();
            ((ISupportInitialize)(this.dgvNotes)).BeginInit();
            this.cmsDocument.SuspendLayout();
            this.cmsNote.SuspendLayout();
            this.cmsDocumentsAdd.SuspendLayout();
            this.cmsNotesAdd.SuspendLayout();
            this.gbLitigator.SuspendLayout();
            this.gbNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(797, 604);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 23);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Gravar";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // labelCondominio
            // 
            this.labelCondominio.AutoSize = true;
            this.labelCondominio.Location = new System.Drawing.Point(13, 15);
            this.labelCondominio.Name = "labelCondominio";
            this.labelCondominio.Size = new System.Drawing.Size(80, 15);
            this.labelCondominio.TabIndex = 99;
            this.labelCondominio.Text = "Condomínio: ";
            this.labelCondominio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVerba
            // 
            this.lblVerba.AutoSize = true;
            this.lblVerba.Location = new System.Drawing.Point(500, 41);
            this.lblVerba.Name = "lblVerba";
            this.lblVerba.Size = new System.Drawing.Size(38, 15);
            this.lblVerba.TabIndex = 99;
            this.lblVerba.Text = "Valor:";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(25, 41);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(65, 15);
            this.lblDescription.TabIndex = 99;
            this.lblDescription.Text = "Descrição:";
            // 
            // txtDescription
            // 
            this.txtDescription.Enabled = false;
            this.txtDescription.Location = new System.Drawing.Point(89, 38);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(376, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // dtpStart
            // 
            this.dtpStart.Enabled = false;
            this.dtpStart.Format = DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(687, 11);
            this.dtpStart.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtpStart.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(113, 20);
            this.dtpStart.TabIndex = 2;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(646, 15);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(39, 15);
            this.lblStart.TabIndex = 99;
            this.lblStart.Text = "Inicio:";
            // 
            // cbCondominio
            // 
            this.cbCondominio.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cbCondominio.Enabled = false;
            this.cbCondominio.Location = new System.Drawing.Point(89, 11);
            this.cbCondominio.MaximumSize = new System.Drawing.Size(687, 21);
            this.cbCondominio.MinimumSize = new System.Drawing.Size(87, 21);
            this.cbCondominio.Name = "cbCondominio";
            this.cbCondominio.SelectedItem = null;
            this.cbCondominio.Size = new System.Drawing.Size(551, 21);
            this.cbCondominio.TabIndex = 1;
            // 
            // txtValor
            // 
            this.txtValor.AllowNegative = false;
            this.txtValor.DecimalLength = 2;
            this.txtValor.Enabled = false;
            this.txtValor.Location = new System.Drawing.Point(540, 38);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(100, 20);
            this.txtValor.TabIndex = 4;
            this.txtValor.Text = "0,00";
            // 
            // dgvDocuments
            // 
            this.dgvDocuments.AllowUserToAddRows = false;
            this.dgvDocuments.AllowUserToDeleteRows = false;
            this.dgvDocuments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDocuments.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDocuments.Location = new System.Drawing.Point(12, 219);
            this.dgvDocuments.MultiSelect = false;
            this.dgvDocuments.Name = "dgvDocuments";
            this.dgvDocuments.ReadOnly = true;
            this.dgvDocuments.RowHeadersWidth = 51;
            this.dgvDocuments.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDocuments.Size = new System.Drawing.Size(890, 192);
            this.dgvDocuments.TabIndex = 100;
            this.dgvDocuments.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvDocuments_CellFormatting);
            this.dgvDocuments.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvDocuments_CellMouseDown);
            this.dgvDocuments.RowContextMenuStripNeeded += new DataGridViewRowContextMenuStripNeededEventHandler(this.dgvDocuments_RowContextMenuStripNeeded);
            // 
            // dgvNotes
            // 
            this.dgvNotes.AllowUserToAddRows = false;
            this.dgvNotes.AllowUserToDeleteRows = false;
            this.dgvNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvNotes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNotes.Location = new System.Drawing.Point(12, 417);
            this.dgvNotes.MultiSelect = false;
            this.dgvNotes.Name = "dgvNotes";
            this.dgvNotes.ReadOnly = true;
            this.dgvNotes.RowHeadersWidth = 51;
            this.dgvNotes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvNotes.Size = new System.Drawing.Size(890, 176);
            this.dgvNotes.TabIndex = 101;
            this.dgvNotes.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvNotes_CellDoubleClick);
            this.dgvNotes.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvNotes_CellMouseDown);
            this.dgvNotes.RowContextMenuStripNeeded += new DataGridViewRowContextMenuStripNeededEventHandler(this.dgvNotes_RowContextMenuStripNeeded);
            // 
            // cmsDocument
            // 
            this.cmsDocument.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsDocument.Items.AddRange(new ToolStripItem[] {
            this.documentViewToolStripMenuItem,
            this.toolStripSeparator1,
            this.DocumentRemoveToolStripMenuItem});
            this.cmsDocument.Name = "cmsDocuments";
            this.cmsDocument.Size = new System.Drawing.Size(220, 58);
            // 
            // documentViewToolStripMenuItem
            // 
            this.documentViewToolStripMenuItem.Name = "documentViewToolStripMenuItem";
            this.documentViewToolStripMenuItem.Size = new System.Drawing.Size(219, 24);
            this.documentViewToolStripMenuItem.Text = "Ver Documento";
            this.documentViewToolStripMenuItem.Click += new EventHandler(this.DocumentViewToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(216, 6);
            // 
            // DocumentRemoveToolStripMenuItem
            // 
            this.DocumentRemoveToolStripMenuItem.Name = "DocumentRemoveToolStripMenuItem";
            this.DocumentRemoveToolStripMenuItem.Size = new System.Drawing.Size(219, 24);
            this.DocumentRemoveToolStripMenuItem.Text = "Remover Documento";
            this.DocumentRemoveToolStripMenuItem.Visible = false;
            this.DocumentRemoveToolStripMenuItem.Click += new EventHandler(this.DocumentRemoveToolStripMenuItem_Click);
            // 
            // cmsNote
            // 
            this.cmsNote.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsNote.Items.AddRange(new ToolStripItem[] {
            this.NotesEditToolStripMenuItem,
            this.toolStripSeparator2,
            this.NotesRemoveToolStripMenuItem});
            this.cmsNote.Name = "cmsDocuments";
            this.cmsNote.Size = new System.Drawing.Size(175, 58);
            // 
            // NotesEditToolStripMenuItem
            // 
            this.NotesEditToolStripMenuItem.Name = "NotesEditToolStripMenuItem";
            this.NotesEditToolStripMenuItem.Size = new System.Drawing.Size(174, 24);
            this.NotesEditToolStripMenuItem.Text = "Alterar Nota";
            this.NotesEditToolStripMenuItem.Click += new EventHandler(this.NotesEditToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(171, 6);
            // 
            // NotesRemoveToolStripMenuItem
            // 
            this.NotesRemoveToolStripMenuItem.Name = "NotesRemoveToolStripMenuItem";
            this.NotesRemoveToolStripMenuItem.Size = new System.Drawing.Size(174, 24);
            this.NotesRemoveToolStripMenuItem.Text = "Remover Nota";
            this.NotesRemoveToolStripMenuItem.Click += new EventHandler(this.NotesRemoveToolStripMenuItem_Click);
            // 
            // cmsDocumentsAdd
            // 
            this.cmsDocumentsAdd.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsDocumentsAdd.Items.AddRange(new ToolStripItem[] {
            this.DocumentAddToolStripMenu});
            this.cmsDocumentsAdd.Name = "cmsDocuments";
            this.cmsDocumentsAdd.Size = new System.Drawing.Size(225, 28);
            // 
            // DocumentAddToolStripMenu
            // 
            this.DocumentAddToolStripMenu.Name = "DocumentAddToolStripMenu";
            this.DocumentAddToolStripMenu.Size = new System.Drawing.Size(224, 24);
            this.DocumentAddToolStripMenu.Text = "Adicionar Documento";
            this.DocumentAddToolStripMenu.Click += new EventHandler(this.DocumentAddToolStripMenu_Click);
            // 
            // cmsNotesAdd
            // 
            this.cmsNotesAdd.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsNotesAdd.Items.AddRange(new ToolStripItem[] {
            this.NotesAddToolStripMenuItem});
            this.cmsNotesAdd.Name = "cmsDocuments";
            this.cmsNotesAdd.Size = new System.Drawing.Size(180, 28);
            // 
            // NotesAddToolStripMenuItem
            // 
            this.NotesAddToolStripMenuItem.Name = "NotesAddToolStripMenuItem";
            this.NotesAddToolStripMenuItem.Size = new System.Drawing.Size(179, 24);
            this.NotesAddToolStripMenuItem.Text = "Adicionar Nota";
            this.NotesAddToolStripMenuItem.Click += new EventHandler(this.NotesAddToolStripMenuItem_Click);
            // 
            // gbLitigator
            // 
            this.gbLitigator.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbLitigator.Controls.Add(this.rbCurrent);
            this.gbLitigator.Controls.Add(this.gbNew);
            this.gbLitigator.Controls.Add(this.cbExisting);
            this.gbLitigator.Controls.Add(this.rbNew);
            this.gbLitigator.Controls.Add(this.rbExisting);
            this.gbLitigator.Location = new System.Drawing.Point(10, 63);
            this.gbLitigator.Name = "gbLitigator";
            this.gbLitigator.Size = new System.Drawing.Size(788, 150);
            this.gbLitigator.TabIndex = 102;
            this.gbLitigator.TabStop = false;
            this.gbLitigator.Text = "Litigante";
            // 
            // rbCurrent
            // 
            this.rbCurrent.AutoSize = true;
            this.rbCurrent.Checked = true;
            this.rbCurrent.Location = new System.Drawing.Point(5, 67);
            this.rbCurrent.Name = "rbCurrent";
            this.rbCurrent.Size = new System.Drawing.Size(52, 19);
            this.rbCurrent.TabIndex = 8;
            this.rbCurrent.TabStop = true;
            this.rbCurrent.Text = "Atual";
            this.rbCurrent.UseVisualStyleBackColor = true;
            this.rbCurrent.Visible = false;
            this.rbCurrent.CheckedChanged += new EventHandler(this.rbCurrent_CheckedChanged);
            // 
            // gbNew
            // 
            this.gbNew.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbNew.Controls.Add(this.txtPhoneNumber);
            this.gbNew.Controls.Add(this.lblPhoneNumber);
            this.gbNew.Controls.Add(this.txtEmail);
            this.gbNew.Controls.Add(this.lblEmail);
            this.gbNew.Controls.Add(this.txtAddress);
            this.gbNew.Controls.Add(this.lblAddress);
            this.gbNew.Controls.Add(this.txtName);
            this.gbNew.Controls.Add(this.lblName);
            this.gbNew.Location = new System.Drawing.Point(77, 45);
            this.gbNew.Name = "gbNew";
            this.gbNew.Size = new System.Drawing.Size(614, 98);
            this.gbNew.TabIndex = 3;
            this.gbNew.TabStop = false;
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(422, 71);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(183, 20);
            this.txtPhoneNumber.TabIndex = 11;
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.AutoSize = true;
            this.lblPhoneNumber.Location = new System.Drawing.Point(364, 74);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(58, 15);
            this.lblPhoneNumber.TabIndex = 99;
            this.lblPhoneNumber.Text = "Telefone:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(69, 71);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(289, 20);
            this.txtEmail.TabIndex = 10;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(5, 74);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(42, 15);
            this.lblEmail.TabIndex = 99;
            this.lblEmail.Text = "Email:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(69, 45);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(536, 20);
            this.txtAddress.TabIndex = 9;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(5, 48);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(53, 15);
            this.lblAddress.TabIndex = 99;
            this.lblAddress.Text = "Morada:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(69, 19);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(536, 20);
            this.txtName.TabIndex = 8;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(5, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(44, 15);
            this.lblName.TabIndex = 99;
            this.lblName.Text = "Nome:";
            // 
            // cbExisting
            // 
            this.cbExisting.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbExisting.Enabled = false;
            this.cbExisting.FormattingEnabled = true;
            this.cbExisting.Location = new System.Drawing.Point(77, 18);
            this.cbExisting.Name = "cbExisting";
            this.cbExisting.Size = new System.Drawing.Size(376, 21);
            this.cbExisting.TabIndex = 6;
            this.cbExisting.Visible = false;
            // 
            // rbNew
            // 
            this.rbNew.AutoSize = true;
            this.rbNew.Location = new System.Drawing.Point(6, 42);
            this.rbNew.Name = "rbNew";
            this.rbNew.Size = new System.Drawing.Size(53, 19);
            this.rbNew.TabIndex = 7;
            this.rbNew.Text = "Novo";
            this.rbNew.UseVisualStyleBackColor = true;
            this.rbNew.Visible = false;
            this.rbNew.CheckedChanged += new EventHandler(this.rbNew_CheckedChanged);
            // 
            // rbExisting
            // 
            this.rbExisting.AutoSize = true;
            this.rbExisting.Location = new System.Drawing.Point(6, 19);
            this.rbExisting.Name = "rbExisting";
            this.rbExisting.Size = new System.Drawing.Size(75, 19);
            this.rbExisting.TabIndex = 5;
            this.rbExisting.Text = "Existente";
            this.rbExisting.UseVisualStyleBackColor = true;
            this.rbExisting.Visible = false;
            this.rbExisting.CheckedChanged += new EventHandler(this.rbExisting_CheckedChanged);
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Enabled = false;
            this.lblEnd.Location = new System.Drawing.Point(645, 41);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(31, 15);
            this.lblEnd.TabIndex = 104;
            this.lblEnd.Text = "Fim:";
            this.lblEnd.Visible = false;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Enabled = false;
            this.dtpEnd.Format = DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(686, 38);
            this.dtpEnd.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtpEnd.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(113, 20);
            this.dtpEnd.TabIndex = 103;
            this.dtpEnd.Visible = false;
            // 
            // chkEnded
            // 
            this.chkEnded.AutoSize = true;
            this.chkEnded.Location = new System.Drawing.Point(803, 40);
            this.chkEnded.Margin = new Padding(2);
            this.chkEnded.Name = "chkEnded";
            this.chkEnded.Size = new System.Drawing.Size(74, 19);
            this.chkEnded.TabIndex = 105;
            this.chkEnded.Text = "Fechado";
            this.chkEnded.UseVisualStyleBackColor = true;
            this.chkEnded.Visible = false;
            this.chkEnded.CheckedChanged += new EventHandler(this.chkEnded_CheckedChanged);
            // 
            // frmLitigationsDetail
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(913, 639);
            this.Controls.Add(this.chkEnded);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.gbLitigator);
            this.Controls.Add(this.dgvNotes);
            this.Controls.Add(this.dgvDocuments);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.cbCondominio);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.lblVerba);
            this.Controls.Add(this.labelCondominio);
            this.Controls.Add(this.btnSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLitigationsDetail";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Detalhes de Contencioso contra Condomínio";
            this.Load += new EventHandler(this.frmLitigationsDetail_Load);
            ((ISupportInitialize)(this.dgvDocuments)).EndInit();
            ((ISupportInitialize)(this.dgvNotes)).EndInit();
            this.cmsDocument.ResumeLayout(false);
            this.cmsNote.ResumeLayout(false);
            this.cmsDocumentsAdd.ResumeLayout(false);
            this.cmsNotesAdd.ResumeLayout(false);
            this.gbLitigator.ResumeLayout(false);
            this.gbLitigator.PerformLayout();
            this.gbNew.ResumeLayout(false);
            this.gbNew.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
