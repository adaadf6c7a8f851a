/*
 * Builds a yearly financial analysis for one condominium: expenses, current and prior-period
 * revenues and opening/closing account balances. On load, the condominium list is fetched off the
 * UI thread and bound to the combo box. If a condominium was passed in, the analysis is generated
 * straight away; otherwise the user picks one and clicks generate. gerarAnaliseExercicio fills the
 * grids and triggers the total recalculations. Label TextChanged handlers chain expense and
 * revenue totals into the overall balance, and user edits to the balance grid recompute the bank
 * and overall totals. btnGravar_Click checks these figures for a mismatch before passing the
 * filtered grid contents to the PDF report.
 */
using VELTADEX.DTO;
using VELTADEX.DTO.MovimentosFinanceiros;
using VELTADEX.Services;
using VELTADEX.Reports.Generators;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using VELTADEX.Interfaces;

namespace VELTADEX.Views
{
    public partial class frmAnaliseExercicio : VELTADEXReportForm
    {
        /// <summary>
        /// The condominium and date range the grids were last generated from; btnGravar_Click sends
        /// these same values to the report.
        /// </summary>
        public CondominioKey Condominio{ get; set; }
        public DateTime DataMin{ get; set; }
        public DateTime DataMax{ get; set; }

        /// <summary>
        /// Resolved once in the constructor from the services provider and used only by
        /// gerarAnaliseExercicio.
        /// </summary>
        private readonly ReceitaService receitaService;
        private readonly IBankAccountService bankAccountService;

        public frmAnaliseExercicio(VELTADEX.Contracts.IServicesProvider provider, Func <System.Threading.CancellationTokenSource, Reports.Generators.ReportGenerator> reportGeneratorFactory, Func<System.Threading.CancellationTokenSource> tokenFactory) : base(provider, reportGeneratorFactory, tokenFactory)
        {
            // Controls must exist before anything else touches them, so InitializeComponent runs
            // before the services are resolved.
            InitializeComponent();
            receitaService = provider.Resolve<ReceitaService>();
            bankAccountService = provider.Resolve<IBankAccountService>();
        }

        /// <summary>
        /// Chains to the base constructor, then presets the inputs; a non-null Condominio makes
        /// frmAnaliseExercicio_Load select it, lock the combo and generate the analysis without
        /// user action.
        /// </summary>
        public frmAnaliseExercicio(CondominioKey condominio, DateTime dataMin, DateTime dataMax, VELTADEX.Contracts.IServicesProvider provider, Func<System.Threading.CancellationTokenSource, Reports.Generators.ReportGenerator> reportGeneratorFactory, Func<System.Threading.CancellationTokenSource> tokenFactory) : this(provider, reportGeneratorFactory, tokenFactory)
        {
            Condominio = condominio;
            DataMin = dataMin;
            DataMax = dataMax;
        }

