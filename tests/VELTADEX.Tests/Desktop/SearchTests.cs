/*
 * Seeds a building, two payers, a zone, an insurer and one unit, then opens the global search
 * window to find the owner by surname and open the unit's details form. The fixture's Ui runs a
 * delegate on its UI thread and returns the result. WaitFor polls until the grid or form appears,
 * so every control is read through one of these two calls. The run suffix keeps this run's rows
 * apart from earlier runs, and the single-row check depends on it.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VELTADEX.DAL;
using VELTADEX.Views.Search;
using VELTADEX.Views.Units;
using Xunit;
using static VELTADEX.Entities.Search.SearchParameters;

namespace VELTADEX.Tests.Desktop
{
    /// <summary>
    /// Tests in one xUnit collection do not run in parallel, so these share the fixture's UI thread
    /// with the other desktop tests.
    /// </summary>
    [Collection("Desktop")]
    public class SearchTests
    {
        private readonly DesktopFixture desktop;

        public SearchTests(DesktopFixture desktop)
        {
            this.desktop = desktop;
        }

        [Fact]
        public void TheGlobalSearchFindsTheOwnerByNameAndOpensTheUnitsRecord()
        {
            // The database file outlives the run: the rows of this run are told apart by their names.
            var run = DateTime.Now.Ticks.ToString("x");
            using (var db = new VELTADEXEntitiesContext())
            {
                // The building code carries the run suffix, and the zone and unit below use the
                // same string, so these must change together.
                db.TCondominio.Add(new TCondominio { CodCondominio = "S" + run, Nome = "Edifício Ribeira", Estado = "1" });
                // Only the owner's name carries the suffix, so searching for the surname plus the
                // suffix matches this payer alone, while the other names stay fixed for the
                // assertions.
                var owner = db.TPagador.Add(new TPagador { Nome = "Beatriz Quintela " + run, Conjuge = "Tomás Quintela" });
                var tenant = db.TPagador.Add(new TPagador { Nome = "Rui Sá" });
                var zone = db.TZona.Add(new TZona { CodCondominio = "S" + run, Nome = "Habitação" });
                var insurer = db.TCompanhia.Add(new TCompanhia { Nome = "Seguradora Atlântica" });
                // The unit below reads the keys of the owner, tenant, zone and insurer, so these
                // rows are saved before it is added.
                db.SaveChanges();
                db.TFraccao.Add(new TFraccao { CodFraccao = "B", CodCondominio = "S" + run, Nome = "1.º Dto.", CodProprietario = owner.CodPagador,
                    CodInquilino = tenant.CodPagador, CodZona = zone.CodZona, CodCompanhia = insurer.CodCompanhia, PagaSegColect = true, Permilagem = 250m });
                db.SaveChanges();
            }

            var form = desktop.Ui(() =>
            {
                var search = desktop.Container.GetInstance<frmSearchGlobalWindow>();
                // Searches people in active buildings, with the owner's surname and the run suffix
                // as the text.
                search.InitializeSearch(desktop.Provider, "Quintela " + run, CockpitSearchType.Person, CommonholdState.Active);
                search.Show();
                return search;
            });
            var grid = desktop.Ui(() => form.Controls.Find("dgvSearch", true).OfType<DataGridView>().Single());
            // The grid fills after the window is shown, so the test polls for rows instead of
            // reading them at once.
            desktop.WaitFor(() => grid.Rows.Count > 0);

            // Single fails the test if the search returns more than one row, for instance when the
            // suffix does not isolate this run.
            var row = desktop.Ui(() => ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single());
            Assert.Equal("Edifício Ribeira", row["Condominio"]);
            Assert.Equal("1.º Dto.", row["FracaoNome"]);
            Assert.Equal("Tomás Quintela", row["Conjuge"]);

            // Its details button opens the unit's record.
            desktop.Ui(() => SynchronizationContext.Current.Post(_ => typeof(DataGridView)
                .GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["BtnOpenDetails"].Index, 0) }), null));
            // The click is posted to the UI thread's message loop, and OnCellClick is invoked by
            // reflection for the details column of row 0. As a result, a form the handler opens
            // does not block the Ui call, and the test then polls for the unit form.
            desktop.WaitFor(() => Application.OpenForms.OfType<frmUnitDetails>().Any());
            var unit = desktop.Ui(() => Application.OpenForms.OfType<frmUnitDetails>().Single());
            Assert.Equal("1.º Dto.", desktop.Ui(() => unit.Controls.Find("txtNomeFracao", true).Single().Text));
            Assert.Equal("Rui Sá", desktop.Ui(() => unit.Controls.Find("txtInquilino", true).Single().Text));
            Assert.Equal("Habitação", desktop.Ui(() => unit.Controls.Find("txtZona", true).Single().Text));
            // Both forms are closed on the UI thread, so later tests in the collection do not find
            // them among the open forms.
            desktop.Ui(unit.Close);
            desktop.Ui(form.Close);
        }
    }
}
