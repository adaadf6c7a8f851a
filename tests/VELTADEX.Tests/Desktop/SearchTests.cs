using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.DAL;
using VELTADEX.Views.Search;
using Xunit;
using static VELTADEX.Entities.Search.SearchParameters;

namespace VELTADEX.Tests.Desktop
{
    [Collection("Desktop")]
    public class SearchTests
    {
        private readonly DesktopFixture desktop;

        public SearchTests(DesktopFixture desktop)
        {
            this.desktop = desktop;
        }

        [Fact]
        public void TheGlobalSearchListsTheUnitsOfTheOwnerFoundByName()
        {
            // The database file outlives the run: the rows of this run are told apart by their names.
            var run = DateTime.Now.Ticks.ToString("x");
            using (var db = new VELTADEXEntitiesContext())
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = "S" + run, Nome = "Edifício Ribeira", Estado = "1" });
                var owner = db.TPagador.Add(new TPagador { Nome = "Beatriz Quintela " + run, Conjuge = "Tomás Quintela" });
                db.SaveChanges();
                db.TFraccao.Add(new TFraccao { CodFraccao = "B", CodCondominio = "S" + run, Nome = "1.º Dto.", CodProprietario = owner.CodPagador });
                db.SaveChanges();
            }

            var form = desktop.Ui(() =>
            {
                var search = desktop.Container.GetInstance<frmSearchGlobalWindow>();
                search.InitializeSearch(desktop.Provider, "Quintela " + run, CockpitSearchType.Person, CommonholdState.Active);
                search.Show();
                return search;
            });
            var grid = desktop.Ui(() => form.Controls.Find("dgvSearch", true).OfType<DataGridView>().Single());
            desktop.WaitFor(() => grid.Rows.Count > 0);

            var row = desktop.Ui(() => ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single());
            Assert.Equal("Edifício Ribeira", row["Condominio"]);
            Assert.Equal("1.º Dto.", row["FracaoNome"]);
            Assert.Equal("Tomás Quintela", row["Conjuge"]);
            desktop.Ui(form.Close);
        }
    }
}