        /// <summary>
        /// Result groups and the balance labels stay hidden until an analysis is generated, and the
        /// combo is disabled until its list has loaded.
        /// </summary>
        private void frmAnaliseExercicio_Load(object sender, EventArgs e)
        {
            cbCondominio.Enabled = false;
            groupDespesas.Visible = false;
            groupReceitas.Visible = false;
            groupSaldos.Visible = false;
            labelSaldo.Visible = false;
            labelSaldoValor.Visible = false;
            // Atualiza as variaveis de saldo
            labelTotalTotalInicial.Text = (0).ToString("C2");
            labelTotalTotalFinal.Text = (0).ToString("C2");
            // The condominium query runs on a thread-pool thread; anything that touches controls
            // is marshalled back to the UI thread with Invoke.
            System.Threading.Tasks.Task.Run(async () =>
                {
                    var lstCondominios = (await ServiceCondominio.GetCondominios(CondominioKey.EstadoCondominio.Geridos))
                        .OrderBy(sel => sel.ID).ToList();
                    cbCondominio.Invoke( new Action(() =>
                    {
                        // A placeholder with ID "-1" is put at index 0, and
                        // cbCondominio_SelectedIndexChanged treats index 0 as "nothing selected".
                        var condominioVazio = new CondominioKey
                            { ID = "-1", Nome = "Seleccione um condomínio" };
                        lstCondominios.Insert(0, condominioVazio);
                        cbCondominio.DataSource = lstCondominios;
                        cbCondominio.ValueMember = "ID";
                        cbCondominio.DisplayMember = string.Empty;
                        cbCondominio.Enabled = true;
                    } ));
                })
                .ContinueWith(action =>
                {
                    // TaskScheduler.FromCurrentSynchronizationContext runs this continuation on
                    // the UI thread, so controls can be set directly. Setting SelectedValue raises
                    // SelectedIndexChanged, which clears the totals before gerarAnaliseExercicio
                    // recomputes them.
                    if (Condominio != null)
                    {
                        cbCondominio.SelectedValue = Condominio.ID;
                        cbCondominio.Enabled = false;
                        dtMin.Value = DataMin;
                        dtMax.Value = DataMax;
                        btnGerar.Enabled = true;
                        btnGerar.Visible = true;
                        gerarAnaliseExercicio();
                    }
                },
                    System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext()
                );
        }

        /// <summary>
        /// Copies the current selection and dates into the properties first, so the grids and a
        /// later PDF always use the same inputs.
        /// </summary>
        private void btnGerar_Click(object sender, EventArgs e)
        {
            Condominio = (CondominioKey)this.cbCondominio.SelectedItem;
            DataMin = this.dtMin.Value;
            DataMax = this.dtMax.Value;

            gerarAnaliseExercicio();
        }

