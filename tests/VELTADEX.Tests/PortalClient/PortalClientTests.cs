/*
 * Runs the desktop's portal client against a live portal process, started by PortalServerFixture,
 * with requests put straight into the portal's database. The first test calls
 * UserAccessRequestService directly: it finds, counts, toggles to deleted and updates one request.
 * The second test goes through the screens. The list form shows a pending request, a button click
 * opens the editor, and the editor's tree finds the matching payer from desktop rows the test
 * wrote. The saved correction is then read back through the same service. Every lookup is keyed on
 * a VAT number, so requests added by other tests stay out of the results.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Helpers;
using VELTADEX.PortalCondomino.Client.Admin;
using VELTADEX.PortalCondomino.Client.Admin.Models;
using VELTADEX.PortalCondomino.Client.Admin.Services;
using VELTADEX.Tests.Desktop;
using VELTADEX.Tests.Desktop.Commonhold;
using VELTADEX.Tests.DesktopStart;
using VELTADEX.Views.PortalCondomino;
using Xunit;
using RequestStatus = VELTADEX.PortalCondomino.Client.Admin.Models.UserAccessRequest.RequestStatus;

namespace VELTADEX.Tests.PortalClient
{
    /// <summary>
    /// The desktop's portal client (VELTADEX.PortalCondomino.Client.Admin) and its screens, against the running portal.
    /// </summary>
    [Collection("Desktop")]
    public class PortalClientTests : IClassFixture<PortalServerFixture>, IClassFixture<ProgramComposition>
    {
        private readonly PortalServerFixture _portal;
        private readonly DesktopFixture _ui;
        private readonly ProgramComposition _program;

        /// <summary>
        /// Forms are opened and services resolved below through the result of On(ui), not through
        /// the composition fixture as received.
        /// </summary>
        public PortalClientTests(PortalServerFixture portal, DesktopFixture ui, ProgramComposition program)
        {
            _portal = portal;
            _ui = ui;
            _program = program.On(ui);
        }

        /// <summary>
        /// Filters on the fiscal number only, so each Find or Count sees the requests carrying the
        /// VAT number a test put in.
        /// </summary>
        private static FilterUserAccessRequest ByVat(string vatNumber) => new FilterUserAccessRequest { FiscalNumber = vatNumber };

        [Fact]
        public async Task TheClientGetsATokenAndFindsCountsTogglesAndUpdatesARequest()
        {
            _portal.AddRequest("555000111", "ana@example.com");
            var client = new OidcRestClient();
            // The health route answers only with the client's token.
            Assert.True(await new PortalCondominioHealthCheckService(Serilog.Log.Logger, client).Ping());

            // The service shares the client whose token the health check just used.
            var service = new UserAccessRequestService(Serilog.Log.Logger, client);
            var request = (await service.Find(ByVat("555000111"))).Single();
            Assert.Equal(RequestStatus.CostumerNotFound, request.Status);
            Assert.Equal(1, await service.Count(ByVat("555000111")));

            // Once the request is toggled to Deleted, the count for its VAT number falls to zero,
            // so Count leaves deleted requests out. The request object fetched earlier still
            // supplies the Id and data that the update below works on.
            Assert.True(await service.ToggleStatus(request.Id, RequestStatus.Deleted));
            Assert.Equal(0, await service.Count(ByVat("555000111")));

            // The correction brings a new email and an Ok status. UpdateAsync returns the status
            // the portal ended with, and a fresh Find must show the new email.
            var corrected = new CorrectedRequest { Status = RequestStatus.Ok, VATNumber = "555000111", Email = "ana.nova@example.com", Name = "Ana", Holder = new VELTADEXPortalKey<int> { Id = 1, Name = "Ana" } };
            Assert.Equal(RequestStatus.Ok, await service.UpdateAsync(request, corrected));
            Assert.Equal("ana.nova@example.com", (await service.Find(ByVat("555000111"))).Single().Email);
        }

        [Fact]
        public async Task TheListOpensARequestAndTheEditorSavesItsCorrection()
        {
            // The owner of the request, a payer of an active commonhold.
            var code = Screens.NewCode();
            // A VAT number of this run's own: the tree looks the owner up by it.
            var vat = (500000000 + new System.Random().Next(99999999)).ToString();
            // Desktop rows: a commonhold with state "1", a payer with this run's VAT number, and a
            // link of that payer to fraction A. The payer is saved first, because the link needs
            // the CodPagador the database gives it.
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new VELTADEX.DAL.TCondominio { CodCondominio = code, Nome = "Edifício " + code, Estado = "1" });
                var owner = db.TPagador.Add(new VELTADEX.DAL.TPagador { Nome = "Rui " + code, NContribuinte = vat, Email = "rui@example.com" });
                db.SaveChanges();
                db.PagadoresCondominios.Add(new VELTADEX.DAL.PagadoresCondominio { CodCondominio = code, CodFraccao = "A", CodPagador = owner.CodPagador, TipoPagador = 1 });
            });
            // The portal request shares the payer's VAT number. For example, Next returning 1234
            // gives 500001234. Next stays below 99999999, so the number always has nine digits and
            // starts with 5.
            _portal.AddRequest(vat, "rui@example.com");
            // Opened through the composition's IFormOpener; the form handle is what the grid and
            // the final Close work on.
            var list = _ui.Open<frmRegistosListar>(() => _program.Provider.Resolve<IFormOpener>().Show<frmRegistosListar>(null, null));
            var grid = _ui.Ui(() => list.Get<DataGridView>("dgvRegistos"));
            // The row index is looked up again on every call, because the grid's rows change as it
            // loads and reloads. A result of -1 means the request is not listed.
            int Row() => grid.Rows.Cast<DataGridViewRow>().ToList().FindIndex(r => ((UserAccessRequest)r.DataBoundItem).VATNumber == vat);
            _ui.WaitFor(() => Row() >= 0);

            // The grid's "Atualizar" button of the request, as a click raises it.
            _ui.Post(() => typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["atualizarDataGridViewButtonColumn"].Index, Row()) }));
            // The click above calls the grid's protected OnCellContentClick by reflection, with
            // the button column's index and the request's row. It is posted, and the editor it
            // opens is fetched here as a window of its own.
            var editor = _ui.Window<frmRegistosEditar>();
            // The tree finds the request's owner by itself, in his active commonhold; a double click picks him.
            var tree = _ui.Ui(() => editor.Get<TreeView>("treeView1"));
            // Waits until the tree has selected the payer's node, labelled "[P] " plus the payer's
            // name, under the node named with the commonhold code.
            _ui.WaitFor(() => tree.SelectedNode?.Text == "[P] Rui " + code && tree.SelectedNode.Parent.Name == code);
            // A left double click on the selected node, raised through the protected
            // OnNodeMouseDoubleClick, picks the payer for the request.
            _ui.Ui(() => typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(tree.SelectedNode, MouseButtons.Left, 2, 0, 0) }));
            _ui.Set(editor, "txtEmail", "rui.novo@example.com");
            // The status combo box is set through SelectedValue, using the Ok status's Value
            // rather than the status object.
            _ui.Ui(() => editor.Get<ComboBox>("cbEstado").SelectedValue = RequestStatus.Ok.Value);
            _ui.Click(editor, "btnGravar");
            // Waits for the editor to close after saving, before the list is checked.
            _ui.Closed(editor);

            // The list shows the pending requests again: the accepted one has left it.
            _ui.WaitFor(() => Row() < 0);
            // Read back through the service rather than the grid, so the checks cover what the
            // portal stored.
            var saved = (await _program.Resolve<UserAccessRequestService>().Find(ByVat(vat))).Single();
            Assert.Equal(RequestStatus.Ok, saved.Status);
            Assert.Equal("rui.novo@example.com", saved.Email);
            // The accepted request with its payer got the owner's account.
            Assert.NotNull(saved.UserId);
            // The list is closed on the UI thread.
            _ui.Ui(list.Close);
        }
    }
}
