/*
 * Collects filter choices for a printed expenses listing, turns them into a
 * FinantialMovementsSearchFilter and hands it to ExpensesDocBuilderTemplate, opening the result
 * through DocumentManager on success. The constructor fills the fixed option combos.
 * InitializeWithParametersAsync then loads commonholds, rubrics and suppliers from the services
 * and preselects a commonhold and an optional supplier. An assemblies panel, shown by widening the
 * form, lists the selected commonhold's assemblies, and picking a row or toggling its checkboxes
 * copies fiscal-year dates into the date filter. btnPrint_Click runs ValidatePrintFilters, which
 * shows a message and returns null when the choices are inconsistent.
 */
using VELTADEX.Documents;
using VELTADEX.Documents.TemplateBuilders;
using VELTADEX.DTO;
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.Search;
using VELTADEX.ExtensionMethods;
using VELTADEX.Interfaces;
using VELTADEX.Controllers;
using VELTADEX.Properties;
using VELTADEX.Shared;
using VELTADEX.UIHelpers.Controls;
using VELTADEX.UIHelpers.Helpers;
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VELTADEX.Views.FinancialMovements.Expenses
{
  public partial class frmPrintExpenses : Form
  {
    private static readonly Serilog.ILogger _logger = Serilog.Log.ForContext(typeof(frmPrintExpenses));

    protected ICondominioService _condominioService;
    private readonly IFinancialMovementsCentralizedService _financialCentralService;

    private readonly ExpensesDocBuilderTemplate _expensesDocBuilderTemplate;
    private readonly DocumentManager _documentManager;

    #region Control Variables

    private readonly AssembleiaController _assembleiaController;
    /// <summary>
    /// Commonhold ID passed to InitializeWithParametersAsync and used there to preselect the
    /// commonhold control.
    /// </summary>
    private string _commonholdId;
    /// <summary>
    /// Latest fiscal-year end date among the current commonhold's assemblies; GetAssembleias writes
    /// it and PerformAssembliesUIEvents copies it into the end-date picker.
    /// </summary>
    private DateTime? _highestDate;

    #endregion

    #region Instance Methods

    public frmPrintExpenses(ICondominioService condominioService, 
      IFinancialMovementsCentralizedService financialCentralService,
      ExpensesDocBuilderTemplate expensesDocBuilderTemplate, 
      DocumentManager documentManager, AssembleiaController assembleiaController)
    {
      InitializeComponent();
      this.Icon = VELTADEX.Properties.Resources.printer_ico;
      
      _expensesDocBuilderTemplate = expensesDocBuilderTemplate;
      _assembleiaController = assembleiaController;
      _financialCentralService = financialCentralService;
      _condominioService = condominioService;
      datePickerFrom.Format = DateTimePickerFormat.Short;
      datePickerUntil.Format = DateTimePickerFormat.Short;
      groupDates.TabStop = false;
      _documentManager = documentManager;
      // The fixed option lists are filled before any data loads, so each of these combos already
      // has its first item selected when the user can print.
      SetEnumeratedComboBoxes();
      // The assemblies panel starts hidden at the narrow width; checkAssembleias_CheckStateChanged
      // switches between this 512 width and a wider one that shows the panel.
      groupAssemblies.Visible = false;
      Width = 512;
    }

    /// <summary>
    /// Declared async void, so callers cannot await it or observe its exceptions. The loads run one
    /// after another and resume on the UI thread (ConfigureAwait(true)), and the three Get helpers
    /// catch and report their own errors.
    /// </summary>
    public async void InitializeWithParametersAsync(string commonholdId, int supplierId = 0)
    {
      await GetCommonholdsAsync().ConfigureAwait(true);
      await GetRubricsAsync().ConfigureAwait(true);
      await GetSuppliersAsync().ConfigureAwait(true);
      _commonholdId = commonholdId;

      await ctlCommonholdAutoComplete.LoadDataAsync(_condominioService).ConfigureAwait(true);
      ctlCommonholdAutoComplete.SelectedItem = new CondominioKey{ID = _commonholdId};
      
      // A supplierId of 0 means there is no supplier to preselect, which matches the blank entry
      // with value 0 from GetSuppliersAsync. It is assigned after the suppliers are bound so the
      // value can be found.
      if (supplierId != 0)
      {
        this.InvokeIfRequired(() =>
        {
          comboSuppliers.SelectedValue = supplierId;
        });
      }
    }

    /// <summary>
    /// Each combo holds anonymous objects with Value (the enum cast to int) and Text.
    /// ValidatePrintFilters reads Value back through dynamic, so these property names must stay
    /// Value and Text.
    /// </summary>
    private void SetEnumeratedComboBoxes()
    {
      comboLiquidationState.DisplayMember = "Text";
      comboLiquidationState.ValueMember = "Value";
      comboLiquidationState.Items.Add(new { Value = (int)LiquidationStateEnum.All, Text = "Todos" });
      comboLiquidationState.Items.Add(new { Value = (int)LiquidationStateEnum.Settled, Text = "Liquidadas" });
      comboLiquidationState.Items.Add(new { Value = (int)LiquidationStateEnum.NotSettled, Text = "Por Liquidar" });
      comboLiquidationState.SelectedItem = comboLiquidationState.Items[0];

      comboProcessualType.DisplayMember = "Text"; 
      comboProcessualType.ValueMember = "Value";
      comboProcessualType.Items.Add(new { Value = (int)ExpenseProcessualTypeEnum.All, Text = "Todos" });
      comboProcessualType.Items.Add(new { Value = (int)ExpenseProcessualTypeEnum.Budget, Text = "Orçamento" });
      comboProcessualType.Items.Add(new { Value = (int)ExpenseProcessualTypeEnum.ReserveFund, Text = "Fundo de reserva" });
      comboProcessualType.Items.Add(new { Value = (int)ExpenseProcessualTypeEnum.Insurance, Text = "Seguro" });
      comboProcessualType.Items.Add(new { Value = (int)ExpenseProcessualTypeEnum.Extraordinary, Text = "Extraordinário" });
      comboProcessualType.SelectedItem = comboProcessualType.Items[0];

      comboListingType.DisplayMember = "Text";
      comboListingType.ValueMember = "Value";
      comboListingType.Items.Add(new { Value = (int)ExpenseListingTypeEnum.Summarized, Text = "Resumida" });
      comboListingType.Items.Add(new { Value = (int)ExpenseListingTypeEnum.Detailed, Text = "Detalhada" });
      comboListingType.SelectedItem = comboListingType.Items[0];

      comboSortBy.DisplayMember = "Text";
      comboSortBy.ValueMember = "Value";
      comboSortBy.Items.Add(new { Value = (int)ExpensePrintOrderByEnum.Date, Text = "Data" });
      comboSortBy.Items.Add(new { Value = (int)ExpensePrintOrderByEnum.ReleaseNumber, Text = "Nº de lançamento" });
      comboSortBy.SelectedItem = comboSortBy.Items[0];
    }

    /// <summary>
    /// A failure is logged and shown but not rethrown, so InitializeWithParametersAsync goes on to
    /// load the other lists.
    /// </summary>
    private async Task GetCommonholdsAsync()
    {
      try
      {
        //combo de condomínio
        await ctlCommonholdAutoComplete.LoadDataAsync(_condominioService).ConfigureAwait(true);
      }
      catch (Exception ex)
      {
        _logger.Error(ex.Message);
        MessageBox.Show($"Não foi possivel retornar uma lista de condominios da base de dados\n{ex.Message}"
          , "Erro de aplicação");
      }
    }

    private async Task GetSuppliersAsync()
    {
      try
      {
        List<SupplierComboBoxEntity> result =
          await _financialCentralService.GetSuppliesrComboBoxEntityListAsync().ConfigureAwait(true);

        if (result != null && result.Any())
        {
          comboSuppliers.DisplayMember = "Text";
          comboSuppliers.ValueMember = "Value";
          var newList = result.ToList();
          // The blank entry with Id 0 stands for no supplier. The empty name sorts ahead of
          // non-empty names, so after OrderBy it is expected at index 0, which
          // ValidatePrintFilters and checkAssembleias_CheckStateChanged treat as nothing chosen.
          newList.Insert(0, new SupplierComboBoxEntity {Id = 0, Name = string.Empty});
          comboSuppliers.DataSource = newList.Select((f) => new
          {
            Text = f.Name,
            Value = f.Id
          }).OrderBy(x => x.Text).ToList();

        }

        else
        {
          // When the list is null or empty, the combo is left unbound and the user is only told.
          MessageBox.Show(@"Não foram encontrados fornecedores", @"Upps!");
        }
      }
      catch (Exception ex)
      {
        _logger.Error(ex.Message);
        MessageBox.Show($"Não foi possivel retornar uma lista de fornecedores da base de dados\n{ex.Message}"
          , "Erro de aplicação");
      }
    }

    private async Task GetRubricsAsync()
    {
      try
      {
        var result = await _financialCentralService.GetRubricsAsync().ConfigureAwait(true);

        if (result != null && result.Any())
        {
          comboRubrics.DisplayMember = "Text";
          comboRubrics.ValueMember = "Value";
          var newList = result.ToList();
          // Same blank entry with Id 0 as for suppliers, here meaning no rubric filter.
          newList.Insert(0, new RubricEntity(){ Id = 0, Name = String.Empty });
          comboRubrics.DataSource = (newList.Select(f => new
          {
            Text = f.Name,
            Value = f.Id
          })).OrderBy(x => x.Text).ToList();
        }
        else
        {
          MessageBox.Show(@"Não foi possivel retornar uma lista de Rubricas da base de dados", @"Upps!");
        }
      }
      catch (Exception ex)
      {
        _logger.Error(ex.Message);
        MessageBox.Show($"Não foi possivel retornar uma lista de Rubricas da base de dados\n{ex.Message}"
          , "Erro de aplicação");
      }
    }

    /// <summary>
    /// Builds the search filter from the controls, or shows a message and returns null on any rule
    /// break so btnPrint_Click prints nothing. Dates are added only when date filtering is on,
    /// supplier and rubric only when their value is not 0, and the four enum options always.
    /// </summary>
    private FinantialMovementsSearchFilter ValidatePrintFilters()
    {
      FinantialMovementsSearchFilter pesquisa = new FinantialMovementsSearchFilter();

      if (checkAssemblies.Checked)
      {
        var currentAssembly = this.dataGridAssemblies.CurrentRow;

        // Only a current row whose DateInit cell is null fails; DisplayAssembleias leaves that
        // cell null when the assembly has no fiscal-year start. With no current row the check
        // passes.
        if (currentAssembly != null && currentAssembly.Cells["DateInit"].Value == null)
        {
          MessageBox.Show(@"A ata selecionada não tem datas válidas", @"Dados incompativeis");
          return null;
        }
      }
      
      if (checkFilterByDates.Checked)
      {
        pesquisa.MinDate = datePickerFrom.Value;

        // With "after end date" checked, the start date is dropped and only the end date bounds
        // the search, so the inverted-dates check is skipped. For example, from 10/05 until 01/05
        // is rejected only when this box is unchecked.
        if (checkPriorToEndDate.Checked)
        {
           pesquisa.PriorToMaxDate = true;
           pesquisa.MinDate = null;
        } else if (datePickerFrom.Value > datePickerUntil.Value)
        {
          MessageBox.Show(@"As datas de pesquisa parecem estar invertidas, certifique-se que a data final é superior à inicial", @"Dados incompativeis");
          return null;
        }
      
        pesquisa.MaxDate = datePickerUntil.Value;
      }
      
      // At least one of commonhold, supplier or rubric must be chosen; a filter with none of them
      // is refused.
      if (ctlCommonholdAutoComplete.SelectedItem == null || ctlCommonholdAutoComplete.SelectedItem.ID == null)
      {
        if (comboSuppliers.SelectedIndex == 0 && comboRubrics.SelectedIndex == 0)
        {
          MessageBox.Show(@"Tem de selecionar um condominio, fornecedor ou rubrica", @"Dados incompativeis");
          return null;
        }
      }
        
      pesquisa.CommonholdId = ctlCommonholdAutoComplete.SelectedItem?.ID;
      pesquisa.CommonholdName = ctlCommonholdAutoComplete.SelectedItem?.Nome;

      // SelectedValue is the int Value of the bound items; 0 is the blank entry and leaves
      // SupplierId and SupplierName unset.
      if ((int) comboSuppliers.SelectedValue != 0)
      {
        pesquisa.SupplierName = comboSuppliers.Text;
        pesquisa.SupplierId = (int) comboSuppliers.SelectedValue;
      }

      if ((int) comboRubrics.SelectedValue != 0)
      {
        pesquisa.RubricName = comboRubrics.Text;
        pesquisa.RubricId = (int) comboRubrics.SelectedValue;
      }
      
      // Reads the Value property of the anonymous items from SetEnumeratedComboBoxes at run time
      // through dynamic, then casts the int back to each enum.
      pesquisa.LiquidationState = (LiquidationStateEnum)(int)((dynamic) comboLiquidationState.SelectedItem).Value;
      pesquisa.ProcessualType = (ExpenseProcessualTypeEnum) (int) ((dynamic)comboProcessualType.SelectedItem).Value;
      pesquisa.ListingType = (ExpenseListingTypeEnum) (int) ((dynamic)comboListingType.SelectedItem).Value;
      pesquisa.OrderBy = (ExpensePrintOrderByEnum) (int) ((dynamic) comboSortBy.SelectedItem).Value;

      return pesquisa;
    }

    /// <summary>
    /// Turning date filtering on enables the end picker and the "after end date" box; the start
    /// picker stays off while that box is checked. Turning it off disables all three and resets the
    /// end date to now.
    /// </summary>
    private void checkFilterByDates_CheckedChanged(object sender, EventArgs e)
    {
      if (checkFilterByDates.Checked)
      {
        datePickerUntil.Enabled = true;
        checkPriorToEndDate.Enabled = true;
        datePickerFrom.Enabled = !checkPriorToEndDate.Checked;
      }
      else
      {
        datePickerFrom.Enabled = false;
        datePickerUntil.Enabled = false;
        checkPriorToEndDate.Enabled = false;
        datePickerUntil.Value = DateTime.Now;
      }

    }

    private void checkPriorToEndDate_CheckedChanged(object sender, EventArgs e)
    {
      datePickerFrom.Enabled = !checkPriorToEndDate.Checked;
    }

    private async void btnPrint_Click(object sender, EventArgs e)
    {
      try
      {
        var printFilterOptions = ValidatePrintFilters();
        // Validation runs before this block, so a rejected filter passes through the using with
        // nothing done. The handler is given the form and both buttons and is disposed when
        // generation ends or throws.
        using (new LongTaskRunningStateHandler(this, new[] {btnExit, btnPrint}))
        {
          if (printFilterOptions != null)
          {
            this.FireNotification("Consultar despesas", "Aguarde por favor...");
            var resultado = await _expensesDocBuilderTemplate.GenerateExpensesDoc(printFilterOptions, CancellationToken.None).ConfigureAwait(true);
            // On success the result's Message is what DocumentManager.OpenFile receives; on
            // failure only a generic message is shown.
            if (resultado.Success)
            {
              _documentManager.OpenFile(resultado.Message);
            }
            else
            {
              MessageBox.Show(@"Ocorreu um erro ao gerar docx das despesas", "Erro de aplicação");
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Exceptions from validation or generation end here and are shown with their message.
        MessageBox.Show($"Ocorreu um erro ao gerar docx das despesas\n{ex.Message}",
          "Erro de aplicação");
      }


    }

    private void btnExit_Click(object sender, EventArgs e)
    {
      Close();
    }
    
    /// <summary>
    /// Returns an empty list when no commonhold is selected. Otherwise it returns the commonhold's
    /// assemblies sorted by date and, as a side effect, records the latest DataFimExercicio in
    /// _highestDate.
    /// </summary>
    private List<AssembleiaKey> GetAssembleias()
    {
      var commonholdId = ctlCommonholdAutoComplete.SelectedItem?.ID;
      if (commonholdId == null)
      {
        return new List<AssembleiaKey>();
      }
      
      var commonholdKey = new CondominioKey { ID = commonholdId };
      List<AssembleiaKey> result = _assembleiaController.GetAssembleiaKeysByCondominio(commonholdKey)
        .OrderBy(sel => sel.Data)
        .ToList();

      // Null end dates compare below real ones, so descending order puts the latest actual date
      // first. The result is null only when the list is empty or no assembly has an end date.
      _highestDate = result
        .Select(x => x.DataFimExercicio)
        .OrderByDescending(x => x)
        .FirstOrDefault();

      return result;
    }

    private void checkAssembleias_CheckStateChanged(object sender, EventArgs e)
    {
      // is checkbox is checked
      if (checkAssemblies.Checked)
      {
        // if there is no commonhold selected, warn the user and revert checkbox to unchecked state
        if (ctlCommonholdAutoComplete.SelectedItem == null || ctlCommonholdAutoComplete.SelectedItem.ID == null)
        {
          // Even without a commonhold, the box stays checked if a supplier or rubric is chosen;
          // GetAssembleias then returns an empty list and the grid is left as it was.
          if (comboSuppliers.SelectedIndex == 0 && comboRubrics.SelectedIndex == 0)
          {
            MessageBox.Show(@"Tem de selecionar um condominio", @"Dados incompativeis");
            // Unchecking here raises CheckStateChanged again, so the else branch runs and restores
            // the narrow layout with the panel hidden.
            checkAssemblies.Checked = false;
            return;
          }
        }

        // Loads the grid and syncs the date filter before the form is widened and the panel shown.
        PerformAssembliesUIEvents();

        // change form width
        Width = 975;
        // make group visible
        groupAssemblies.Visible = true;
      }
      else
      {
        Width = 512;
        groupAssemblies.Visible = false;
        // Unchecking also raises checkFilterByDates_CheckedChanged, which disables the pickers and
        // resets the end date to now.
        checkFilterByDates.Checked = false;
      }
    }

    /// <summary>
    /// The column names come from the anonymous property names in DisplayAssembleias; renaming one
    /// there without changing it here makes these lookups fail.
    /// </summary>
    private void SetAssembleiasDataGridView()
    {
      #region Assemblies Data Grid View Settings

      dataGridAssemblies.Columns["Id"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
      dataGridAssemblies.Columns["Ata"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      dataGridAssemblies.Columns["Date"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
      dataGridAssemblies.Columns["DateInit"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      dataGridAssemblies.Columns["DateEnd"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

      dataGridAssemblies.Columns["Id"].Visible = false;

      dataGridAssemblies.Columns["Ata"].HeaderText = @"Ata";
      dataGridAssemblies.Columns["Date"].HeaderText = @"Data";
      dataGridAssemblies.Columns["DateInit"].HeaderText = @"Data de início";
      dataGridAssemblies.Columns["DateEnd"].HeaderText = @"Data de fim";

      foreach (DataGridViewColumn dataGridViewColumn in dataGridAssemblies.Columns)
      {
        dataGridViewColumn.ReadOnly = true;
      }

      #endregion
    }

    private void DisplayAssembleias(List<AssembleiaKey> assembleias)
    {
      dataGridAssemblies.DataSource = null;

      // Dates become short date strings. When a fiscal-year date is missing, the whole ?. chain
      // yields null, which the null checks in ValidatePrintFilters and
      // dataGridAssemblies_CellContentClick look for.
      dataGridAssemblies.DataSource = (assembleias.Select(p => new
      {
        Id = p.ID,
        Ata = p.Ata.ToString().ReplaceByDefaultIfEmpty(),
        Date = p.Data,
        DateInit = p.DataInicioExercicio?.ToShortDateString().ReplaceByDefaultIfEmpty(),
        DateEnd = p.DataFimExercicio?.ToShortDateString().ReplaceByDefaultIfEmpty()
      })).ToList();

      SetAssembleiasDataGridView();
    }

    /// <summary>
    /// Refetches from the controller on each toggle. When checked, only assemblies with
    /// AprovacaoContas remain; otherwise all are shown. A commonhold with no assemblies leaves the
    /// grid unchanged.
    /// </summary>
    private void checkAprovacaoDecontas_CheckedChanged(object sender, EventArgs e)
    {
      var assembleias = GetAssembleias();
      
      if (assembleias == null || !assembleias.Any())
      {
        return;
      }
      
      if (checkAccountApproval.Checked)
      {
        assembleias = assembleias.Where(x => x.AprovacaoContas).ToList();
      }

      DisplayAssembleias(assembleias);
    }

    /// <summary>
    /// Does nothing unless the assemblies box is checked and the commonhold has assemblies. It then
    /// refills the grid and, depending on the "after account approval" box, either filters up to
    /// the latest fiscal-year end or turns date filtering off.
    /// </summary>
    private void PerformAssembliesUIEvents()
    {
      if (checkAssemblies.Checked)
      {
        var assembleias = GetAssembleias();
      
        if (assembleias == null || !assembleias.Any())
        {
          return;
        }
        
        DisplayAssembleias(assembleias);

        // GetAssembleias returned rows, so a commonhold with an ID is selected and SelectedItem
        // cannot be null here.
        if (ctlCommonholdAutoComplete.SelectedItem.ID != null)
        {
          if (checkPriorToAccountApproval.Checked)
          {
            // Order matters: "after end date" is checked before date filtering is enabled, so
            // checkFilterByDates_CheckedChanged leaves the start picker disabled.
            checkPriorToEndDate.Checked = true;
            checkFilterByDates.Checked = true;

            if (_highestDate != null)
            {
              datePickerUntil.Value = (DateTime) _highestDate;
            }
          }
          else
          {
            // Unchecking date filtering already resets the end date to now through its handler;
            // the later assignment sets it again.
            checkPriorToEndDate.Checked = false;
            checkFilterByDates.Checked = false;
            datePickerUntil.Value = DateTime.Now;
          }
        }
      }
    }

    private void ctlCommonholdAutoComplete_Selected(object sender, EventArgs e)
    {
      PerformAssembliesUIEvents();
    }

    /// <summary>
    /// RowIndex -1 is the header row. A row with neither date is ignored. A row with only an end
    /// date fills the end picker and switches to "after end date", and a row with both dates fills
    /// the full range.
    /// </summary>
    private void dataGridAssemblies_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex == -1)
      {
        return;
      }

      if (dataGridAssemblies.CurrentRow.Cells["DateInit"].Value == null &&
          dataGridAssemblies.CurrentRow.Cells["DateEnd"].Value == null)
      {
        return;
      }

      if (dataGridAssemblies.CurrentRow.Cells["DateInit"].Value == null &&
          dataGridAssemblies.CurrentRow.Cells["DateEnd"].Value != null)
      {
        var datafim = dataGridAssemblies.CurrentRow.Cells["DateEnd"].Value;
        // The cell holds a string written by ToShortDateString under the current culture, so Parse
        // with that same culture reads it back.
        datePickerUntil.Value = DateTime.Parse(datafim.ToString());
        checkPriorToEndDate.Checked = true;
        return;
      }

      var dataInit = dataGridAssemblies.CurrentRow.Cells["DateInit"].Value;
      var dataEnd = dataGridAssemblies.CurrentRow.Cells["DateEnd"].Value;
      datePickerFrom.Value = DateTime.Parse(dataInit.ToString());
      datePickerUntil.Value = DateTime.Parse(dataEnd.ToString());
      checkPriorToEndDate.Checked = false;
    }

    /// <summary>
    /// Re-runs the whole assemblies sync, so toggling this box refetches the grid and resets the
    /// date filters.
    /// </summary>
    private void checkPriorToAccountApproval_CheckStateChanged(object sender, EventArgs e)
    {
      PerformAssembliesUIEvents();
    }
    #endregion

  }
}
