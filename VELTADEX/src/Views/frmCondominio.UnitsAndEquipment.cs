/*
 * Fills and handles two grids on the condominium form: units with their land registry document,
 * and equipment. A unit search clears the grid and adds three button columns. It then loads
 * matching units from the service, left-joins each unit to its newest land registry document and
 * binds the result as a DataTable. DefineColunasDatasource then sizes, hides, renames and reorders
 * the columns by the anonymous type's property names. indexRP attaches a chosen file to a row, a
 * double click opens unit details, and the row menu copies the document file to the clipboard. The
 * equipment handlers reload the grid after a successful edit, delete rows after two confirmations,
 * and make a right-clicked cell current.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Controls;
using VELTADEX.DTO;
using VELTADEX.Documents;
using VELTADEX.Helpers;
using VELTADEX.Shared;
using VELTADEX.UTL;
using VELTADEX.ViewModels;
using VELTADEX.Views.Units;
using VELTADEX.Views.Equipamentos;

namespace VELTADEX.Views
{
    public partial class frmCondominio : VELTADEXReportForm
    {
        /// <summary>
        /// Returns without touching the grid when no condominium is loaded or the pattern is empty
        /// or whitespace, so the previous results stay visible.
        /// </summary>
        private async Task SearchCommonholdUnitsAsync(string searchPattern)
        {
            if (_current == null)
                return;

            if (string.IsNullOrWhiteSpace(searchPattern))
                return;

            try
            {
                
                // The order matters: the old binding and columns are removed and the button
                // columns are added before binding. The bound columns then follow them, and
                // DefineColunasDatasource later moves the buttons to the end.
                dgvFracoes.DataSource = null;
                dgvFracoes.Columns.Clear();
                DefineButoesDataGrid();
                
                var dsUnits = await _condominioService
                      .GetUnitsByComonholdIdAndSearchPatternAsync(_current.Condominio.ID, searchPattern);
                
                // Fetches all land registry documents for the condominium once; the join below
                // filters them per unit in memory.
                var docs = _documentManagerAssembleia.GetDocuments(_current.Condominio, DocumentContextProperty.Unit, DocumentContextType.LandRegistry);
                // Left join: a unit gets the document whose OwnerID and HolderId match the unit
                // and its current owner, and whose Version is the highest among all of that unit's
                // documents regardless of holder. Example: unit A has version 1 held by owner 5
                // and version 2 held by owner 7. If the owner is 7, the row shows version 2. If
                // the owner is 5, nothing matches, so DefaultIfEmpty yields null, giving
                // DocumentoID 0 and empty name and date. Because the && tests run in order, Max
                // only runs once a document for the unit exists, so its sequence is never empty.
                var dt = dsUnits.SelectMany(f => docs.Where(sel => sel.OwnerID == f.ID && sel.HolderId == f.Proprietario.ID && sel.Owner == DocumentContextProperty.Unit && sel.Version == docs.Where(x=> x.OwnerID==f.ID && x.Owner==DocumentContextProperty.Unit).Max(sel2 => sel2.Version)).DefaultIfEmpty(), (f, d) => new
                {
                    FracaoID = f.ID, 
                    FracaoNome = f.Nome, 
                    CodProprietario = f.Proprietario.ID,  
                    Proprietario = f.Proprietario,
                    Conjuge = f.Proprietario.Conjuge,
                    Permilagem = f.Permilagem,
                    Area = f.Area,
                    DocumentoID = (d == null) ? 0 : d.ID,
                    DocumentoNome = d?.Path ?? string.Empty,
                    DocumentoData =  (d == null) ? string.Empty : d.DateEntry.ToShortDateString()
                }).ToDataTable();

                // Binding generates a column for each anonymous property, named after it, which
                // DefineColunasDatasource and the handlers look up.
                dgvFracoes.DataSource = dt;
                DefineColunasDatasource();
            }
            catch (Exception ex)
            {
                // Any failure, including a missing column name below, is only logged, and the grid
                // may be left with just the button columns.
                log.Error(ex);
            }
        }

        /// <summary>
        /// The three column names are looked up by DefineColunasDatasource, indexRP and the context
        /// handlers. UseColumnTextForButtonValue makes every cell show the column's Text rather
        /// than a bound value.
        /// </summary>
        private void DefineButoesDataGrid()
        {
            dgvFracoes.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewDisableButtonColumn()
                {
                    Name = "BtnOpenRegistoPredial",
                    HeaderText = "Ver RP",
                    Text = "Abrir",
                    ToolTipText = "Ver Registo Predial",
                    UseColumnTextForButtonValue = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                },
                new DataGridViewDisableButtonColumn()
                {
                    Name = "BtnLoadRegistoPredial",
                    HeaderText = "Anexar RP",
                    Text = "Anexar",
                    ToolTipText = "Anexar Registo Predial",
                    UseColumnTextForButtonValue = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                },
                new DataGridViewDisableButtonColumn()
                {
                    Name = "BtnOpenDetails",
                    HeaderText = "Detalhes",
                    Text = "Detalhes",
                    ToolTipText = "Ver detalhes da fração",
                    UseColumnTextForButtonValue = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                }
            });
        }

        /// <summary>
        /// The string keys must match the anonymous type's property names in the search; a renamed
        /// property makes the indexer return null and throws inside the search's try.
        /// </summary>
        private void DefineColunasDatasource()
        {
            // Definição do tamanho das colunas
            dgvFracoes.Columns["FracaoID"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvFracoes.Columns["FracaoNome"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvFracoes.Columns["Proprietario"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvFracoes.Columns["Conjuge"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvFracoes.Columns["Permilagem"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvFracoes.Columns["Area"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvFracoes.Columns["DocumentoData"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvFracoes.Columns["BtnOpenRegistoPredial"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvFracoes.Columns["BtnLoadRegistoPredial"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvFracoes.Columns["BtnOpenDetails"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            
            // Definir as colunas a não visualizar
            dgvFracoes.Columns["DocumentoID"].Visible = false;
            dgvFracoes.Columns["DocumentoNome"].Visible = false;
            dgvFracoes.Columns["CodProprietario"].Visible = false;
            
            // Definir o nome das colunas
            dgvFracoes.Columns["FracaoID"].HeaderText = "Fração";
            dgvFracoes.Columns["FracaoNome"].HeaderText = "Nome";
            dgvFracoes.Columns["Conjuge"].HeaderText = "Cônjuge";
            dgvFracoes.Columns["DocumentoData"].HeaderText = "Data RP";
            dgvFracoes.Columns["DocumentoData"].ToolTipText = "Data Registo Predial";

            // Definido o alinamento do texto
            dgvFracoes.Columns["Permilagem"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvFracoes.Columns["Area"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Definir a ordem de visualizacao das colunas
            dgvFracoes.Columns["BtnOpenRegistoPredial"].DisplayIndex = dgvFracoes.Columns.Count - 1;
            dgvFracoes.Columns["BtnLoadRegistoPredial"].DisplayIndex = dgvFracoes.Columns.Count - 1;
            dgvFracoes.Columns["BtnOpenDetails"].DisplayIndex = dgvFracoes.Columns.Count - 1;
        }

        /// <summary>
        /// Attaches a user-chosen file as the land registry document of the unit in rowIndex;
        /// nothing happens if the dialog is not confirmed.
        /// </summary>
        private void indexRP(int rowIndex)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialog1.FileName;

                // Selecionar o documentID
                int    docID    = (int)dgvFracoes[dgvFracoes.Columns["DocumentoID"].Index, rowIndex].Value;
                string fracaoId = dgvFracoes[dgvFracoes.Columns["FracaoID"].Index, rowIndex].Value as string;
                string fracaoNome = dgvFracoes[dgvFracoes.Columns["FracaoNome"].Index, rowIndex].Value as string;
                int    codProprietario    = (int)dgvFracoes[dgvFracoes.Columns["CodProprietario"].Index, rowIndex].Value;

                var pathBuilder = new PathBuilder();
                pathBuilder
                    .AppendCondominio(_current.Condominio)
                    .AppendFracao(new FracaoKey(){ID = fracaoId, Nome = fracaoNome});

                // The name depends only on unit ID, owner code and the chosen file's extension, so
                // attaching again for the same unit and owner yields the same path, which the
                // existence check below catches.
                var file = DocumentContextType.LandRegistry.GenerateFileName(fracaoId, codProprietario.ToString(), PathBuilder.GetExtension(path));

                var relativePath = pathBuilder.BuildPath(DocumentContextType.LandRegistry, file);

                if (PathBuilder.ValidateRepositoryPathExists(relativePath))
                {
                    // OK continues and indexes the file at the same path; Cancel leaves everything
                    // unchanged.
                    if (MessageBox.Show("Já existe um registo predial para a fração "+fracaoId+"!"+Environment.NewLine+"Continuar?", "Substituir ata?", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                
                var doc = new Document
                {
                    ID = docID, 
                    Context = DocumentContextType.LandRegistry,
                    DateEntry = DateTime.Now,
                    Owner = DocumentContextProperty.Unit,
                    OwnerID = fracaoId,
                    HolderId = codProprietario
                };

                // On failure the row is left as it was.
                if (!_documentManagerAssembleia.IndexDocument(pathBuilder, path, file, doc))
                {
                    MessageBox.Show("Ocorreu um erro ao indexar o ficheiro!");
                    return;
                }
                
                // Updates the row in place instead of rerunning the search, so the user sees the
                // new document at once.
                dgvFracoes[dgvFracoes.Columns["DocumentoNome"].Index, rowIndex].Value = relativePath;
                dgvFracoes[dgvFracoes.Columns["DocumentoData"].Index, rowIndex].Value = doc.DateEntry;
                
                
                // Makes the Open button usable for this row; the cast yields null if the cell is
                // of another type.
                var cell = dgvFracoes[dgvFracoes.Columns["BtnOpenRegistoPredial"].Index, rowIndex] as DataGridViewDisableButtonCell;
                cell.Enabled = true;
            }
        }
        
        /// <summary>
        /// Ignores the header row (-1). The unit and the insurance companies are awaited one after
        /// the other before the dialog opens with the view model.
        /// </summary>
        private async void dgvFracoes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;
            
            var fracaoId = dgvFracoes[dgvFracoes.Columns["FracaoID"].Index, e.RowIndex].Value as string;

            var vm = new UnitVM
            {
            	Unit = await _unitService.GetUnitByIdAsync(_current.Condominio.ID, fracaoId),
                InsuranceCompanies = await _insuranceCompanyService.GetInsuranceCompaniesAsync()
            };

            _formOpener.ShowDialog<frmUnitDetails>(this, form =>
            {
            	form.InitializeForUpdate(_provider, vm);
            });
        }

        private void dgvFracoes_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // Every row gets the same menu; the clicked handlers act on CurrentRow.
            e.ContextMenuStrip = contextMenuStripFracoes;
        }

        private void copiarRPClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvFracoes.CurrentRow == null)
                return;

            // Reads the hidden document ID of the current row and shows an error when the document
            // manager returns no document for it.
            int docID = (int)dgvFracoes.CurrentRow.Cells["DocumentoID"].Value;
            var d = _documentManagerAssembleia.GetDocument(docID);
            if (d == null)
            {
                MessageBox.Show("Não foi possível copiar documento para área de tranferência" , "Erro ao obter documento", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            var fullPath = PathBuilder.GetFullPath(d.Path);

            // SetFileDropList needs a StringCollection; it is filled before the existence check,
            // which stops an unusable path from reaching the clipboard.
            var col = new System.Collections.Specialized.StringCollection();
            col.Add(fullPath);
            if (File.Exists(fullPath) == false)
            {
                MessageBox.Show("Não foi possível copiar documento para área de tranferência", "Erro ao obter documento", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // The clipboard is emptied first so only the file drop list remains.
            Clipboard.Clear();
            Clipboard.SetFileDropList(col);
        }

        private void bntNewEquipamento_Click(object sender, EventArgs e)
        {
            _formOpener.ShowDialog<frmEquipamentoEditar>(this, form =>
            {
                form.Condominio = _current.Condominio;
                form.Contexto = frmEquipamentoEditar.Context.Insert;
            }, (form, result) =>{
                // The grid is reloaded only after an OK result, so a cancelled dialog costs no
                // reload.
                if (result == DialogResult.OK)
                {
                    LoadEquipamentos();
                }
            });
        }

        private void dgvEquipamentos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                _formOpener.ShowDialog<frmEquipamentoEditar>(this, form =>
                {
                    form.Condominio = _current.Condominio;
                    // The hidden "obj" column holds the row's equipment object; the as cast yields
                    // null if it holds another type.
                    form.Equipamento = dgvEquipamentos.Rows[e.RowIndex].Cells["obj"].Value as VELTADEX.DTO.Equipamentos.Equipamento;
                    form.Contexto = frmEquipamentoEditar.Context.Update;
                }, (form, result) =>{
                    if (result == DialogResult.OK)
                    {
                        LoadEquipamentos();
                    }
                });
            }
        }

        /// <summary>
        /// Rebuilds the equipment grid from the service; it does nothing without a loaded
        /// condominium, and any error, such as a missing column, is only logged.
        /// </summary>
        private void LoadEquipamentos()
        {
            if (_current != null)
            {
                try
                {
                    // Clearing the data source and the columns before rebinding drops the columns
                    // generated by the previous binding.
                    dgvEquipamentos.DataSource = null;
                    dgvEquipamentos.Columns.Clear();
                    dgvEquipamentos.DataSource = _equipamentoService.GetEquipamentos(_current.Condominio).ToDataTable(true);
                    
                    dgvEquipamentos.Columns["TipoContrato"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    dgvEquipamentos.Columns["Descricao"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dgvEquipamentos.Columns["Fornecedor"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dgvEquipamentos.Columns["DataInicioContrato"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    dgvEquipamentos.Columns["DataVencimentoContrato"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    
                    dgvEquipamentos.Columns["DataInicioContrato"].DefaultCellStyle.Format = "d";
                    dgvEquipamentos.Columns["DataVencimentoContrato"].DefaultCellStyle.Format = "d";
                    dgvEquipamentos.Columns["DuracaoContrato"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    
                    dgvEquipamentos.Columns["Id"].Visible = false;
                    dgvEquipamentos.Columns["obj"].Visible = false;
                    dgvEquipamentos.Columns["Condominio"].Visible = false;
                    
                    dgvEquipamentos.Columns["Descricao"].HeaderText = "Descrição";
                    dgvEquipamentos.Columns["DataInicioContrato"].HeaderText = "Inicio de Contrato";
                    dgvEquipamentos.Columns["DataVencimentoContrato"].HeaderText = "Vencimento de Contrato";
                    dgvEquipamentos.Columns["DuracaoContrato"].HeaderText = "Duração do Contrato";
                }
                catch (Exception ex)
                {
                    log.Error(ex, "frmCondominio loadEquipamento");
                }
            }
        }

        /// <summary>
        /// Two confirmations are needed before the delete; the equipment is identified by the
        /// hidden "Id" cell of the current row.
        /// </summary>
        private void toolStripMenuItemApagarEquipamento_Click(object sender, EventArgs e)
        {
            if (dgvEquipamentos.CurrentRow == null)
                return;
            
            if (MessageBox.Show("Tem a certeza que pretende remover o equipamento?", "Remover equipamento", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (MessageBox.Show(
                        "Ao remover o equipamento não será possível recuperá-lo." + Environment.NewLine +
                        "Pretende continuar?", "Remover equipamento", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    var result = _equipamentoService.Delete((int)dgvEquipamentos.CurrentRow.Cells["Id"].Value);

                    if (result.Success)
                    {
                        // The row is captured before the selection is cleared, then removed
                        // locally without reloading. A failure with an empty message shows
                        // nothing.
                        var row = dgvEquipamentos.CurrentRow;
                        dgvEquipamentos.ClearSelection();
                        dgvEquipamentos.Rows.Remove(row);
                    }
                    else if (string.IsNullOrEmpty(result.Message) == false)
                    {
                        MessageBox.Show(result.Message, "Erro ao remover equipamento", MessageBoxButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// A right click makes the clicked cell current, so the delete handler, which reads
        /// CurrentRow, acts on the row under the cursor.
        /// </summary>
        private void dgvEquipamentos_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Right)
            {
                dgvEquipamentos.CurrentCell = dgvEquipamentos[e.ColumnIndex, e.RowIndex];
            }
        }
    }
}