        /// <summary>
        /// Shows the result groups even if loading fails, because the exception is only reported in
        /// a message box.
        /// </summary>
        private void gerarAnaliseExercicio()
        {
            groupDespesas.Visible = true;
            groupReceitas.Visible = true;
            groupSaldos.Visible = true;
            labelSaldo.Visible = true;
            labelSaldoValor.Visible = true;
            try
            {
                var despesas = DespesaService.GetGroupedDespesasByCondominio(Condominio, DataMin, DataMax);
                dgvDespesas.DataSource = despesas;

                // busca a receitas do exercicio atual e coloca o grupo a "Exercício atual"
                var receitasAtuais = receitaService.GetGroupedReceitasByCondominio(Condominio, DataMin, DataMax);
                // Only revenues with no group get the "Exercício atual" label; any group the
                // service already set is kept.
                foreach (var receita in receitasAtuais)
                {
                    if (String.IsNullOrEmpty(receita.Grupo))
                    {
                        receita.Grupo = "Exercício atual";
                    }
                }
                dgvReceitasAtuais.DataSource = receitasAtuais;

                // busca a receitas dos exercicios anteriores e coloca o grupo a "Exercícios anteriores"
                var receitasAnteriores = receitaService.GetGroupedReceitasAnterioresByCondominio(Condominio, DataMin, DataMax);
                // Every prior-period revenue is relabelled, overwriting any group the service
                // returned.
                foreach (var receita in receitasAnteriores)
                {
                    receita.Grupo = "Exercícios anteriores";
                }
                dgvReceitasAnteriores.DataSource = receitasAnteriores;

                // busca de saldos
                var contasBancarias = bankAccountService.GetContasBancariasCondominio(Condominio.ID); 
                var saldos = new List<SaldoView>();
                // inserir conta "Caixa"
                saldos.Add(new SaldoView
                {
                    Grupo = "Caixa",
                    Nome = "Caixa",
                    Inicial = 0,
                    Final = 0,
                });
                // adicionar contas bancarias a grelha
                foreach (ContaBancaria contaBancaria in contasBancarias)
                {
                    // Each bank account gets one "Depósitos" row starting at zero; the user types
                    // the initial and final balances into the grid.
                    saldos.Add(new SaldoView
                    {
                        Grupo = "Depósitos",
                        Nome = String.Concat(contaBancaria.NomeBanco," - ",contaBancaria.Nome),
                        Inicial = 0,
                        Final = 0,
                    });
                }
                dgvSaldos.DataSource = saldos;

                // Each update method sets a total label, and that label's TextChanged handler
                // calls updateSaldo. So after these two calls the revenues-minus-expenses balance
                // is current.
                updateDespesas();
                updateReceitas();

                btnGravar.Enabled = true;
                btnGravar.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Any selection change clears the totals so stale figures from a previous condominium are
        /// not kept; totals are reset to a zero currency string so btnGravar_Click can parse
        /// them.
        /// </summary>
        private void cbCondominio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the "-1" placeholder inserted on load, so generating is only offered for
            // a real condominium.
            if (cbCondominio.SelectedIndex != 0)
            {
                btnGerar.Enabled = true;
                btnGerar.Visible = true;
            }
            else
            {
                btnGerar.Enabled = false;
                btnGerar.Visible = false;
                btnGravar.Enabled = false;
                btnGravar.Visible = false;
            }
            // Atualiza as variaveis de saldo
            labelTotalBancosFinal.Text = "";
            labelTotalBancosInicial.Text = "";
            labelTotalDespesasValor.Text = "";
            labelTotalReceitasValor.Text = "";
            labelTotalTotalFinal.Text = (0).ToString("C2");
            labelTotalTotalInicial.Text = (0).ToString("C2");
            labelSaldoValor.Text = (0).ToString("C2");
        }

        /// <summary>
        /// NumberStyles.Currency parses the "C2" strings using the current culture, matching how
        /// the labels were formatted. Example: initial 1,000.00, balance 200.00, final 1,150.00
        /// gives 1,200.00 &gt; 1,150.00, so the prompt shows "Faltam 50.00"; with a final of
        /// 1,300.00 it shows "Sobram 100.00". Cancel stops without writing the PDF.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            // confirmação caso exista diferença a obter no PDF
            var inicial = Double.Parse(labelTotalTotalInicial.Text, NumberStyles.Currency);
            var dif = Double.Parse(labelSaldoValor.Text, NumberStyles.Currency);
            var finl = Double.Parse(labelTotalTotalFinal.Text, NumberStyles.Currency);
            if ( inicial + dif > finl )
            { 
                if ( MessageBox.Show("Faltam " + (inicial + dif - finl).ToString("C2") + "!"+ System.Environment.NewLine +
                                     System.Environment.NewLine +
                            "Continuar com a geração do PDF?", "Diferença de valores", 
                                     MessageBoxButtons.OKCancel) == DialogResult.Cancel )
                { return; }
            }
            else if ( inicial + dif < finl )
            {
                if ( MessageBox.Show("Sobram " + (finl - inicial - dif).ToString("C2") + "!"+ System.Environment.NewLine +
                                     System.Environment.NewLine +
                            "Continuar com a geração do PDF?", "Diferença de valores", 
                                     MessageBoxButtons.OKCancel) == DialogResult.Cancel )
                { return; }
            }
            // recebe a informação das receitas das duas grelhas
            var recAnt = (dgvReceitasAnteriores.DataSource as List<ReceitaView>);
            var recAtu = (List<ReceitaView>)dgvReceitasAtuais.DataSource;
            // junta as duas
            var rec = new List<ReceitaView>(recAnt);
            rec.AddRange(recAtu);
            // filtra a informacao sem receita ou sem nome
            rec = rec.Where(x => x.Total != 0 && !string.IsNullOrWhiteSpace(x.Nome)).ToList();
            // recebe a informacao das despesas
            var desp = (dgvDespesas.DataSource as List<DespesaView>);
            // filtra a informação sem despesa ou sem nome
            desp = desp.Where(x => x.Total != 0 && !string.IsNullOrWhiteSpace(x.Nome)).ToList();

            // The report uses Condominio, DataMin and DataMax, the values the grids were last
            // generated from.
            ReportGenerator.GeraAnaliseExercicios(
                Condominio,
                DataMin,
                DataMax,
                desp,
                rec,
                (List<SaldoView>)dgvSaldos.DataSource
                );
        }

