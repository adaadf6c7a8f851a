/*
 * Searches notices by condominium, condómino and unit, lists them with totals and passes the last
 * result list to the report generator. On load the three combos are disabled while a background
 * worker marshals placeholder-only loads to the UI thread, and its completion sets value and
 * display members and re-enables them. The condominium and condómino combos are filled lazily on
 * Enter, and their selection handlers cascade reloads of the dependent combos. A search runs the
 * controller query on a second worker, which writes lstData, and the completion handler builds the
 * rows and totals from it; the PDF button reuses lstData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.Reports.Generators;

namespace VELTADEX.Views
{
    public partial class frmAvisos : VELTADEXReportForm
    {
        /// <summary>
        /// Both controllers are resolved once in the constructor from the provider handed to the
        /// base report form.
        /// </summary>
        private readonly AvisoController _avisoController;
        private readonly FracaoController _fracaoController;
        /// <summary>
        /// Written by the search worker, read by its completion handler and by gerarAvisos, so it
        /// holds the result of the most recent completed search.
        /// </summary>
        private List<Aviso> lstData;

        public frmAvisos(IServicesProvider provider, Func<System.Threading.CancellationTokenSource, Reports.Generators.ReportGenerator> reportGeneratorFactory, Func<System.Threading.CancellationTokenSource> tokenFactory) : base(provider, reportGeneratorFactory, tokenFactory)
        {
            InitializeComponent();

            // Resolution happens after InitializeComponent, which attaches the handlers that later
            // use these controllers.
            _avisoController = provider.Resolve<AvisoController>();
            _fracaoController = provider.Resolve<FracaoController>();
        }

        private void frmAvisos_Load(object sender, EventArgs e)
        {
            // Disabling first makes the SelectedIndexChanged handlers skip their reload logic
            // while the DataSource assignments below fire them.
            cbCondominio.Enabled = false;
            cbPagador.Enabled = false;
            cbFracao.Enabled = false;


            var bckLoad = new BackgroundWorker();
            bckLoad.DoWork += bckw_DoWork;
            bckLoad.RunWorkerCompleted += bckw_RunWorkerCompleted;
            bckLoad.RunWorkerAsync();

        }

        #region DataLoading

        /// <summary>
        /// Runs on the UI thread after bckw_DoWork. DisplayMember set to empty makes the
        /// condominium and unit combos show each item's ToString, while condóminos show Nome;
        /// ValueMember is ID for all three.
        /// </summary>
        private void bckw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cbCondominio.ValueMember = "ID";
            cbCondominio.DisplayMember = string.Empty;

            cbPagador.DisplayMember = "Nome";
            cbPagador.ValueMember = "ID";

            cbFracao.ValueMember = "ID";
            cbFracao.DisplayMember = string.Empty;


            // Re-enabling here, after all three lists are bound, is what arms the cascading
            // selection handlers.
            cbCondominio.Enabled = true;
            cbPagador.Enabled = true;
            cbFracao.Enabled = true;
        }

        /// <summary>
        /// Runs on a worker thread, and the load methods set control DataSource, so they are run
        /// on the UI thread. The combos are disabled until completion so their change handlers do
        /// not react to these loads.
        /// </summary>
        private void bckw_DoWork(object sender, DoWorkEventArgs e)
        {
            Invoke((MethodInvoker)(() =>
            {
                loadCondominios(null);
                loadCondominos(null);
                loadFracoes(null);
            }));
        }

        /// <summary>
        /// A null source becomes an empty list, so the combo then holds only the placeholder, which
        /// is the state the Enter handler checks to trigger a real load.
        /// </summary>
        private void loadCondominios(List<CondominioKey> source)
        {
            if (source == null)
                source = new List<CondominioKey>();

            // OrderBy copies into a new list, so the caller's list is left untouched. ID is
            // compared as a string here, so "10" sorts before "2".
            var lista = source.OrderBy((sel) => sel.ID).ToList();

            var def = new CondominioKey();
            // The "-1" ID marks the placeholder and is what btnPesquisar_Click tests to detect
            // that no condominium was chosen.
            def.ID = "-1";
            def.Nome = "Seleccione um condomínio";

            // Index 0 is always the placeholder, which the selection handlers rely on when they
            // compare SelectedIndex with 0.
            lista.Insert(0, def);

            cbCondominio.DataSource = lista;

        }

        /// <summary>
        /// Unlike loadCondominios, no copy or sort is made, so the placeholder is inserted into the
        /// passed list itself.
        /// </summary>
        private void loadCondominos(List<PagadorView> source)
        {
            if (source == null)
                source = new List<PagadorView>();

            var lista = source;

            var def = new PagadorView();
            // The integer -1 marks the placeholder; the search checks ID.Equals(-1) to detect an
            // empty condómino choice.
            def.ID = -1;
            def.Nome = "Seleccione um condómino";

            lista.Insert(0, def);

            cbPagador.DataSource = lista;

        }

        /// <summary>
        /// The placeholder text depends on whether units exist: a null source gives a single "Sem
        /// Frações" entry, any non-empty list gives "Selecione uma Fração" followed by the units.
        /// </summary>
        private void loadFracoes(List<FracaoKey> source)
        {
            if (source == null)
                source = new List<FracaoKey>();

            var lista = source;

            var def = new FracaoKey();
            // An empty ID stands for no unit selected, and it is passed as UnitId when the
            // placeholder remains selected at search time.
            def.ID = "";
            if (source.Count == 0)
                def.Nome = "Sem Frações";
            else
                def.Nome = "Selecione uma Fração";

            lista.Insert(0, def);

            cbFracao.DataSource = lista;
        }

        #endregion

        #region EventsCondominos

        /// <summary>
        /// A count of 1 means only the placeholder is present, so the full payer list is fetched
        /// the first time the combo gains focus.
        /// </summary>
        private void cbCondomino_Enter(object sender, EventArgs e)
        {
            if (cbPagador.Items.Count == 1)
            {
                loadCondominos(PagadorController.GetPagadores());
            }
        }

        /// <summary>
        /// Picks the unit query from which of the two combos hold a real selection: condominium
        /// only, neither, condómino only, or both. For example, a condómino with the condominium
        /// placeholder selected loads that condómino's units across condominiums.
        /// </summary>
        private void cbCondomino_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPagador.Enabled)
            {
                if ((cbPagador.SelectedIndex == 0) && (cbCondominio.SelectedIndex != 0))
                {
                    loadFracoes(_fracaoController.GetFracoesKeysByCondominio((CondominioKey) cbCondominio.SelectedItem));
                    return;
                }

                if (cbPagador.SelectedIndex == 0)
                {
                    loadFracoes(null);
                    return;
                }

                if (cbCondominio.SelectedIndex == 0)
                {
                    loadFracoes(_fracaoController.GetFracoesByCondomino((PagadorView) cbPagador.SelectedItem));
                    return;
                }

                loadFracoes(_fracaoController.GetFracoes((CondominioKey) cbCondominio.SelectedItem, (PagadorView) cbPagador.SelectedItem));
            }
        }

        #endregion

        #region EventsCondominios

        private async void cbCondominio_Enter(object sender, EventArgs e)
        {
            if(cbCondominio.Items.Count == 1)
            {
                var condominios = await ServiceCondominio.GetCondominios(checkBoxCondominio.Checked ? CondominioKey.EstadoCondominio.Todos : CondominioKey.EstadoCondominio.Atuais);
                loadCondominios(condominios);
            }
        }

        /// <summary>
        /// Choosing the placeholder reloads every condómino and clears the units; choosing a
        /// condominium limits condóminos to its current ones and loads its units. Reloading
        /// cbPagador fires cbCondomino_SelectedIndexChanged as well.
        /// </summary>
        private void cbCondominio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCondominio.Enabled)
            {
                if ((cbCondominio.SelectedIndex == 0) && (cbPagador.SelectedIndex == 0))
                {
                    loadCondominos(PagadorController.GetPagadores());
                    loadFracoes(null);
                    return;
                }

                if (cbCondominio.SelectedIndex == 0)
                {
                    loadCondominos(PagadorController.GetPagadores());
                    loadFracoes(null);
                    return;
                }

                loadCondominos(PagadorController.GetPagadoresAtuaisByCondominio(((CondominioKey)cbCondominio.SelectedItem).ID));
                loadFracoes(_fracaoController.GetFracoesKeysByCondominio((CondominioKey)cbCondominio.SelectedItem));
            }
        }

        /// <summary>
        /// Reloads only when the list was already filled; otherwise the next Enter fetches with the
        /// current checkbox value anyway.
        /// </summary>
        private async void checkBoxCondominio_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCondominio.Items.Count > 1)
            {
                var condominios = await ServiceCondominio.GetCondominios(checkBoxCondominio.Checked ? CondominioKey.EstadoCondominio.Todos : CondominioKey.EstadoCondominio.Atuais);
                loadCondominios(condominios);
            }
        }
        #endregion

        /// <summary>
        /// Reads the three selections, refuses a search when both the condominium and the condómino
        /// are placeholders, then builds the filter and starts the search worker.
        /// </summary>
        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            CondominioKey condominio = null;
            if (cbCondominio.SelectedItem != null)
                condominio = (CondominioKey)cbCondominio.SelectedItem;
            
            PagadorView condomino = null;
            if (cbPagador.SelectedItem != null)
                condomino = (PagadorView)cbPagador.SelectedItem;
            
            string fracao = null;
            if (cbFracao.SelectedItem != null)
                fracao = (cbFracao.SelectedItem as FracaoKey).ID;

            if (condominio == null || condominio.ID.Equals("-1"))
            {
                if (condomino.ID.Equals(-1))
                {
                    MessageBox.Show("Indique critérios de pesquisa");
                    btnGerar.Visible = false;
                    btnGerarEmail.Visible = false;
                    lstAvisos.Items.Clear();
                    return;
                }
            }

            lstAvisos.Items.Clear();

            // The button and list stay disabled until bckSearch_RunWorkerCompleted re-enables
            // them, so a second search cannot start while one is running.
            guiEnableSearch(false);

            var bckSearch = new BackgroundWorker();
            bckSearch.DoWork += bckSearch_DoWork;
            bckSearch.RunWorkerCompleted += bckSearch_RunWorkerCompleted;

            var so = new EntitySearchFilter
            {
                CommonholdId = condominio.ID,
                HolderId = condomino.ID,
                UnitId = fracao                
            };
            // With chTodos unchecked only notices in debit are requested, matching the checkbox
            // caption.
            so.AddOrUpdate("MostrarApenasDebitos", !chTodos.Checked);
            so.AddOrUpdate("TipoDataPesquisa", SearchParameters.DatasAviso.DataProcessamento);

            // Date limits are sent only when restriction is on; the pickers are truncated to
            // midnight, so MaxDate is the start of the chosen day.
            if (chRestringirDatas.Checked)
            {
                so.MinDate = dtMin.Value.Date;
                so.MaxDate = dtMax.Value.Date;
            }

            // Resetting before the worker starts means a failed search leaves lstData empty rather
            // than holding old rows.
            lstData = new List<Aviso>();

            bckSearch.RunWorkerAsync(so);
        }

        /// <summary>
        /// On failure the search controls come back, the generate buttons are hidden and the
        /// exception message is shown. Otherwise the rows and totals are built from lstData.
        /// </summary>
        private void bckSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                guiEnableSearch(true);
                btnGerar.Visible = false;
                btnGerarEmail.Visible = false;
                MessageBox.Show(e.Error.Message);
                return;
            }

            lstAvisos.BeginUpdate();
            lstAvisos.Items.Clear();
            decimal sumvalor = 0;
            decimal sumdebito = 0;

            foreach (var item in lstData)
            {
                var li = new ListViewItem();
                // Column 0 is the zero-width header, so the visible data begins at subitem 1; the
                // Tag keeps the Aviso for the selection subtotal.
                li.Text = "";
                li.Tag = item;
                li.SubItems.Add(item.CodAviso.ToString());
                li.SubItems.Add(item.DtEmissao.ToShortDateString());
                li.SubItems.Add(item.Fracao);
                li.SubItems.Add(item.Descricao);
                li.SubItems.Add(item.NomeCondomino);
                li.SubItems.Add(item.Valor.ToString("C2"));
                li.SubItems.Add(item.Debito.ToString("C2"));

                lstAvisos.Items.Add(li);

                sumvalor += item.Valor;
                sumdebito += item.Debito;
            }
            guiEnableSearch(true);
            lstAvisos.EndUpdate();

            // Totals are rounded to two decimals before currency formatting, so 12.345 plus 0.001
            // shows as 12.35.
            sumvalor = Math.Round(sumvalor, 2);
            sumdebito = Math.Round(sumdebito, 2);
            lbSumValor.Text = sumvalor.ToString("C2");
            lbSumDebito.Text = sumdebito.ToString("C2");
            // The generate buttons are offered only when the search returned rows.
            if (lstAvisos.Items.Count > 0)
            {
                btnGerar.Visible = true;
                btnGerarEmail.Visible = true;
            }
            else
            {
                btnGerar.Visible = false;
                btnGerarEmail.Visible = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread and replaces lstData with the controller's result; a null
        /// argument leaves the empty list set by the click handler.
        /// </summary>
        private void bckSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            var so = (EntitySearchFilter)e.Argument;

            if (so != null)
                lstData = _avisoController.GetAvisos(so);
        }

        public void guiEnableSearch(bool enable)
        {
            btnPesquisar.Enabled = enable;
            lstAvisos.Enabled = enable;
        }

        private void chRestringirDatas_CheckedChanged(object sender, EventArgs e)
        {
            dtMin.Enabled = chRestringirDatas.Checked;
            dtMax.Enabled = chRestringirDatas.Checked;
        }

        /// <summary>
        /// Subtotals appear only when more than one row is selected; with zero or one they stay
        /// hidden. They use pt-PT separators whatever the current culture is.
        /// </summary>
        private void lstAvisos_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            var cultInfo = System.Globalization.CultureInfo.GetCultureInfo("pt-PT");

            lblSubDebito.Visible = false;
            lblSubTotal.Visible = false;
            lblSubValor.Visible = false;

            if (lstAvisos.SelectedItems.Count > 1)
            {
                decimal valor = 0;
                decimal debito = 0;
                foreach (ListViewItem selectedItem in lstAvisos.SelectedItems)
                {
                    var aviso = (Aviso)selectedItem.Tag;
                    valor += aviso.Valor;
                    debito += aviso.Debito;
                }

                lblSubValor.Text = string.Format(cultInfo, "{0:#,0.00}", valor);
                lblSubDebito.Text = string.Format(cultInfo, "{0:#,0.00}", debito);

                lblSubDebito.Visible = true;
                lblSubTotal.Visible = true;
                lblSubValor.Visible = true;
            }
        }

        #region sorting

        /// <summary>
        /// Starting at -1 makes the first click on any column sort ascending.
        /// </summary>
        private int sortColumn = -1;

        /// <summary>
        /// A new column sorts ascending and the same column toggles direction, then a comparer
        /// matching the column's content is installed.
        /// </summary>
        private void lstAvisos_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != sortColumn)
            {
                sortColumn = e.Column;
                lstAvisos.Sorting = SortOrder.Ascending;
            }
            else
            {
                if (lstAvisos.Sorting == SortOrder.Ascending)
                    lstAvisos.Sorting = SortOrder.Descending;
                else
                    lstAvisos.Sorting = SortOrder.Ascending;
            }

            lstAvisos.Sort();

            // Column indexes follow the row layout: 1 is the notice number, 2 the date, 6 and 7
            // the currency amounts, and the rest compare as text.
            var tipo = ListViewItemComparer.SortType.String;
            if (e.Column == 1)
            {
                tipo = ListViewItemComparer.SortType.Int;
            }
            if ((e.Column == 6) || (e.Column == 7))
            {
                tipo = ListViewItemComparer.SortType.Double;
            }
            if (e.Column == 2)
            {
                tipo = ListViewItemComparer.SortType.Date;
            }

            // Set the ListViewItem.ListViewItemSorter property to a new ListViewItemComparer object.
            
            lstAvisos.ListViewItemSorter = new ListViewItemComparer(e.Column, lstAvisos.Sorting, tipo);
        }

        /// <summary>
        /// Compares two list rows by one subitem, parsing its text according to the chosen type and
        /// inverting the result for descending order.
        /// </summary>
        class ListViewItemComparer : System.Collections.IComparer
        {
            private readonly int col;
            private readonly SortOrder order;
            private readonly SortType _sortType;

            public enum SortType
            {
                String,
                Date,
                Int,
                Double
            };

            /// <summary>
            /// This constructor leaves the sort type at its default, String.
            /// </summary>
            public ListViewItemComparer()
            {
                col = 0;
                order = SortOrder.Ascending;
            }

            public ListViewItemComparer(int column, SortOrder order, SortType sortType)
            {
                col = column;
                this.order = order;
                this._sortType = sortType;
            }

            /// <summary>
            /// Each case parses the text shown in the cell, so dates and amounts must parse back in
            /// the culture used by ToShortDateString and ToString("C2") when the rows were built.
            /// </summary>
            public int Compare(object x, object y)
            {
                int returnVal = -1;
                switch (_sortType)
                {
                    case SortType.String:
                        returnVal = string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                        break;

                    case SortType.Date:
                        returnVal = DateTime.Compare(DateTime.Parse(((ListViewItem)x).SubItems[col].Text), DateTime.Parse(((ListViewItem)y).SubItems[col].Text));
                        break;
                    case SortType.Int:
                        if (int.Parse(((ListViewItem)x).SubItems[col].Text) == int.Parse(((ListViewItem)y).SubItems[col].Text))
                        {
                            returnVal = 0;
                        }
                        else if (int.Parse(((ListViewItem)x).SubItems[col].Text) < int.Parse(((ListViewItem)y).SubItems[col].Text))
                        {
                            returnVal = -1;
                        }
                        else
                            returnVal = 1;
                        break;
                    case SortType.Double:
                        // NumberStyles.Currency lets the symbol and separators written by the "C2"
                        // format parse back, so "1,50 €" and "10,00 €" compare as numbers and not
                        // as text.
                        if (double.Parse(((ListViewItem)x).SubItems[col].Text, System.Globalization.NumberStyles.Currency) == double.Parse(((ListViewItem)y).SubItems[col].Text, System.Globalization.NumberStyles.Currency))
                        {
                            returnVal = 0;
                        }
                        else if (double.Parse(((ListViewItem)x).SubItems[col].Text, System.Globalization.NumberStyles.Currency) < double.Parse(((ListViewItem)y).SubItems[col].Text, System.Globalization.NumberStyles.Currency))
                        {
                            returnVal = -1;
                        }
                        else
                            returnVal = 1;
                        break;
                }
                // Negation turns ascending results into descending, for example -1 becomes 1.
                if (order == SortOrder.Descending)
                    returnVal *= -1;
                return returnVal;
            }
        }

        #endregion

        private void btnGerar_Click(object sender, EventArgs e)
        {
            gerarAvisos(true);
        }

        /// <summary>
        /// Builds a filter whose only date is dtMin, taken even when date restriction is off, sets
        /// the sending type to both, and passes the rows from the last search to the report
        /// generator.
        /// </summary>
        private void gerarAvisos(bool gerarPDF)
        {
            var so = new EntitySearchFilter
            {
                MinDate = dtMin.Value.Date
            };
            so.AddOrUpdate("TipoEnvioAviso", Aviso.Notificacao.Ambos);

            if (gerarPDF)
            {
                ReportGenerator.GeraAvisos(lstData,so, "", "");
            }
        }

        private void btnGerarEmail_Click(object sender, EventArgs e)
        {
            gerarAvisos(false);
        }
    }
}
