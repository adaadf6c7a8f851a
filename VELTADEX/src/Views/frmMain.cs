/*
 * Builds the main window in code: a menu bar whose items each open a screen, either through
 * IFormOpener or by constructing a report form with factories resolved from the provider, then a
 * search text box with its search item, and the interventions list that fills the window once its
 * menu item is chosen. The constructor resolves IFormOpener once, and every menu action runs
 * later, on click. The litigation and status-letter items first ask for an active commonhold in a
 * combo box dialog. For litigations, a second dialog then picks one of that commonhold's lawsuits
 * before the detail screen opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers.Litigations;
using VELTADEX.Controls.Maintenance;
using VELTADEX.DTO;
using VELTADEX.Entities.Litigations;
using VELTADEX.Entities.Search;
using VELTADEX.Helpers;
using VELTADEX.Interfaces;
using VELTADEX.Reports.Generators;
using VELTADEX.Views.Charges;
using VELTADEX.Views.Contencioso;
using VELTADEX.Views.Documentos;
using VELTADEX.Views.FinancialMovements;
using VELTADEX.Views.Helper;
using VELTADEX.Views.Litigations;
using VELTADEX.Views.Maintenance;
using VELTADEX.Views.PortalCondomino;
using VELTADEX.Views.Search;
using VELTADEX.Views.Settlements;
using static VELTADEX.Entities.Search.SearchParameters;

namespace VELTADEX.Views
{
    /// <summary>
    /// The main window: a menu of the top-level screens, the search box of the global search, and
    /// the maintenance board (the interventions list), shown from its menu.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// Kept for the lifetime of the form, because the menu actions resolve their services from
        /// it on each click rather than in the constructor.
        /// </summary>
        private readonly IServicesProvider _provider;
        private readonly IFormOpener _formOpener;
        /// <summary>
        /// Read only when the Pesquisar item is clicked, so the search runs on whatever text is
        /// typed at that moment. The box sits on the menu bar between the Portal menu and that
        /// item.
        /// </summary>
        private readonly ToolStripTextBox txtPesquisa = new ToolStripTextBox { Name = "txtPesquisa" };
        /// <summary>
        /// Hidden until the Intervenções item is chosen. It is created and added with the form, but
        /// it gets its services and commonholds only in ShowInterventions.
        /// </summary>
        private readonly ctlListInterventions ctlListInterventions = new ctlListInterventions { Dock = DockStyle.Fill, Visible = false };

        public frmMain(IServicesProvider provider)
        {
            _provider = provider;
            _formOpener = provider.Resolve<IFormOpener>();
            Text = "VELTADEX";
            Icon = Properties.Resources.VELTADEX;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(1000, 600);

            var menu = new MenuStrip();
            // Each action is a closure that runs on click. The Tipos de acordo dialog calls Save
            // on its form only when it closes with OK; any other result discards the edits.
            menu.Items.AddRange(new ToolStripItem[]
            {
                Menu("Condomínios",
                    Item("Ficha do condomínio", () => ShowReportForm((p, r, t) => new frmCondominio(p, r, t))),
                    Item("Despesas", () => _formOpener.Show<frmCommonholdExpenses>(this, f => f.InitializeExpensesAsync(_provider))),
                    Item("Receitas", () => _formOpener.Show<frmCommonholdRevenues>(this, f => f.InitializeExpenses(_provider))),
                    Item("Conferir movimentos", () => _formOpener.Show<frmCheckfFinancialMovements>(this, null)),
                    Item("Verbas extraordinárias", () => _formOpener.Show<frmVerbasExtraordinarias>(this, null)),
                    Item("Documentos externos", () => _formOpener.Show<frmDocumentosExternos>(this, null))),
                Menu("Cobranças",
                    Item("Avisos", () => ShowReportForm((p, r, t) => new frmAvisos(p, r, t))),
                    Item("Avisos em série", () => ShowReportForm((p, r, t) => new frmAvisosemSerie(p, r, t))),
                    Item("Textos de cobrança", () => _formOpener.Show<frmCobrancasConfig>(this, null)),
                    Item("Acordos", () => _formOpener.Show<frmSettlements>(this, null)),
                    Item("Tipos de acordo", () => _formOpener.ShowDialog<frmSettlementTypes>(this, null, (f, result) => { if (result == DialogResult.OK) f.Save(); })),
                    Item("Estados de cobrança", () => _formOpener.ShowDialog<frmChargeStatuses>(this, null)),
                    Item("Estados de cobrança dos pagadores", () => _formOpener.Show<frmCobrancaEstadosPagadores>(this, null)),
                    Item("Processos de contencioso", () => _formOpener.Show<frmProcessosContencioso>(this, null))),
                Menu("Contencioso",
                    Item("Processos judiciais", OpenLitigation),
                    Item("Carta de estado", OpenStatusLetter),
                    Item("Circulares", () => _formOpener.Show<frmCirculares>(this, null))),
                Menu("Manutenção",
                    Item("Intervenções", ShowInterventions),
                    Item("Relatório de intervenções", () => _formOpener.Show<frmInterventionReport>(this, null)),
                    Item("Utilizadores da aplicação", () => _formOpener.Show<frmApplicationUsers>(this, null))),
                Menu("Portal",
                    Item("Pedidos de acesso", () => _formOpener.Show<frmRegistosListar>(this, null))),
                txtPesquisa,
                Item("Pesquisar", () => _formOpener.ShowUnrestricted<frmSearchGlobalWindow>(this,
                    f => f.InitializeSearch(_provider, txtPesquisa.Text, CockpitSearchType.Person, CommonholdState.Active)))
            });
            // The Fill list is added before the menu, so the menu ends up last in the collection
            // and is docked first, at the top. The list then fills the space below the menu
            // instead of lying under it.
            Controls.Add(ctlListInterventions);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        private static ToolStripMenuItem Menu(string text, params ToolStripItem[] items)
        {
            var menu = new ToolStripMenuItem(text);
            menu.DropDownItems.AddRange(items);
            return menu;
        }

        /// <summary>
        /// The click handler drops the sender and event arguments and just runs the action. The
        /// item gets no image.
        /// </summary>
        private static ToolStripMenuItem Item(string text, Action open) => new ToolStripMenuItem(text, null, (s, e) => open());

        /// <summary>
        /// The report screens are built with their report generator and token factories, as the
        /// screens that open others of them do.
        /// </summary>
        private void ShowReportForm(Func<IServicesProvider, Func<CancellationTokenSource, ReportGenerator>, Func<CancellationTokenSource>, Form> create) =>
            create(_provider, _provider.Resolve<Func<CancellationTokenSource, ReportGenerator>>(), _provider.Resolve<Func<CancellationTokenSource>>()).Show(this);

        /// <summary>
        /// Shows a combo box dialog over the items and returns the chosen object on OK, or null on
        /// any other result. Callers cast the result, so a cancel and an item of another type both
        /// end with nothing opened. The items are copied to a list first, so a lazy query is
        /// enumerated once here.
        /// </summary>
        private object Pick(string prompt, string title, IEnumerable<object> items, string displayMember)
        {
            using (var box = new MessageBoxCombo(prompt, title, items.ToList(), string.Empty, displayMember))
                return box.ShowDialog(this) == DialogResult.OK ? box.Feedback : null;
        }

        private async Task<CondominioKey> PickCommonholdAsync()
        {
            // Only active commonholds are offered. ConfigureAwait(true) resumes on the UI thread,
            // which the dialog shown by Pick needs.
            var condominios = await _provider.Resolve<ICondominioService>().GetCondominios(CondominioKey.EstadoCondominio.Activo).ConfigureAwait(true);
            return Pick("Condomínio:", "Condomínio", condominios, string.Empty) as CondominioKey;
        }

        /// <summary>
        /// Shows two dialogs in turn: the commonhold, then one of its litigations listed by
        /// Description. Cancelling either one returns without opening a screen.
        /// </summary>
        private async void OpenLitigation()
        {
            var commonhold = await PickCommonholdAsync().ConfigureAwait(true);
            if (commonhold == null)
                return;
            // The service is asked by CommonholdId, and the list is filtered on it again below.
            // Only litigations of the chosen commonhold reach the dialog, even if the service
            // returns more.
            var litigations = await _provider.Resolve<LitigationService>().GetLitigationsAsync(new EntitySearchFilter { CommonholdId = commonhold.ID }).ConfigureAwait(true);
            if (Pick("Processo judicial:", commonhold.Nome, litigations.Where(x => x.CommonholdId == commonhold.ID), "Description") is Litigation litigation)
                new frmLitigationsDetail(_provider, litigation.Id, commonhold, _provider.Resolve<Func<CancellationTokenSource>>()).Show(this);
        }

        /// <summary>
        /// Only a cancelled choice stops this. With a commonhold, the letter opens through
        /// ShowUnrestricted, and ChangeCommonhold sets the building on it.
        /// </summary>
        private async void OpenStatusLetter()
        {
            var commonhold = await PickCommonholdAsync().ConfigureAwait(true);
            // A letter of its own for each building chosen, as an open one keeps its building and recipients.
            if (commonhold != null)
                _formOpener.ShowUnrestricted<frmLitigationStatusLetter>(this, f => f.ChangeCommonhold(commonhold));
        }

        /// <summary>
        /// Each click reloads the active commonholds and calls Init again on the same list, which
        /// then fills the window below the menu.
        /// </summary>
        private async void ShowInterventions()
        {
            var condominios = await _provider.Resolve<ICondominioService>().GetCondominios(CondominioKey.EstadoCondominio.Activo).ConfigureAwait(true);
            ctlListInterventions.Visible = true;
            ctlListInterventions.Init(_provider, _formOpener, condominios);
        }
    }
}
