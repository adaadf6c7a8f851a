/*
 * Drives the expense and revenue screens of the desktop program end to end through the shared
 * DesktopFixture, checking each outcome in the database. Each test first calls Data to write a
 * fresh commonhold, supplier, rubric and payment method. It then calls List to open the list
 * screen on that commonhold, and opens edit, payment, print and check windows from buttons on
 * those screens in turn. Pay and EditPayment are shared by both tests to add and reopen a single
 * payment. Because the commonhold code is new for each test, queries filtered on it and file paths
 * holding it find only what that test made.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VELTADEX.Controllers.Entidades;
using VELTADEX.Controls;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.DTO.Entidades;
using VELTADEX.DTO.Keys.Entidades;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Tests.Desktop.Commonhold;
using VELTADEX.Tests.Desktop.Documents;
using VELTADEX.Views.FinancialMovements;
using VELTADEX.Views.FinancialMovements.Expenses;
using VELTADEX.Views.FinancialMovements.Payments;
using VELTADEX.Views.FinancialMovements.Receipts;
using VELTADEX.Views.FinancialMovements.Revenues;
using Xunit;

namespace VELTADEX.Tests.Desktop.Financial
{
    /// <summary>
    /// Expenses and revenues of a commonhold through their list screens, as the main window opens
    /// them, on a commonhold, supplier, rubric and payment method written here.
    /// </summary>
    [Collection("Desktop")]
    public class FinancialScreensTests
    {
        /// <summary>
        /// The fixture is shared through the "Desktop" collection, so the two tests use the same
        /// fixture and do not run in parallel.
        /// </summary>
        private readonly DesktopFixture _ui;

        public FinancialScreensTests(DesktopFixture ui)
        {
            _ui = ui;
        }

        /// <summary>
        /// Returns the new commonhold code with the supplier, rubric and payment method ids that
        /// the screens' combo boxes are later set to. The supplier goes through the controller on
        /// the UI thread. The rubric and method are added to a core context, and their Id values
        /// are read only after SaveChanges.
        /// </summary>
        private (string Commonhold, int Supplier, int Rubric, int Method) Data()
        {
            var code = Screens.NewCode();
            Screens.Rows(db => db.TCondominio.Add(new TCondominio { CodCondominio = code, Nome = "Edifício " + code, Estado = "1" }));
            // The supplier is made as frmFornecedorEditar makes it.
            var supplier = _ui.Ui(() => ((FornecedorKey)_ui.Provider.Resolve<FornecedorController>().Insert(new Fornecedor { Nome = "Limpezas " + code }).RelatedData).ID);
            using (var core = new VELTADEXCoreContext())
            {
                var rubric = core.Rubric.Add(new RubricEntity { Name = "Limpeza " + code, CreatedAt = DateTime.Now });
                var method = core.PaymentMethod.Add(new PaymentMethodEntity { Name = "Transferência " + code, ShortName = "T" + code, CreatedAt = DateTime.Now });
                core.SaveChanges();
                return (code, supplier, rubric.Id, method.Id);
            }
        }

        /// <summary>
        /// Shows the list form T and runs initialize on it. It then waits until the supplier combo
        /// has items and the commonhold autocomplete accepts the code. Choose sits inside the
        /// WaitFor condition, so it is tried again until it returns true.
        /// </summary>
        private T List<T>(string code, Action<T> initialize) where T : Form
        {
            var list = _ui.Show(initialize);
            var commonholds = _ui.Ui(() => list.Get<ctlCommonholdAutoComplete>("ctlCommonholdAutoComplete"));
            _ui.WaitFor(() => list.Get<ComboBox>("comboSuppliers").Items.Count > 0 && commonholds.Choose(code));
            return list;
        }

        /// <summary>
        /// Adds one payment of 120, dated 5 March 2024, with the given method and service number
        /// S1, from the owner window's button. The payment window stays open after btnGravar. The
        /// test waits for txtValor to be emptied as the sign that the save is done, and only then
        /// presses btnCancelar to close the window.
        /// </summary>
        private void Pay(Form owner, string button, int method)
        {
            var payment = _ui.OpenWith<frmPayment>(owner, button);
            _ui.WaitFor(() => payment.Get<ComboBox>("comboFormasPag").Items.Count > 0);
            _ui.Ui(() => payment.Get<ComboBox>("comboFormasPag").SelectedValue = method);
            _ui.Ui(() => payment.Get<DateTimePicker>("datePickerPagoData").Value = new DateTime(2024, 3, 5));
            _ui.Set(payment, "txtNServico", "S1");
            _ui.Set(payment, "txtValor", "120");
            _ui.Press(payment, "btnGravar");
            _ui.WaitFor(() => payment.Get<TextBox>("txtValor").Text == string.Empty);
            _ui.Press(payment, "btnCancelar");
            _ui.Closed(payment);
        }

        /// <summary>
        /// Opens the movement's only payment from its window, with the payment methods loaded.
        /// </summary>
        private frmPayment EditPayment(Form owner)
        {
            var payments = _ui.Ui(() => owner.Get<DataGridView>("dataGridPayments"));
            // Exactly one payment row is required, and it is selected before btnEditarPagamento is
            // pressed.
            _ui.WaitFor(() => payments.Rows.Count == 1);
            _ui.Ui(() => payments.Rows[0].Selected = true);
            var payment = _ui.OpenWith<frmPayment>(owner, "btnEditarPagamento");
            _ui.WaitFor(() => payment.Get<ComboBox>("comboFormasPag").Items.Count > 0);
            return payment;
        }

        [Fact]
        public void AnExpenseIsInsertedListedPaidGivenItsPdfPrintedAndDeleted()
        {
            var (code, supplier, rubric, method) = Data();
            var pdf = Screens.DocumentFolders();
            var list = List<frmCommonholdExpenses>(code, form => form.InitializeExpensesAsync(_ui.Provider));
            var grid = _ui.Ui(() => list.Get<DataGridView>("dataGridExpenses"));

            // The new expense window needs more than one item in both the rubric and supplier
            // combos before the ids from Data are selected.
            var expense = _ui.OpenWith<frmExpenses>(list, "btnInserir");
            _ui.WaitFor(() => expense.Get<ComboBox>("comboRubricas").Items.Count > 1 && expense.Get<ComboBox>("comboFornecedores").Items.Count > 1);
            _ui.Ui(() =>
            {
                expense.Get<ComboBox>("comboFornecedores").SelectedValue = supplier;
                expense.Get<ComboBox>("comboRubricas").SelectedValue = rubric;
            });
            _ui.Set(expense, "txtPaymentValue", "120");
            // The description is required: the save stops with a message and writes nothing.
            _ui.Press(expense, "btnGravar");
            _ui.Dismiss("Dados incompatíveis");
            _ui.Set(expense, "txtDescricao", "Limpeza de março");
            // A value changed to 0 is refused with one message, and leaves no value to save.
            _ui.Later(expense, () => expense.Get<TextBox>("txtPaymentValue").Text = "0");
            _ui.Dismiss("Dados incorrentos");
            _ui.Press(expense, "btnGravar");
            _ui.Dismiss("Dados incompatíveis");
            _ui.Set(expense, "txtPaymentValue", "120");
            _ui.Press(expense, "btnGravar");
            _ui.Closed(expense);
            // There is one row because the commonhold is new, and its Id cell gives the expense id
            // used in every database check below.
            _ui.WaitFor(() => grid.Rows.Count == 1);
            var id = _ui.Ui(() => (int)grid.Rows[0].Cells["Id"].Value);

            // "Gravar/Imprimir" on the edited expense saves it and writes its document.
            expense = _ui.OpenWith<frmExpenses>(list, "btnAlterar");
            // A due date set while editing is saved, with the supplier's document it asks for.
            _ui.WaitFor(() => expense.Get<TextBox>("txtDescricao").Text == "Limpeza de março");
            _ui.Set(expense, "txtSupplierNdoc", "FT 12");
            _ui.Ui(() =>
            {
                expense.Get<CheckBox>("checkDueDate").Checked = true;
                expense.Get<DateTimePicker>("datePickerdueDate").Value = new DateTime(2024, 4, 30);
            });
            // Files named Despesa_*.docx already under the Output folder are listed first, or none
            // if the folder is missing. The assert after the save then looks only at files written
            // by that save and needs one whose path holds the code.
            var output = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Output");
            var written = Directory.Exists(output) ? Directory.GetFiles(output, "Despesa_*.docx", SearchOption.AllDirectories) : new string[0];
            _ui.Press(expense, "btnGravarImprimir");
            _ui.Closed(expense);
            Assert.Contains(Directory.GetFiles(output, "Despesa_*.docx", SearchOption.AllDirectories).Except(written), f => f.Contains(code));

            expense = _ui.OpenWith<frmExpenses>(list, "btnAlterar");
            // The expense is reopened and paid through Pay, which stores 120 on 5 March 2024.
            // EditPayment then reopens that payment, which is saved with only the method set
            // again.
            Pay(expense, "btnInserirPagamento", method);
            // Editing the payment keeps its stored date.
            var payment = EditPayment(expense);
            _ui.Ui(() => payment.Get<ComboBox>("comboFormasPag").SelectedValue = method);
            _ui.Press(payment, "btnGravar");
            _ui.Closed(payment);
            // Saved after its payment, the expense stays settled.
            _ui.Press(expense, "btnGravar");
            _ui.Closed(expense);
            // Fresh contexts read what the windows stored. The payment date is the one Pay
            // entered, not the day of the edit, and the value is the 120 typed in Pay.
            using (var core = new VELTADEXCoreContext())
            {
                Assert.Equal(new DateTime(2024, 3, 5), core.Payment.Single(p => p.ExpenseId == id).PaymentDate.Value.Date);
                Assert.Equal(120m, core.Payment.Single(p => p.ExpenseId == id).Value);
                Assert.True(core.Expense.Find(id).Settled);
                // Saved again since, the expense keeps its due date.
                Assert.Equal(new DateTime(2024, 4, 30), core.Expense.Find(id).DueDate.Value.Date);
            }
            // The payment deleted from its own window leaves the expense unpaid.
            expense = _ui.OpenWith<frmExpenses>(list, "btnAlterar");
            payment = EditPayment(expense);
            _ui.Press(payment, "btnApagar");
            // The deletion asks for confirmation under the title CGI and goes on after Yes.
            _ui.Answer("CGI", "Yes");
            _ui.Closed(payment);
            _ui.WaitFor(() => expense.Get<DataGridView>("dataGridPayments").Rows.Count == 0);
            // The expense window is closed without pressing btnGravar, so the unsettled state read
            // below follows from the payment deletion alone.
            _ui.Ui(expense.Close);
            using (var core = new VELTADEXCoreContext())
                Assert.False(core.Expense.Find(id).Settled);

            // The AddDocument column must exist before its index is taken. The list's private cell
            // handler is called through reflection as a click on that column in row 0. It runs
            // through Later so that ChooseFile can answer the file dialog with the PDF from
            // DocumentFolders.
            _ui.WaitFor(() => grid.Rows.Count == 1 && grid.Columns.Contains("AddDocument"));
            _ui.Later(list, () => typeof(frmCommonholdExpenses).GetMethod("dataGridExpenses_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["AddDocument"].Index, 0) }));
            _ui.ChooseFile(pdf);
            // WaitFor queries a new context each time until the expense has a DocumentId. That id
            // then finds the Documentos row whose PDF bytes must equal the chosen file.
            _ui.WaitFor(() => { using (var core = new VELTADEXCoreContext()) return core.Expense.Find(id).DocumentId != null; });
            using (var core = new VELTADEXCoreContext())
            using (var db = new VELTADEXEntitiesContext())
            {
                var documentId = core.Expense.Find(id).DocumentId;
                Assert.Equal(File.ReadAllBytes(pdf), db.Documentos.Single(d => d.DocumentoID == documentId).PDF);
            }

            // The report of the commonhold's expenses is written as a document in the output folder.
            var before = Directory.GetFiles(output, "*.docx", SearchOption.AllDirectories);
            var print = _ui.OpenWith<frmPrintExpenses>(list, "btnImprimir");
            _ui.WaitFor(() => print.Get<ctlCommonholdAutoComplete>("ctlCommonholdAutoComplete").SelectedItem != null && print.Get<ComboBox>("comboRubrics").Items.Count > 0);
            _ui.Press(print, "btnPrint");
            _ui.WaitFor(() => Directory.GetFiles(output, "*.docx", SearchOption.AllDirectories).Except(before).Any(f => f.Contains(code)));
            _ui.Ui(print.Close);

            // The grid's only row is the one deleted. After the confirmation an information
            // message follows, and the expense is then gone from the database.
            _ui.Press(list, "btnEliminar");
            _ui.Answer("Eliminar despesa", "OK");
            _ui.Dismiss("Informação");
            using (var core = new VELTADEXCoreContext())
                Assert.Null(core.Expense.Find(id));
            _ui.Ui(list.Close);
        }

        [Fact]
        public void ARevenueIsInsertedCheckedPaidAndDeleted()
        {
            var (code, supplier, rubric, method) = Data();
            var list = List<frmCommonholdRevenues>(code, form => form.InitializeExpenses(_ui.Provider));

            // Unlike the expense window, the revenue window is waited on only for rubrics before
            // the supplier and rubric ids from Data are selected.
            var revenue = _ui.OpenWith<frmRevenue>(list, "btnInserir");
            _ui.WaitFor(() => revenue.Get<ComboBox>("comboRubricas").Items.Count > 0);
            _ui.Ui(() =>
            {
                revenue.Get<ComboBox>("comboFornecedores").SelectedValue = supplier;
                revenue.Get<ComboBox>("comboRubricas").SelectedValue = rubric;
            });
            _ui.Set(revenue, "txtDescricao", "Aluguer da sala");
            _ui.Set(revenue, "txtValor", "120");
            _ui.Press(revenue, "btnGravar");
            _ui.Closed(revenue);
            int id;
            // With a new commonhold exactly one revenue has its code, so Single finds the one just
            // saved.
            using (var core = new VELTADEXCoreContext())
                id = core.Revenue.Single(r => r.CommonholdId == code).Id;

            // A receipt of 30 with one line is written straight to the database so the check
            // screen has a second movement. The receipt is saved before its line is added, so the
            // line takes the CodRecibo the receipt has after that save.
            Screens.Rows(db =>
            {
                var receipt = db.TRecibo.Add(new TRecibo { CodCondominio = code, NRecibo = 9, Valor = 30m, Data = DateTime.Today });
                db.SaveChanges();
                db.TLinhasRecibo.Add(new TLinhasRecibo { CodRecibo = receipt.CodRecibo, CodDoc = 1, Valor = 30m });
            });

            // The month's movements list the revenue and the receipt; the revenue's check box marks
            // it as checked, a double-click on the receipt opens its lines.
            var check = _ui.Show<frmCheckfFinancialMovements>();
            var commonholds = _ui.Ui(() => check.Get<ctlCommonholdAutoComplete>("ctlCommonholdAutoComplete"));
            _ui.WaitFor(() => commonholds.Choose(code));
            var movements = _ui.Ui(() => check.Get<DataGridView>("dataGridMovements"));
            _ui.Press(check, "btnPesquisar");
            // The two rows are the revenue and the receipt, in that order. The check box is
            // clicked in row 0, and the double-click goes to row 1, column 0.
            _ui.WaitFor(() => movements.Rows.Count == 2);
            _ui.OnUi(() => typeof(frmCheckfFinancialMovements).GetMethod("dataGridMovements_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(check, new object[] { movements, new DataGridViewCellEventArgs(movements.Columns["MovementChecked"].Index, 0) }));
            // Each poll reads a new context until the revenue's MovementChecked flag is stored.
            _ui.WaitFor(() => { using (var core = new VELTADEXCoreContext()) return core.Revenue.Find(id).MovementChecked; });
            _ui.Later(check, () => typeof(frmCheckfFinancialMovements).GetMethod("dataGridMovements_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(check, new object[] { movements, new DataGridViewCellEventArgs(0, 1) }));
            // The receipt lines window opened by the double-click must show the single line of 30
            // written above.
            var lines = _ui.Window<frmReceiptLines>();
            _ui.WaitFor(() => lines.Get<DataGridView>("dataGridLines").Rows.Count == 1);
            _ui.Ui(lines.Close);
            _ui.Ui(check.Close);

            var grid = _ui.Ui(() => list.Get<DataGridView>("dataGridRevenues"));
            _ui.WaitFor(() => grid.Rows.Count == 1);
            revenue = _ui.OpenWith<frmRevenue>(list, "btnAlterar");
            // Pay adds 120, equal to the revenue's value, so once saved with one payment row the
            // revenue is settled.
            Pay(revenue, "btnInserirPagamento", method);
            _ui.WaitFor(() => revenue.Get<DataGridView>("dataGridPayments").Rows.Count == 1);
            _ui.Press(revenue, "btnGravar");
            _ui.Closed(revenue);
            using (var core = new VELTADEXCoreContext())
            {
                Assert.Equal(120m, core.Payment.Single(p => p.RevenueId == id).Value);
                Assert.True(core.Revenue.Find(id).Settled);
            }
            // The payment corrected from its own window is stored, and the revenue is no longer settled.
            revenue = _ui.OpenWith<frmRevenue>(list, "btnAlterar");
            var payment = EditPayment(revenue);
            _ui.Ui(() => payment.Get<ComboBox>("comboFormasPag").SelectedValue = method);
            // The amount as typed before its decimals: the comma stays in the box.
            _ui.Set(payment, "txtValor", "100,");
            Assert.Equal("100,", _ui.Ui(() => payment.Get<TextBox>("txtValor").Text));
            _ui.Press(payment, "btnGravar");
            _ui.Closed(payment);
            // The revenue of 120 minus the corrected payment of 100 leaves 20, compared as 20m
            // formatted with N2 in the current culture. The assertions then read the stored value
            // 100 and a false settled flag.
            _ui.WaitFor(() => revenue.Get<TextBox>("txtTotalInDue").Text == 20m.ToString("N2"));
            _ui.Ui(revenue.Close);
            using (var core = new VELTADEXCoreContext())
            {
                Assert.Equal(100m, core.Payment.Single(p => p.RevenueId == id).Value);
                Assert.False(core.Revenue.Find(id).Settled);
            }

            revenue = _ui.OpenWith<frmRevenue>(list, "btnAlterar");
            // Deleting the revenue after "Aviso!" is answered Yes also removes its payments, which
            // the last assertion checks by RevenueId.
            _ui.Press(revenue, "btnEliminarReceita");
            _ui.Answer("Aviso!", "Yes");
            _ui.Closed(revenue);
            using (var core = new VELTADEXCoreContext())
            {
                Assert.Null(core.Revenue.Find(id));
                Assert.False(core.Payment.Any(p => p.RevenueId == id));
            }
            // The list window is closed last, after every window opened from it.
            _ui.Ui(list.Close);
        }
    }
}
