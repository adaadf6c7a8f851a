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
            using (var db = new VELTADEXEntitiesContext())
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = "DS01", Nome = "Edifício Ribeira", Estado = "1" });
                var owner = db.TPagador.Add(new TPagador { Nome = "Beatriz Quintela", Conjuge = "Tomás Quintela" });
                db.SaveChanges();
                db.TFraccao.Add(new TFraccao { CodFraccao = "B", CodCondominio = "DS01", Nome = "1.º Dto.", CodProprietario = owner.CodPagador });
                db.SaveChanges();
            }

            var form = desktop.Ui(() =>
            {
                var search = desktop.Container.GetInstance<frmSearchGlobalWindow>();
                search.InitializeSearch(desktop.Provider, "Quintela", CockpitSearchType.Person, CommonholdState.Active);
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
