/*
 * Runs the meetings part of the condominium form: the meeting list for the current condominium,
 * two document grids for the selected meeting, and the units grid with each unit's land-registry
 * document. LoadAssembleias fetches meetings on a worker thread, rebinds them on the UI thread and
 * then calls the selection handler. The selection handler shows the document group boxes and calls
 * atualizaListaDocumentos, which refills both document grids in two independent background tasks.
 * Most toolbar handlers read _current.Condominio and the selected AssembleiaKey, then open a
 * dialog or generate a report, and several refresh the document grids afterwards. getAta reads the
 * minute number from whatever rows the document grids currently hold, so its result depends on the
 * last refresh having finished.
 */
using Docs = VELTADEX.Documents;
using DTO = VELTADEX.DTO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Shared;
using VELTADEX.UTL;
using VELTADEX.UIHelpers.Helpers;
using VELTADEX.Tasks.Actions;
using VELTADEX.Reports;
using VELTADEX.UIHelpers.Forms;
using SimpleInjector;
using Serilog;
using VELTADEX.Patterns.ResultObject;
using VELTADEX.Entities.Search;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.Insurance;
using VELTADEX.ViewModels;
using VELTADEX.Controls;

namespace VELTADEX.Views
{
    public partial class frmCondominio : VELTADEXReportForm
    {
        /// <summary>
        /// Selection changes are ignored while the list is being disposed or is disabled.
        /// LoadAssembleias disables the list while it rebinds, so a rebind does not start a
        /// document refresh for a passing selection.
        /// </summary>
        private void lstAssembleias_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstAssembleias.Disposing || !this.lstAssembleias.Enabled)
                return;

            // Marshalled to the UI thread because LoadAssembleias also calls this handler from its
            // continuation, which runs on a thread-pool thread.
            this.InvokeIfRequired(delegate ()
            {
                this.gbCorrespondencia.Visible = true;
                this.gbDigitalizacoes.Visible = true;
            });

