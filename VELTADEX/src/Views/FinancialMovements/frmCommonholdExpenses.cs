/*
 * Lists the expenses of one chosen commonhold, narrowed by an optional supplier, a liquidation
 * state and a date range, one server-side page at a time. After construction,
 * InitializeExpensesAsync must run: it resolves the services and fills the combos, and until then
 * the service fields are null. ReloadExpensesAsync is the one path that fetches data. It builds
 * filters through ValidateSearchFilters, queries the centralized service, binds a projection to
 * the grid, formats it with SetDataGridColumns and updates the paging state. Search, paging,
 * page-size changes and the insert, update and delete dialogs all return to it, and the grid's
 * button column attaches a PDF through SaveExpensePDFAsync.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Expenses;
using VELTADEX.Helpers;
using VELTADEX.Interfaces;
using VELTADEX.Patterns;
using VELTADEX.Reports;
using VELTADEX.Shared;
using VELTADEX.UIHelpers.Controls;
using VELTADEX.UIHelpers.Helpers;
using VELTADEX.Views.FinancialMovements.Expenses;

namespace VELTADEX.Views.FinancialMovements
{
	public partial class frmCommonholdExpenses : Form
	{
		/// <summary>
		/// Page count from the last non-empty result, used by btnProxima_Click as the upper bound;
		/// it stays 0 until a search returns rows.
		/// </summary>
		private int _maxPage;
		/// <summary>
		/// 1-based page requested by the next reload; handlers set it before calling
		/// ReloadExpensesAsync, which reads it through ValidateSearchFilters.
		/// </summary>
		private int _currentPage = 1;
		protected IServicesProvider _provider;
		protected ICondominioService _condominioService;
		protected IFinancialMovementsCentralizedService _financialCentralService;
		protected IFormOpener _formOpener;
		/// <summary>
		/// Becomes true once the combos are set up, before the commonhold and supplier lists have
		/// finished loading.
		/// </summary>
		public bool IsInitialized { get; set; }

		private static readonly Serilog.ILogger _logger = Serilog.Log.ForContext(typeof(frmCommonholdExpenses));

		public frmCommonholdExpenses()
		{
			InitializeComponent();

			groupExpenses.TabStop = false;
			Icon = Properties.Resources.Expenses_Commonhold;
		}

		public async Task InitializeExpensesAsync(IServicesProvider provider)
		{
			_provider = provider;
			_condominioService = provider.Resolve<ICondominioService>();
			_formOpener = provider.Resolve<IFormOpener>();
			_financialCentralService = provider.Resolve<IFinancialMovementsCentralizedService>();

			// Full-row selection fills SelectedRows when any cell is clicked, which
			// btnAlterar_Click and btnEliminar_Click read.
			dataGridExpenses.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			comboLiquidationState.DisplayMember = "Text";
			comboLiquidationState.ValueMember = "Value";

			// The items are anonymous objects. DisplayMember and ValueMember resolve "Text" and
			// "Value" by name, and ValidateSearchFilters reads Value through dynamic because the
			// type has no name to cast to.
			comboLiquidationState.Items.Add(new { Value = (int)LiquidationStateEnum.All, Text = "Todos" });
			comboLiquidationState.Items.Add(new { Value = (int)LiquidationStateEnum.Settled, Text = "Liquidadas" });
			comboLiquidationState.Items.Add(new { Value = (int)LiquidationStateEnum.NotSettled, Text = "Por Liquidar" });
			comboLiquidationState.SelectedItem = comboLiquidationState.Items[0];

			// Paging controls stay hidden until a search returns rows.
			btnAnterior.Visible = false;
			btnProxima.Visible = false;
			lblPaginator.Visible = false;

			// populate combo box
			var options = new Dictionary<string, int>
			{
				{"10", 10},
				{"20", 20},
				{"50", 50},
				{"100", 100},
				{"150", 150},
				{"200", 200},
				{"400", 400},
				{"600", 600},
				{"800", 800},
				{"1000", 1000},
			};

			// The handler is detached while binding, so setting DataSource and SelectedValue does
			// not start a reload. Without this, the reload would run with no commonhold chosen and
			// show the validation message at startup.
			comboPageSize.SelectedIndexChanged -= comboPageSize_SelectedIndexChanged;

			// A BindingSource over the dictionary exposes KeyValuePair items, so "Key" is the
			// visible text and "Value" is the int page size.
			comboPageSize.DataSource = new BindingSource(options, null);
			comboPageSize.DisplayMember = "Key";
			comboPageSize.ValueMember = "Value";
			comboPageSize.SelectedValue = 400;

			comboPageSize.DropDownStyle = ComboBoxStyle.DropDownList;

			comboPageSize.SelectedIndexChanged += comboPageSize_SelectedIndexChanged;

			IsInitialized = true;

			// The commonhold control and the supplier combo load concurrently.
			// ConfigureAwait(true) resumes on the UI thread.
			await Task.WhenAll(ctlCommonholdAutoComplete.LoadDataAsync(_condominioService), GetSuppliersAsync()).ConfigureAwait(true);
		}

		private async Task GetSuppliersAsync()
		{
			try
			{
				var suppliers = await _financialCentralService.GetSuppliesrComboBoxEntityListAsync().ConfigureAwait(true);

				if (suppliers != null && suppliers.Any())
				{
					// Runs the binding on the UI thread if the continuation is elsewhere.
					this.InvokeIfRequired(() =>
					{
						comboSuppliers.DisplayMember = "Text";
						comboSuppliers.ValueMember = "Value";

						var list = suppliers.ToList();

						// The blank entry with Id 0 means no supplier filter;
						// ValidateSearchFilters and btnImprimir_Click both treat value 0 that way.
						// Its empty name sorts ahead of any non-empty name, which keeps it at
						// index 0 for btnLimpar_Click.
						list.Insert(0, new SupplierComboBoxEntity { Id = 0, Name = String.Empty });

						// The Text and Value property names must match the DisplayMember and
						// ValueMember set above.
						comboSuppliers.DataSource =
							list
								.Select(f => new { Text = f.Name, Value = f.Id })
								.OrderBy(x => x.Text)
								.ToList();
					});
				}
				else
				{
					MessageBox.Show("Não foram encontrados fornecedores", "Upps!");
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex.Message);

				MessageBox.Show(
					$"Não foi possivel retornar uma lista de fornecedores da base de dados\n{ex.Message}",
					"Erro de aplicação");
			}
		}

		/// <summary>
		/// Returns null after showing a message when the dates are inverted or no commonhold is
		/// chosen, and callers treat null as a reason to stop. Otherwise it returns filters
		/// carrying _currentPage and the selected page size.
		/// </summary>
		private ExpenseListFilters ValidateSearchFilters()
		{
			var entityFilter = new ExpenseListFilters();

			if (checkUseDates.Checked)
			{
				// Equal dates pass; only a start later than the end is rejected.
				if (datePickerFrom.Value > datePickerUntil.Value)
				{
					MessageBox.Show("As datas de pesquisa parecem estar invertidas, certifique-se que a data final é superior à inicial", "Dados incompativeis");

					return null;
				}

				entityFilter.MinDate = datePickerFrom.Value;
				entityFilter.MaxDate = datePickerUntil.Value;
			}

			// A commonhold is required; a supplier alone does not pass this check.
			if (ctlCommonholdAutoComplete.SelectedItem == null || ctlCommonholdAutoComplete.SelectedItem.ID == null)
			{
				MessageBox.Show("Tem de selecionar um condominio ou um fornecedor", "Dados incompativeis");

				return null;
			}

			entityFilter.CommonholdId = ctlCommonholdAutoComplete.SelectedItem.ID;

			// The blank supplier entry (0) leaves SupplierId unset.
			if ((int)comboSuppliers.SelectedValue != 0)
			{
				entityFilter.SupplierId = (int)comboSuppliers.SelectedValue;
			}

			// The dynamic Value is cast to int and then to the enum, matching how the items were
			// built in InitializeExpensesAsync.
			entityFilter.LiquidationState = (LiquidationStateEnum)(int)((dynamic)comboLiquidationState.SelectedItem).Value;
			entityFilter.Page = _currentPage;
			entityFilter.PageSize = (int)comboPageSize.SelectedValue;

			return entityFilter;
		}

		private async void btnShowExpenses_Click(object sender, EventArgs e)
		{
			try
			{
				// A new search always starts again at page 1.
				_currentPage = 1;
				await ReloadExpensesAsync().ConfigureAwait(true);
			}
			catch (Exception ex)
			{
				_logger.Error("Ocorreu um erro ao consultar as despesas para o condominio\n" + ex.Message);

				MessageBox.Show(
					$"Ocorreu um erro na consulta de despesas\n{ex.Message}",
					"Erro de aplicação");
			}
		}

		/// <summary>
		/// Looks columns up by the property names of the projection in ReloadExpensesAsync, so
		/// renaming a projected property breaks these lookups. It must run after DataSource is set,
		/// because those columns are generated only by binding. The AddDocument column is appended
		/// each call, so the caller clears Columns first.
		/// </summary>
		private void SetDataGridColumns()
		{
			dataGridExpenses.Columns["Id"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridExpenses.Columns["SupplierId"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridExpenses.Columns["ExpenseNumber"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridExpenses.Columns["SupplierName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridExpenses.Columns["DocumentNumber"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridExpenses.Columns["RubricName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridExpenses.Columns["ExpenseDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridExpenses.Columns["DueDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridExpenses.Columns["Value"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridExpenses.Columns["Settled"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

			dataGridExpenses.Columns["Id"].Visible = false;
			dataGridExpenses.Columns["SupplierId"].Visible = false;
			dataGridExpenses.Columns["ExpenseNumber"].HeaderText = "N. Despesa";
			dataGridExpenses.Columns["SupplierName"].HeaderText = "Forneçedor";
			dataGridExpenses.Columns["DocumentNumber"].HeaderText = "Documento";
			dataGridExpenses.Columns["RubricName"].HeaderText = "Rubrica";
			dataGridExpenses.Columns["ExpenseDate"].HeaderText = "Date emissão";
			dataGridExpenses.Columns["DueDate"].HeaderText = "Date vencimento";
			dataGridExpenses.Columns["Value"].HeaderText = "Valor";
			dataGridExpenses.Columns["Settled"].HeaderText = "Liquidada";

			// Button column whose clicks dataGridExpenses_CellContentClick turns into a PDF
			// upload.
			dataGridExpenses.Columns.AddRange(
				new DataGridViewButtonColumn
				{
					Name = "AddDocument",
					HeaderText = "Anexar doc.",
					Text = "Anexar",
					ToolTipText = "anexar documento",
					AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
					UseColumnTextForButtonValue = true
				});

			foreach (var datagridColumn in dataGridExpenses.Columns)
			{
				((DataGridViewColumn)datagridColumn).ReadOnly = true;
			}
		}

		/// <summary>
		/// The pickers can be edited only while the box is checked. Unchecking resets both to now,
		/// so the next time they are enabled they are equal and pass the inverted-date check.
		/// </summary>
		private void checkUseDates_CheckedChanged(object sender, EventArgs e)
		{
			datePickerFrom.Enabled = datePickerUntil.Enabled = checkUseDates.Checked;

			if (!checkUseDates.Checked)
			{
				datePickerFrom.Value = DateTime.Now;
				datePickerUntil.Value = DateTime.Now;
			}
		}

		/// <summary>
		/// Unchecking the box raises checkUseDates_CheckedChanged, which resets the pickers; index
		/// 0 in each combo is the "no filter" entry.
		/// </summary>
		private void btnLimpar_Click(object sender, EventArgs e)
		{
			checkUseDates.Checked = false;
			dataGridExpenses.DataSource = null;
			dataGridExpenses.Columns.Clear();
			ctlCommonholdAutoComplete.SelectedItem = null;
			comboSuppliers.SelectedIndex = 0;
			comboLiquidationState.SelectedIndex = 0;
		}

		/// <summary>
		/// An ID of "0" is treated as no commonhold, so the insert form receives null.
		/// </summary>
		private void btnInserir_Click(object sender, EventArgs e)
		{
			string commonholdId = null;

			if (ctlCommonholdAutoComplete.SelectedItem != null && ctlCommonholdAutoComplete.SelectedItem.ID != "0")
			{
				commonholdId = ctlCommonholdAutoComplete.SelectedItem.ID;
			}

			if (dataGridExpenses.Rows.Count != 0)
			{
				dataGridExpenses.ClearSelection();
			}

			// After the dialog closes, the list reloads whenever a commonhold or supplier is
			// selected, whatever the dialog result. The reload is not awaited and reports its own
			// errors.
			_formOpener.ShowDialog<frmExpenses>(this, form => form.InitializeForInsertModeAsync(_provider, commonholdId), (form, result) =>
			{
				// The `as int?` with a 0 fallback covers a supplier combo that was never bound,
				// where SelectedValue is null.
				if (ctlCommonholdAutoComplete.SelectedItem != null || (comboSuppliers.SelectedValue as int? ?? 0) != 0)
				{
					ReloadExpensesAsync();
				}
			});
		}

		private async void btnAlterar_Click(object sender, EventArgs e)
		{
			try
			{
				// Editing needs exactly one selected row; its Id comes from CurrentRow.
				if (dataGridExpenses.DataSource != null && dataGridExpenses.SelectedRows.Count == 1 && dataGridExpenses.CurrentRow != null)
				{
					// The Id column is hidden by SetDataGridColumns but still holds the value.
					var id = (int)dataGridExpenses.CurrentRow.Cells["Id"].Value;
					var expense = await _financialCentralService.GetExpenseByIdAsync(id).ConfigureAwait(true);

					// Reloads only when the edit dialog returns OK.
					_formOpener.ShowDialog<frmExpenses>(this, form => form.InitializeForUpdateModeAsync(_provider, expense), (form, result) =>
					{
						if (result == DialogResult.OK)
						{
							ReloadExpensesAsync();
						}
					});
				}
				else
				{
					MessageBox.Show(
						"Ou nao existem despesas selecionadas, ou selecionou mais que uma\nSó pode escolher uma despesa de cada vez",
						"Erro de aplicação");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(
					string.Format("Ocorreu um erro ao consultar a despesa {0}\n{1}", (int)dataGridExpenses.CurrentRow.Cells["Id"].Value, ex.Message),
					"Erro de aplicação");
			}
		}

		/// <summary>
		/// Clears the total first, so a rejected filter leaves it empty. The listed buttons are
		/// passed to LongTaskRunningStateHandler for the duration of the query.
		/// </summary>
		private async Task ReloadExpensesAsync()
		{
			try
			{
				txtDisplayTotal.Text = string.Empty;

				var filters = ValidateSearchFilters();

				if (filters == null)
				{
					return;
				}

				using (new LongTaskRunningStateHandler(this, new[] { btnImprimir, btnInserir, btnLimpar, btnAlterar, btnAnterior, btnEliminar, btnProxima, btnShowExpenses }))
				{
					// Clearing both DataSource and Columns removes the previous AddDocument
					// column, so SetDataGridColumns does not add a second one.
					dataGridExpenses.DataSource = null;
					dataGridExpenses.Columns.Clear();

					var expenseList = await _financialCentralService.GetCommonHoldExpensesAsync(filters).ConfigureAwait(true);

					if (expenseList.Expenses.Count != 0)
					{
						try
						{
							this.InvokeIfRequired(() =>
							{
								// Orders by expense number as an integer, newest first. A value
								// such as "12A" makes int.Parse throw while ToList runs, before
								// DataSource or columns change, and control moves to the fallback
								// below.
								dataGridExpenses.DataSource = expenseList.Expenses
									.OrderByDescending(x => int.Parse(x.ExpenseNumber))
									.Select(x => new
									{
										x.Id,
										x.SupplierId,
										x.ExpenseNumber,
										x.SupplierName,
										x.DocumentNumber,
										x.RubricName,
										x.ExpenseDate,
										x.DueDate,
										x.Value,
										x.Settled
									}).ToList();

								SetDataGridColumns();

								// Paging state is updated only on this successful path; _maxPage
								// caps btnProxima_Click.
								_currentPage = filters.Page;
								btnProxima.Visible = true;
								btnAnterior.Visible = true;
								lblPaginator.Visible = true;
								_maxPage = expenseList.TotalPages;
								lblPaginator.Text = $"Página {expenseList.Page} de {expenseList.TotalPages}";
								// "C2" formats the total as currency with two decimals in the
								// current culture.
								txtDisplayTotal.Text = expenseList.ExpensesTotalValue.ToString("C2");
							});
						}
						catch (Exception ex)
						{
							MessageBox.Show(
								$"Não foi possivel ordenar as despesas, este erro deve-se à impossibilidade de ordenar despesas cujo o número seja alfa numérico\nAs despesas apresentadas estão ordenadas por caracteres\n{ex.Message}",
								"Erro da aplicação");

							this.InvokeIfRequired(() =>
							{
								// Orders by expense number as a string instead: descending text
								// puts "3" before "20" before "100", whereas the integer order is
								// 100, 20, 3.
								dataGridExpenses.DataSource = expenseList.Expenses
									.OrderByDescending(x => x.ExpenseNumber)
									.Select(x => new
									{
										x.Id,
										x.SupplierId,
										x.ExpenseNumber,
										x.SupplierName,
										x.DocumentNumber,
										x.RubricName,
										x.ExpenseDate,
										x.DueDate,
										x.Value,
										x.Settled
									}).ToList();

								SetDataGridColumns();
							});
						}
					}
					else
					{
						// With no rows the paging controls are hidden, and the grid stays empty
						// because it was cleared before the query.
						this.InvokeIfRequired(() =>
						{
							lblPaginator.Visible = false;
							btnProxima.Visible = false;
							btnAnterior.Visible = false;

							MessageBox.Show("O condominio selecionado, não tem despesas para apresentar", "Informação");
						});
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Ocorreu um erro ao recarregar as despesas\n" + ex.Message,
					"Erro de aplicação");
			}
		}

		/// <summary>
		/// A double-click on the header (RowIndex -1) is ignored. Otherwise this follows the same
		/// edit flow as btnAlterar_Click, without the selection-count check.
		/// </summary>
		private async void dataGridExpenses_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.RowIndex == -1)
				{
					return;
				}

				var id = (int)dataGridExpenses.CurrentRow.Cells["Id"].Value;
				var expense = await _financialCentralService.GetExpenseByIdAsync(id).ConfigureAwait(true);

				_formOpener.ShowDialog<frmExpenses>(this, form => form.InitializeForUpdateModeAsync(_provider, expense), (form, result) =>
				{
					if (result == DialogResult.OK)
					{
						ReloadExpensesAsync();
					}
				});
			}
			catch (Exception ex)
			{
				MessageBox.Show(
					string.Format("Ocorreu um erro ao consultar a despesa {0}\n{1}", (int)dataGridExpenses.CurrentRow.Cells["Id"].Value, ex.Message),
					"Erro de aplicação");
			}
		}

		/// <summary>
		/// The expense id comes from CurrentRow, while the supplier and rubric shown in the
		/// confirmation come from the first selected row. The confirmation shows the commonhold ID,
		/// not a name.
		/// </summary>
		private async void btnEliminar_Click(object sender, EventArgs e)
		{
			try
			{
				if (dataGridExpenses.Rows.Count != 0 && dataGridExpenses.CurrentRow != null)
				{
					var expenseId = (int)dataGridExpenses.CurrentRow.Cells["Id"].Value;
					var supplierName = dataGridExpenses.SelectedRows[0].Cells["SupplierName"].Value;
					var rubricName = dataGridExpenses.SelectedRows[0].Cells["RubricName"].Value;
					var condominio = ctlCommonholdAutoComplete.SelectedItem.ID;

					if (MessageBox.Show(
							"Tem a certeza que pretende eliminar a despesa relativa a:\nCondominio: " + condominio + "\n" +
							string.Format("Fornecedor: {0}\n", supplierName) +
							string.Format("Rubrica: {0}", rubricName), "Eliminar despesa",
							MessageBoxButtons.OKCancel) == DialogResult.OK)
					{
						// After a successful delete, the reload is awaited so the grid reflects
						// the removal.
						if (await _financialCentralService.DeleteExpenseAsync(expenseId).ConfigureAwait(true))
						{
							this.FireNotification(null, "Despesa eliminada com sucesso");
							await ReloadExpensesAsync().ConfigureAwait(true);
						}
						else
						{
							MessageBox.Show("Não foi possivel eliminar a despesa", "Informação");
						}
					}
				}
				else
				{
					this.FireNotification(null, "Não há nenhuma despesa selecionada para eliminar");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(
					"Ocorreu um erro no procedimento de eliminação de despesas\n" + ex.Message,
					"Erro de aplicação");
			}
		}

		/// <summary>
		/// The event fires for each batch of added rows. For RowIndex 0 and RowCount 3, the loop
		/// sets "N2" on the Value cells of rows 0, 1 and 2.
		/// </summary>
		private void dataGridExpenses_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			for (int row = e.RowIndex; row < e.RowIndex + e.RowCount; row++)
			{
				dataGridExpenses.Rows[row].Cells["Value"].Style.Format = "N2";
			}
		}

		private async void btnProxima_Click(object sender, EventArgs e)
		{
			try
			{
				// On page 3 of 3 the condition fails and nothing is fetched.
				if (_currentPage < _maxPage)
				{
					_currentPage += 1;

					await ReloadExpensesAsync().ConfigureAwait(true);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Ocorreu um erro ao consultar as despesas\n" + ex.Message, "Erro de aplicação");
			}
		}

		private async void btnAnterior_Click(object sender, EventArgs e)
		{
			try
			{
				// Page 1 is the lower bound; clicking there does nothing.
				if (_currentPage > 1)
				{
					_currentPage -= 1;

					await ReloadExpensesAsync().ConfigureAwait(true);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Ocorreu um erro ao consultar as despesas\n" + ex.Message, "Erro de aplicação");
			}
		}

		/// <summary>
		/// Runs on every selection change after InitializeExpensesAsync reattaches it, so with no
		/// commonhold chosen the reload shows the validation message.
		/// </summary>
		private async void comboPageSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Changing the page size reloads from the first page.
				_currentPage = 1;
				await ReloadExpensesAsync().ConfigureAwait(true);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Ocorreu um erro ao consultar as despesas\n" + ex.Message, "Erro de aplicação");
			}
		}

		private void btnImprimir_Click(object sender, EventArgs e)
		{
			try
			{
				// The print form receives the commonhold ID (null when unset or "0") and the
				// supplier ID (0 for none); its initialization is not awaited.
				_formOpener.ShowDialog<frmPrintExpenses>(this, form =>
				{
					string condId = null;

					if (ctlCommonholdAutoComplete.SelectedItem != null && ctlCommonholdAutoComplete.SelectedItem.ID != "0")
					{
						condId = ctlCommonholdAutoComplete.SelectedItem.ID;
					}

					var supplierId = 0;

					if ((int)comboSuppliers.SelectedValue != 0)
					{
						supplierId = (int)comboSuppliers.SelectedValue;
					}

					form.InitializeWithParametersAsync(condId, supplierId);
				});
			}
			catch (Exception ex)
			{
				MessageBox.Show("Ocorreu um erro ao inicializar a janela de impressão de despesas\n" + ex.Message,
					"Erro de aplicação");
			}
		}

		/// <summary>
		/// Returns true only when a file was chosen, stored as a document and linked to the
		/// expense. It returns false when the dialog is cancelled or reading fails.
		/// </summary>
		private async Task<bool> SaveExpensePDFAsync()
		{
			bool result = false;
			try
			{
				// The expense is taken from CurrentRow, which a click on the button cell has just
				// set.
				var expenseId = (int)dataGridExpenses.CurrentRow.Cells["Id"].Value;
				byte[] outData = null;
				using (OpenFileDialog ofd = new OpenFileDialog())
				{
					ofd.Filter = "Pdf Files|*.pdf";
					ofd.FilterIndex = 2;
					ofd.RestoreDirectory = true;

					if (ofd.ShowDialog() == DialogResult.OK)
					{
						// The StreamReader is used only for its BaseStream, so the PDF bytes are
						// copied raw and never decoded as text.
						using (var sr = new StreamReader(ofd.OpenFile()))
						{
							using (var ms = new MemoryStream())
							{
								sr.BaseStream.CopyTo(ms);
								outData = ms.ToArray();
							}
						}
					}
				}

				// A cancelled dialog leaves outData null, and nothing is saved.
				if (outData != null)
				{
					var expense = (await _financialCentralService.GetExpenseByIdAsync(expenseId).ConfigureAwait(true)).Expense;
					// The document must be saved first, because its returned ID is what links it
					// to the expense before the update.
					expense.DocumentId = _provider.Resolve<IPersistanceHandler>().SaveDB(new Documento { CodCondominio = expense.CommonholdId, SubTipo = "Despesa", DataEmissao = DateTime.Now, PDF = outData }).ID;
					result = await _financialCentralService.UpdateExpenseAsync(expense).ConfigureAwait(true);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show($"There was an error while processing the file\n{ex.Message}", "Ups!");
			}
			return result;
		}

		private async void dataGridExpenses_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Only clicks on data rows in the AddDocument button column start an upload; header
			// clicks have RowIndex -1.
			var column = this.dataGridExpenses.Columns[e.ColumnIndex];
			if (e.RowIndex >= 0 && column is DataGridViewButtonColumn && string.Compare(column.Name, "AddDocument") == 0)
			{
				await this.SaveExpensePDFAsync().ConfigureAwait(false);
			}
		}
	}
}