        /// <summary>
        /// Both loops sum the whole column, Caixa included, so the overall totals cover every row.
        /// Example: Caixa 100, banks 500 and 300 as initial values give a total of 900 and a bank
        /// total of 800.
        /// </summary>
        private void dgvSaldos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvSaldos.Rows.Count > 0)
            {
                double totalInicial = 0;
                double totalFinal = 0;
                foreach (DataGridViewRow row in dgvSaldos.Rows)
                {
                    // Column 1 is bound to Inicial and column 2 to Final; the casts need those
                    // cells to hold double values.
                    totalInicial = totalInicial + (double)row.Cells[1].Value;
                }

                foreach (DataGridViewRow row in dgvSaldos.Rows)
                {
                    totalFinal = totalFinal + (double)row.Cells[2].Value;
                }
                // a primeira linha é sempre a "Caixa", que não entra no total de bancos
                labelTotalBancosInicial.Text = (totalInicial - (double)dgvSaldos[1, 0].Value).ToString("C2");
                labelTotalBancosFinal.Text = (totalFinal - (double)dgvSaldos[2, 0].Value).ToString("C2");

                // These labels have no TextChanged handler, so editing balances never changes
                // labelSaldoValor; only btnGravar_Click reads them.
                labelTotalTotalInicial.Text = totalInicial.ToString("C2");
                labelTotalTotalFinal.Text = totalFinal.ToString("C2");
            }
        }

        private void dgvDespesas_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            updateDespesas();
        }

        private void dgvReceitasAnteriores_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            updateReceitas();
        }

        private void dgvReceitasAtuais_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            updateReceitas();
        }

        private void labelTotalReceitasValor_TextChanged(object sender, EventArgs e)
        {
            updateSaldo();
        }

        private void labelTotalDespesasValor_TextChanged(object sender, EventArgs e)
        {
            updateSaldo();
        }

        /// <summary>
        /// An empty label counts as zero, which happens after cbCondominio_SelectedIndexChanged
        /// clears the totals. Example: revenues 1,500.00 and expenses 1,200.00 give 300.00.
        /// </summary>
        private void updateSaldo()
        {
            double despesas = String.IsNullOrEmpty(labelTotalDespesasValor.Text)?0:Double.Parse(labelTotalDespesasValor.Text, NumberStyles.Currency);
            double receitas = String.IsNullOrEmpty(labelTotalReceitasValor.Text)?0:Double.Parse(labelTotalReceitasValor.Text, NumberStyles.Currency);
            labelSaldoValor.Text = (receitas - despesas).ToString("C2");
        }

        /// <summary>
        /// Before the first generation both grids are bound to the designer's BindingSource rather
        /// than a List, so the casts return null and nothing is computed.
        /// </summary>
        private void updateReceitas()
        {
            var atual = dgvReceitasAtuais.DataSource as List<ReceitaView>;
            var anterior = dgvReceitasAnteriores.DataSource as List<ReceitaView>;
            if (atual != null && anterior != null)
            {
                // Revenue totals are summed as decimal over both grids, prior periods first.
                decimal totalReceita = 0;
                foreach (var rec in anterior)
                {
                    totalReceita = totalReceita + rec.Total;
                }

                foreach (var rec in atual)
                {
                    totalReceita = totalReceita + rec.Total;
                }
                labelTotalReceitasValor.Text = totalReceita.ToString("C2");
            }
        }

        /// <summary>
        /// Sums expense totals as double; like updateReceitas, this does nothing until
        /// gerarAnaliseExercicio has bound a List to the grid.
        /// </summary>
        private void updateDespesas()
        {
            var despesas = dgvDespesas.DataSource as List<DespesaView>;
            if (despesas != null)
            {
                double totalDespesa = 0;
                foreach (DespesaView despesa in despesas)
                {
                    totalDespesa = totalDespesa + despesa.Total;
                }
                labelTotalDespesasValor.Text = totalDespesa.ToString("C2");
            }
        }
    }
}