            // Called outside the marshalled block because atualizaListaDocumentos reads the
            // selection through InvokeIfRequired itself.
            this.atualizaListaDocumentos();
        }

        /// <summary>
        /// Does nothing when no condominium is loaded. The list stays suspended and disabled until
        /// the continuation rebinds it, and meetings are ordered by date, oldest first.
        /// </summary>
        private void LoadAssembleias()
        {
            if (_current != null)
            {
                this.lstAssembleias.SuspendLayout();
                this.lstAssembleias.Enabled = false;

                // Assigned inside the worker task and read by the continuation after that task
                // ends. It stays null when the query throws.
                IEnumerable<DTO.AssembleiaKey> assembleias = null;
                // ToList runs the query on the worker thread, so binding on the UI thread only
                // enumerates a finished list.
                Task.Run(() => assembleias = _controllerAssembleia                       
                        .GetAssembleiaKeysByCondominio(_current.Condominio)
                        .OrderBy(sel => sel.Data)
                        .ToList()
                ).ContinueWith(task =>
                {
                    // The rebind, resume and re-enable run before the fault check, so the list
                    // becomes usable again in both cases. On a fault, assembleias is still null
                    // and becomes the data source.
                    this.InvokeIfRequired(delegate ()
                    {
                        this.assembleiaBindingSource.DataSource = assembleias;
                        this.lstAssembleias.ResumeLayout();
                        this.lstAssembleias.Enabled = true;
                    });

                    // task.Exception is an AggregateException, so GetBaseException is used to
                    // reach the inner error for the message shown to the user.
                    if (task.IsFaulted)
                    {
                        log.Error(task.Exception);
                        this.InvokeIfRequired(delegate () { MessageBox.Show(task.Exception.GetBaseException().Message); });
                        return;
                    }

                    // Runs the selection handler once after a non-empty reload so the document
                    // grids follow the rebound list. An empty result skips it, which leaves the
                    // group boxes and grids as they were.
                    if (assembleias != null && assembleias.Any())
                    {
                        this.lstAssembleias_SelectedIndexChanged(this.lstAssembleias, EventArgs.Empty);
                    }
                }, TaskScheduler.Default);                
            }
        }

        /// <summary>
        /// Opens the convocation dialog modally for the selected meeting and passes the minute
        /// number taken from the grids by getAta. It refreshes the document grids after the dialog
        /// closes, or warns when no meeting is selected.
        /// </summary>
        private void toolStripMenuItemGerarConvocatorias_Click(object sender, EventArgs e)
        {
            DTO.CondominioKey condominioKey = this._current.Condominio;
            DTO.AssembleiaKey assembleiaKey = (DTO.AssembleiaKey)this.lstAssembleias.SelectedItem;

            if (condominioKey != null && assembleiaKey != null)
            {
                using (frmConvocatoria frm = new frmConvocatoria(condominioKey, assembleiaKey, this.getAta(), _provider, _reportGeneratorFactory, _tokenFactory))
                {
                    frm.ShowDialog(this);
                }

                atualizaListaDocumentos();
            }
            else
            {
                // Shown when no meeting is selected in the list.
                MessageBox.Show("Deve seleccionar uma assembleia na lista à esquerda!",
                    "Sem assembleia",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

            }
        }

        /// <summary>
        /// Resends convocation notices through ReportGenerator for the condominium id and the
        /// meeting date. It passes an empty payer list and a fixed string argument.
        /// getAta().GetValueOrDefault() passes 0 when no minute number is found. The current time
        /// is also passed. The last argument is a callback that lets the generator ask the user a
        /// question: it shows a Yes/No box and returns true only for Yes. The document grids are
        /// not refreshed afterwards.
        /// </summary>
        private void toolStripMenuItemReenviarAvisosDeConvocatoria_Click(object sender, EventArgs e)
        {
            DTO.CondominioKey condominioKey = this._current.Condominio;
            DTO.AssembleiaKey assembleiaKey = (DTO.AssembleiaKey)this.lstAssembleias.SelectedItem;

            if (condominioKey != null && assembleiaKey != null)
            {
                ReportGenerator.GeraAvisosConvocatoria(
                    new EntitySearchFilter
                    {
                        CommonholdId = condominioKey.ID,
                        EventDate = assembleiaKey.Data
                    },
                    new List<DTO.PagadorKey>(),
                    "Vila Nova de Gaia",
                    this.getAta().GetValueOrDefault(),
                    assembleiaKey.ID,
                    DateTime.Now,
                    mensagem => MessageBox.Show(mensagem, "Mensagem de sistema",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes
                );
            }
            else
            {
                // Same warning as the convocation handler, shown when no meeting is selected.
                MessageBox.Show("Deve seleccionar uma assembleia na lista à esquerda!",
                    "Sem assembleia",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

            }
        }

        /// <summary>
        /// Generates proxy documents for the condominium and the meeting date, then refreshes the
        /// grids. Unlike the convocation handlers, it shows no warning when no meeting is selected.
        /// </summary>
        private void toolStripButtonProcurações_Click(object sender, EventArgs e)
        {
            DTO.CondominioKey condominioKey = this._current.Condominio;
            DTO.AssembleiaKey assembleiaKey = (DTO.AssembleiaKey)this.lstAssembleias.SelectedItem;

            if (condominioKey != null && assembleiaKey != null)
            {
                ReportGenerator.GeraProcuracoes(new EntitySearchFilter
                {
                    CommonholdId = condominioKey.ID,
                    EventDate = assembleiaKey.Data
                });

                atualizaListaDocumentos();
            }
        }

        /// <summary>
        /// Opens the absences dialog modally with the same arguments as the convocation dialog,
        /// then refreshes the document grids once it closes.
        /// </summary>
        private void toolStripButtonAusencias_Click(object sender, EventArgs e)
        {
            DTO.CondominioKey condominioKey = this._current.Condominio;
            DTO.AssembleiaKey assembleiaKey = (DTO.AssembleiaKey)this.lstAssembleias.SelectedItem;

            if (condominioKey != null && assembleiaKey != null)
            {

                using (frmAusencia frm = new frmAusencia(condominioKey, assembleiaKey, this.getAta(), _provider, _reportGeneratorFactory, _tokenFactory))
                {
                    frm.ShowDialog(this);
                }

                atualizaListaDocumentos();
            }
        }

        /// <summary>
        /// Opens the minute-draft dialog through _formOpener. The lambda sets the condominium, the
        /// meeting and the minute number on the form before it is shown.
        /// </summary>
        private void toolStripButtonMinutaAta_Click(object sender, EventArgs e)
        {
            DTO.CondominioKey cond = this._current.Condominio;
            DTO.AssembleiaKey assemb = (DTO.AssembleiaKey)this.lstAssembleias.SelectedItem;
            if (cond != null && assemb != null)
            {
                _formOpener.ShowDialog<frmMinutaAta>(
                    this,
                    form =>
                    {
                        form.Condominio = cond;
                        form.Assembleia = assemb;
                        // getAta runs when the form opener invokes this initializer, so it reads
                        // the grids as they are at that moment.
                        form.Ata = getAta();
                    }
                );

                atualizaListaDocumentos();
            }
        }

        /// <summary>
        /// An async void event handler: the await resumes on the UI thread, so the message box
        /// appears there. A new MinutaAta is resolved from the container on each click. Failures
        /// come back as an IResult with a message rather than as an exception.
        /// </summary>
        private async void toolStripMenuItemDebitoATerceiros_Click(object sender, EventArgs e)
        {
            DTO.CondominioKey condominioKey = this._current.Condominio;
            DTO.AssembleiaKey assembleiaKey = (DTO.AssembleiaKey)this.lstAssembleias.SelectedItem;

            IResult result = await _provider.Resolve<Docs.MinutaAta>().GeraReportDebitosTerceiros(assembleiaKey, condominioKey);

            if(!result.Success)
            {
                MessageBox.Show(result.Message);
            }
        }

        /// <summary>
        /// Same pattern as the third-party debits report, here for the unit debts report.
        /// </summary>
        private async void toolStripMenuItemDividasDeCondominos_Click(object sender, EventArgs e)
        {
            DTO.CondominioKey condominioKey = this._current.Condominio;
            DTO.AssembleiaKey assembleiaKey = (DTO.AssembleiaKey)this.lstAssembleias.SelectedItem;

            IResult result = await _provider.Resolve<Docs.MinutaAta>().GeraReportDividasFracoes(assembleiaKey, condominioKey);

            if (!result.Success)
            {
                MessageBox.Show(result.Message);
            }
        }

        /// <summary>
        /// Opens the fiscal-year analysis for the selected meeting's exercise period, and returns
        /// silently when no meeting is selected.
        /// </summary>
        private void toolStripMenuItemAnaliseDoExercicio_Click(object sender, EventArgs e)
        {
            DTO.CondominioKey condominioKey = this._current.Condominio;
            DTO.AssembleiaKey assembleiaKey = (DTO.AssembleiaKey)this.lstAssembleias.SelectedItem;

            if (assembleiaKey == null)
                return;

            // Both exercise dates must be set on the key. If either is missing, the meeting is
            // treated as having no minute draft yet, and the dialog is not opened.
            if (!assembleiaKey.DataInicioExercicio.HasValue || !assembleiaKey.DataFimExercicio.HasValue)
            {
                MessageBox.Show("Ainda não foi gerada uma minuta de ata para esta assembleia!");
                return;
            }

            using (frmAnaliseExercicio frm = new frmAnaliseExercicio(condominioKey, assembleiaKey.DataInicioExercicio.Value, assembleiaKey.DataFimExercicio.Value, _provider, _reportGeneratorFactory, _tokenFactory))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Same pattern as the other MinutaAta reports, here for the per-unit expenses report.
        /// </summary>
        private async void toolStripMenuItemDespesas_Click(object sender, EventArgs e)
        {
            DTO.CondominioKey condominioKey = this._current.Condominio;
            DTO.AssembleiaKey assembleiaKey = (DTO.AssembleiaKey)this.lstAssembleias.SelectedItem;

            IResult result = await _provider.Resolve<Docs.MinutaAta>().GeraReportDespesasFracoes(assembleiaKey, condominioKey);

            if (!result.Success)
            {
                MessageBox.Show(result.Message);
            }
        }

        /// <summary>
        /// Same pattern, producing the cover sheet; only a failed result is reported to the user.
        /// </summary>
        private async void toolStripMenuItemFolhaDeRosto_Click(object sender, EventArgs e)
        {
            DTO.CondominioKey condominioKey = this._current.Condominio;
            DTO.AssembleiaKey assembleiaKey = (DTO.AssembleiaKey)this.lstAssembleias.SelectedItem;

            IResult result = await _provider.Resolve<Docs.MinutaAta>().GeraFolhaRosto(assembleiaKey, condominioKey);

            if (!result.Success)
            {
                MessageBox.Show(result.Message);
            }
        }

        /// <summary>
        /// Opens the attendance-sheet dialog for the selected meeting. Unlike the minute-draft
        /// dialog, it passes no minute number and does not refresh the grids afterwards.
        /// </summary>
        private void toolStripMenuItemFolhaDePresencas_Click(object sender, EventArgs e)
        {
            var cond = _current.Condominio;
            var assemb = (DTO.AssembleiaKey)lstAssembleias.SelectedItem;

            if (cond != null && assemb != null)
            {
                _formOpener.ShowDialog<frmMinutaAtaPresencas>(
                    this,
                    form =>
                    {
                        form.Condominio = cond;
                        form.Assembleia = assemb;
                    }
                );
            }
        }

        /// <summary>
        /// The attach handlers below differ only in the document type they pass to criarDocumento,
        /// which checks the selection and refreshes the grids.
        /// </summary>
        private void toolStripAnexarAta_Click(object sender, EventArgs e)
        {
            this.criarDocumento(frmDocumentosAssembleiasCriar.TipoDocumento.Ata);
        }

        private void toolStripButtonRCConvocatoria_Click(object sender, EventArgs e)
        {
            this.criarDocumento(frmDocumentosAssembleiasCriar.TipoDocumento.RegistoColetivoConvocatoria);
        }

        private void toolStripButtonRCAusentes_Click(object sender, EventArgs e)
        {
            this.criarDocumento(frmDocumentosAssembleiasCriar.TipoDocumento.RegistoColetivoAusentes);
        }

        /// <summary>
        /// Opens the payer acknowledgement-of-receipt dialog. A missing minute number is filled
        /// from getAta first. It shares the document manager and the meeting controller with the
        /// dialog, and does not refresh the grids afterwards.
        /// </summary>
        private void toolStripButtonAvisosRecepcao_Click(object sender, EventArgs e)
        {
            DTO.AssembleiaKey assembleiaKey = (DTO.AssembleiaKey)this.lstAssembleias.SelectedItem;

            if (assembleiaKey == null)
                return;

            // This writes into the AssembleiaKey object held by the list, so later reads of the
            // same selected item see the filled value.
            if (!assembleiaKey.Ata.HasValue)
                assembleiaKey.Ata = this.getAta();

            using (frmDocumentosAssembleiasPagadoresCriar frm = new frmDocumentosAssembleiasPagadoresCriar(this._current.Condominio, assembleiaKey))
            {
                frm.DocumentManager = this._documentManagerAssembleia;
                frm.AssembleiaController = this._controllerAssembleia;
                frm.ShowDialog(this);
            }
        }

        private void toolStripButtonRelatorioAta_Click(object sender, EventArgs e)
        {
            criarDocumento(frmDocumentosAssembleiasCriar.TipoDocumento.RelatorioAta);
        }

        /// <summary>
        /// Deletes the current external document after two confirmations, a Yes/No question and
        /// then an OK/Cancel warning that it cannot be recovered.
        /// </summary>
        private void apagarDocumentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvDocumentosExternos.CurrentRow == null)
                return;

            if (MessageBox.Show("Tem a certeza que pretende remover o documento?", "Remover documento", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (MessageBox.Show("Ao remover o documento não será possível recuperá-lo." + Environment.NewLine + "Pretende continuar?", "Remover documento", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // The ExtID cell must hold a boxed int for this cast. The row is removed only
                    // when the manager reports success, so a failed delete leaves the grid
                    // unchanged.
                    if (_documentManagerAssembleia.DeleteDocument((int)dgvDocumentosExternos.CurrentRow.Cells["ExtID"].Value, false))
                    {
                        // Only this one row is removed, and the grid is not reloaded. The
                        // selection is cleared before the removal.
                        var row = dgvDocumentosExternos.CurrentRow;
                        dgvDocumentosExternos.ClearSelection();
                        dgvDocumentosExternos.Rows.Remove(row);
                    }
                }
            }
        }

        /// <summary>
        /// Places the selected external document on the clipboard as a file-drop list, so it can be
        /// pasted as a file rather than as text.
        /// </summary>
        private void copiarClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvDocumentosExternos.CurrentRow == null)
                return;

            var id = (int)dgvDocumentosExternos.CurrentRow.Cells["ExtID"].Value;
            var doc = _documentManagerAssembleia.GetDocument(id);

            // Two failure cases show the same error: the id is unknown to the manager, or the
            // resolved file does not exist on disk.
            if (doc == null)
            {
                MessageBox.Show("Não foi possível copiar documento para área de tranferência", "Erro ao obter documento", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The stored path is turned into a full path by PathBuilder before its existence is
            // checked.
            var path = Docs.PathBuilder.GetFullPath(doc.Path);
            var list = new System.Collections.Specialized.StringCollection();
            list.Add(path);

            if (!System.IO.File.Exists(path))
            {
                MessageBox.Show("Não foi possível copiar documento para área de tranferência", "Erro ao obter documento", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The clipboard is cleared and then set only after both checks pass, so a failure
            // leaves the previous clipboard contents in place.
            Clipboard.Clear();
            Clipboard.SetFileDropList(list);
        }

        /// <summary>
        /// Every external-document row gets the same context menu, which holds the delete and copy
        /// actions above.
        /// </summary>
        private void dgvDocumentosExternos_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            e.ContextMenuStrip = contextMenuStripDocumentos;
        }

        /// <summary>
        /// Opens a linked document from one of three button columns. The ids are read by column
        /// position: 0 is the document, 1 the register and 2 the acknowledgement of receipt.
        /// Reordering the grid's first three columns would open the wrong documents.
        /// </summary>
        private void dgvDocumentos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvDocumentos.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                if (string.Compare(dgvDocumentos.Columns[e.ColumnIndex].Name, "AbrirDoc") == 0)
                {
                    _controllerDocumento.OpenDocumento((int)dgvDocumentos[0, e.RowIndex].Value);
                }
                else if (string.Compare(dgvDocumentos.Columns[e.ColumnIndex].Name, "AbrirRegisto") == 0)
                {
                    _controllerDocumento.OpenDocumento((int)dgvDocumentos[1, e.RowIndex].Value);
                }
                else if (string.Compare(dgvDocumentos.Columns[e.ColumnIndex].Name, "AbrirAvisoRecepcao") == 0)
                {
                    _controllerDocumento.OpenDocumento((int)dgvDocumentos[2, e.RowIndex].Value);
                }
            }
        }

        /// <summary>
        /// For each newly added row, the register and acknowledgement buttons are enabled only when
        /// their ids are positive. For example, IDRegisto 0 with IDAvisoRecepcao 7 leaves
        /// "AbrirRegisto" disabled and enables "AbrirAvisoRecepcao". A missing cell or a non-int
        /// value lands in the catch block, where it is logged and shown.
        /// </summary>
        private void dgvDocumentos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (dgvDocumentos.DataSource != null)
            {
                try
                {
                    // Examinar as linhas recentemente acrescentadas. 
                    for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
                    {
                        DataGridViewRow row = dgvDocumentos.Rows[i];
                        Controls.DataGridViewDisableButtonCell AbrirRegisto = row.Cells["AbrirRegisto"] as Controls.DataGridViewDisableButtonCell;
                        Controls.DataGridViewDisableButtonCell AbrirAvisoRecepcao = row.Cells["AbrirAvisoRecepcao"] as Controls.DataGridViewDisableButtonCell;
                        // Both buttons start disabled, so a row with an id of 0 or less stays
                        // disabled.
                        AbrirRegisto.Enabled = AbrirAvisoRecepcao.Enabled = false; // iniciar a falso;

                        if ((int)row.Cells[IDRegisto.Name].Value > 0)
                        {
                            AbrirRegisto.Enabled = true;
                        }

                        if ((int)row.Cells[IDAvisoRecepcao.Name].Value > 0)
                        {
                            AbrirAvisoRecepcao.Enabled = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Header and row-header clicks are filtered out by the index checks. The open button
        /// passes the row's stored name to OpenIndex. The attach button creates a new document of
        /// the row's type.
        /// </summary>
        private void dgvDocumentosExternos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && dgvDocumentosExternos.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                if (string.Compare(dgvDocumentosExternos.Columns[e.ColumnIndex].Name, AbrirDocExt.Name) == 0)
                {
                    if (!_documentManagerAssembleia.OpenIndex(dgvDocumentosExternos[dgvDocumentosExternos.Columns[ExtNome.Name].Index, e.RowIndex].Value as string))
                    {
                        MessageBox.Show("Não foi possível abrir o documento!");
                    }
                }
                else if (string.Compare(dgvDocumentosExternos.Columns[e.ColumnIndex].Name, AnexarDocExt.Name) == 0)
                {
                    // Clicks on a disabled attach cell are ignored. The RowsAdded handler disables
                    // attach on rows that are not the latest version.
                    if (dgvDocumentosExternos[e.ColumnIndex, e.RowIndex] is Controls.DataGridViewDisableButtonCell && !((Controls.DataGridViewDisableButtonCell)dgvDocumentosExternos[e.ColumnIndex, e.RowIndex]).Enabled)
                        return;

                    // The ExtTipo cell holds a DocumentContextType. Its Value is cast straight to
                    // TipoDocumento, so the numeric values of the two enumerations must line up.
                    var tipo = dgvDocumentosExternos[dgvDocumentosExternos.Columns[ExtTipo.Name].Index, e.RowIndex].Value as Docs.DocumentContextType;
                    criarDocumento((frmDocumentosAssembleiasCriar.TipoDocumento)tipo.Value);

                    atualizaListaDocumentos();
                }
            }
        }

        /// <summary>
        /// For each newly bound external-document row, it derives a display file name and enables
        /// the attach button only on the latest version.
        /// </summary>
        private void dgvDocumentosExternos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (dgvDocumentosExternos.DataSource != null)
            {
                try
                {
                    // Examinar as linhas recentemente acrescentadas. 
                    for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
                    {
                        DataGridViewRow row = dgvDocumentosExternos.Rows[i];
                        string nome = row.Cells[ExtNome.Name].Value as string ?? "";
                        // Keeps the text after the last backslash. For example, "docs\2\ata.pdf"
                        // gives "ata.pdf". With no backslash, LastIndexOf returns -1, so the whole
                        // string is kept. A null name becomes "".
                        row.Cells[ExtNomeFicheiro.Name].Value = nome.Substring(nome.LastIndexOf('\\') + 1);
                        ((Controls.DataGridViewDisableButtonCell)row.Cells[AnexarDocExt.Name]).Enabled = (bool)row.Cells[IsMaxVersion.Name].Value;
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Finds the meeting's minute number in the loaded grids. It first tries the ExtAta cell of
        /// the first external-document row, which is the lowest context and version after the sort
        /// in atualizaListaDocumentos. If that gives no number, it tries the Ata cell of the first
        /// internal row typed as convocation or absences. It returns null when neither cell parses
        /// as a short. For example, "12" gives 12, while "abc" falls through to the second source.
        /// </summary>
        private short? getAta()
        {
            short ata = 0;
            Boolean res = false;

            if (dgvDocumentosExternos.Rows.Count > 0)
                res = Int16.TryParse(dgvDocumentosExternos.Rows[0].Cells[ExtAta.Name].Value.ToString(), out ata);

            if (!res)
            {
                foreach (DataGridViewRow dr in dgvDocumentos.Rows)
                {
                    string tipo = dr.Cells[tipoDocumentoDataGridViewTextBoxColumn.Name].Value as string;
                    if (string.Equals(tipo, DTO.DocumentoKey.TipoDocumento.Convocatoria.Description, StringComparison.Ordinal) ||
                        string.Equals(tipo, DTO.DocumentoKey.TipoDocumento.Ausencias.Description, StringComparison.Ordinal))
                    {
                        res = Int16.TryParse(dr.Cells[Ata.Name].Value.ToString(), out ata);
                        // The search stops at the first convocation or absences row even when its
                        // Ata cell does not parse, and later matching rows are not tried.
                        break;
                    }
                }
            }

            if (res)
                return ata;
            else
                return null;
        }

        /// <summary>
        /// Reloads both document grids for the selected meeting. The selection is read through
        /// InvokeIfRequired because callers include worker-thread continuations. The method returns
        /// immediately, and the two loads run in parallel without being awaited.
        /// </summary>
        private void atualizaListaDocumentos()
        {
            DTO.AssembleiaKey assembleia = null;
            this.InvokeIfRequired(delegate ()
            {
                assembleia = this.lstAssembleias.SelectedItem as DTO.AssembleiaKey;
            });

            if (assembleia == null)
                return;

            // The filter is built on the calling thread, so the worker tasks do not read controls
            // for the condominium or the meeting.
            EntitySearchFilter filter = new EntitySearchFilter { CommonholdId = _current.Condominio.ID, MeetingId = assembleia.ID };

            Task.Run(() =>
            {
                // Each grid is wrapped in its own LongTaskRunningStateHandler for the length of
                // its query and rebind.
                using (new LongTaskRunningStateHandler(dgvDocumentos))
                {
                    var documentos = _controllerDocumento.GetDocumentos(filter).ToDataTable(removeIgnored: false);

                    // The rebind goes through the binding source on the UI thread, with layout
                    // suspended while the new table is assigned.
                    this.InvokeIfRequired(() =>
                    {
                        dgvDocumentos.SuspendLayout();
                        documentoViewBindingSource.DataSource = documentos;
                        dgvDocumentos.ResumeLayout();
                    });
                }
            });

            Task.Run(() =>
            {
                using (new LongTaskRunningStateHandler(dgvDocumentosExternos))
                {
                    // Sorting by Context and then Version keeps the versions of each document type
                    // together, oldest first. getAta relies on this order when it reads row 0.
                    var docExt = _documentManagerAssembleia
                    .GetDocumentsAssembleia(_current.Condominio, assembleia)
                    .OrderBy(sel => sel.Context)
                    .ThenBy(sel => sel.Version)
                    .ToDataTable(removeIgnored: false);

                    this.InvokeIfRequired(() =>
                    {
                        dgvDocumentosExternos.SuspendLayout();
                        documentByAssembleiaBindingSource.DataSource = docExt;
                        dgvDocumentosExternos.ResumeLayout();
                    });
                }
            });
        }

        /// <summary>
        /// Creates a meeting document of the given type. It fills a missing minute number from
        /// getAta, hands the controllers, the notification service and the document manager to the
        /// dialog through properties, and refreshes the grids after the modal dialog closes. Only
        /// for the Ata type is the dialog's last constructor argument true.
        /// </summary>
        private void criarDocumento(frmDocumentosAssembleiasCriar.TipoDocumento tipo)
        {
            DTO.CondominioKey condominioKey = this._current.Condominio;
            DTO.AssembleiaKey assembleiaKey = (DTO.AssembleiaKey)this.lstAssembleias.SelectedItem;

            if (condominioKey != null && assembleiaKey != null)
            {
                if (!assembleiaKey.Ata.HasValue)
                    assembleiaKey.Ata = this.getAta();

                using (frmDocumentosAssembleiasCriar frm = new frmDocumentosAssembleiasCriar(condominioKey, assembleiaKey, tipo, null, true, tipo == frmDocumentosAssembleiasCriar.TipoDocumento.Ata))
                {
                    frm.AusenciaController = _controllerAusencia;
                    frm.AssembleiaController = this._controllerAssembleia;
                    frm.NotificationService = _notificationService;
                    frm.DocumentManager = this._documentManagerAssembleia;
                    frm.ShowDialog(this);

                    atualizaListaDocumentos();
                }
            }
        }

        /// <summary>
        /// The open button passes the unit's stored document path to OpenIndex and reports when it
        /// fails. The load button delegates to indexRP with the row index. The details button
        /// builds a UnitVM from the unit and the insurer list, then opens the unit details form.
        /// </summary>
        private async void dgvFracoes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvFracoes.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                if (string.Compare(dgvFracoes.Columns[e.ColumnIndex].Name, "BtnOpenRegistoPredial") == 0)
                {
                    if (!_documentManagerAssembleia.OpenIndex(dgvFracoes[dgvFracoes.Columns["DocumentoNome"].Index, e.RowIndex].Value as string))
                    {
                        MessageBox.Show("Ficheiro não foi encontrado!");
                    }
                }
                else if (string.Compare(dgvFracoes.Columns[e.ColumnIndex].Name, "BtnLoadRegistoPredial") == 0)
                {
                    indexRP(e.RowIndex);
                }
                else if (string.Compare(dgvFracoes.Columns[e.ColumnIndex].Name, "BtnOpenDetails") == 0)
                {
                    // FracaoID is read as a string and passed with the condominium id to look up
                    // the unit.
                    var fracaoID = dgvFracoes[dgvFracoes.Columns["FracaoID"].Index, e.RowIndex].Value as string;

                    var vm = new UnitVM();
                    // The awaits resume on the UI thread, so the dialog opens on the UI thread.
                    vm.Unit = await _unitService.GetUnitByIdAsync(_current.Condominio.ID, fracaoID);
                    vm.InsuranceCompanies = await _insuranceCompanyService.GetInsuranceCompaniesAsync();

                    _formOpener.ShowDialog<VELTADEX.Views.Units.frmUnitDetails>(
                       this,
                       form =>
                       {
                           form.InitializeForUpdate(_provider, vm);
                       });
                }
            }
        }

        /// <summary>
        /// For each newly bound unit row, the open button is enabled only when a land-registry
        /// document was matched (DocumentoID above 0). The load and details buttons are always
        /// enabled.
        /// </summary>
        private void dgvFracoes_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (dgvFracoes.DataSource != null)
            {
                try
                {
                    // Examinar as linhas recentemente acrescentadas. 
                    for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
                    {
                        DataGridViewRow row = dgvFracoes.Rows[i];
                        Controls.DataGridViewDisableButtonCell btnAbrirRegistoPredial = row.Cells["BtnOpenRegistoPredial"] as Controls.DataGridViewDisableButtonCell;
                        Controls.DataGridViewDisableButtonCell btnIndexarRegistoPredial = row.Cells["BtnLoadRegistoPredial"] as Controls.DataGridViewDisableButtonCell;
                        Controls.DataGridViewDisableButtonCell btnOpenDetails = row.Cells["BtnOpenDetails"] as Controls.DataGridViewDisableButtonCell;

                        if ((int)row.Cells["DocumentoID"].Value > 0)
                        {
                            btnAbrirRegistoPredial.Enabled = true;
                        }
                        else
                        {
                            btnAbrirRegistoPredial.Enabled = false;
                        }
                        btnIndexarRegistoPredial.Enabled = true;
                        btnOpenDetails.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Rebuilds the units grid from scratch. It unbinds the grid, clears its columns and adds
        /// the button columns, then binds a table of units joined to their land-registry documents,
        /// and finally sets up the data columns. Errors are only logged, with no message to the
        /// user.
        /// </summary>
        private void LoadFracoes()
        {

            if (this._current != null)
            {
                try
                {
                    dgvFracoes.DataSource = null;
                    dgvFracoes.Columns.Clear();
                    this.DefineButoesDataGrid();
                    List<DTO.Fracao> fracoes = _controllerFracao.GetFracoesByCondominio(_current.Condominio);
                    // Fetches the condominium's unit-context land-registry documents once, so the
                    // join below filters this in-memory list for each unit.
                    var docs = _documentManagerAssembleia.GetDocuments(_current.Condominio, Docs.DocumentContextProperty.Unit, Docs.DocumentContextType.LandRegistry);
                    // Left join: each unit is paired with the documents that it owns, whose holder
                    // is its current owner and whose version is the highest among that unit's
                    // documents. DefaultIfEmpty keeps units with no match as one row with
                    // DocumentoID 0 and an empty name. For example, if a unit's versions 1 and 2
                    // exist and version 2 names a previous owner, the unit shows no document. Max
                    // cannot meet an empty sequence: && evaluates it only after OwnerID has
                    // matched, so that unit has at least one document.
                    var res = fracoes
                        .SelectMany(f => docs
                            .Where(sel => (sel.OwnerID == f.ID)
                                && (sel.HolderId == f.Proprietario?.ID) 
                                && sel.Version == docs.Where(x => x.OwnerID == f.ID).Max(sel2 => sel2.Version))
                                    .DefaultIfEmpty(), (f, doc) =>
                        new
                        {
                            FracaoID = f.ID,
                            FracaoNome = f.Nome,
                            CodProprietario = f.Proprietario?.ID,
                            Proprietario = f.Proprietario,
                            Conjuge = f.Proprietario?.Conjuge,
                            Permilagem = f.Permilagem,
                            Area = f.Area,
                            DocumentoID = doc?.ID ?? default(int),
                            DocumentoNome = doc?.Path ?? "",
                            DocumentoData = doc == null ? string.Empty : doc.DateEntry.ToShortDateString()
                        })
                        .ToDataTable(false);

                    // DefineColunasDatasource runs after binding, once the columns generated from
                    // the table exist.
                    dgvFracoes.DataSource = res;
                    this.DefineColunasDatasource();
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                }
            }
        }
    }
}
