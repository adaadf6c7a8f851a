/*
 * Checks what the commonhold record and the owner record show for rows seeded directly through the
 * entity contexts under new codes. Each test opens its screen on the fixture's UI thread, waits
 * until a grid or field has loaded, and compares the shown values with the seeded ones. Actions
 * that open further windows go through Later or Press, which return at once and run with the
 * WinForms synchronization context set. The opened window is then found with Window. Each form is
 * closed at the end of its test, since the UI thread and its open forms are shared across the
 * collection.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VELTADEX.Controllers.Interfaces;
using VELTADEX.DAL;
using VELTADEX.Documents;
using VELTADEX.Documents.Models;
using VELTADEX.Enums;
using VELTADEX.Reports.Generators;
using VELTADEX.Tests.Desktop.Commonhold;
using VELTADEX.Tests.Desktop.Financial;
using VELTADEX.ViewModels;
using VELTADEX.Views;
using VELTADEX.Views.Condomino;
using VELTADEX.Views.InsuranceCompany;
using VELTADEX.Views.Units;
using Xunit;

namespace VELTADEX.Tests.Desktop
{
    [Collection("Desktop")]
    public class RecordTests
    {
        private readonly DesktopFixture desktop;

        public RecordTests(DesktopFixture desktop)
        {
            this.desktop = desktop;
        }

        /// <summary>
        /// Searches nested controls too. Single throws when no control, or more than one, of that
        /// type has the name.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control =>
            form.Controls.Find(name, true).OfType<T>().Single();

        /// <summary>
        /// Seeds a commonhold with two units, only the first with an owner, then checks the units
        /// grid, the details of the second unit, and the penalties and documents tabs.
        /// </summary>
        [Fact]
        public void TheCommonholdRecordListsItsUnitsWithTheirOwners()
        {
            // The code is made unique from the clock's ticks in hex, not drawn with NewCode.
            var code = "R" + DateTime.Now.Ticks.ToString("x");
            using (var db = new VELTADEXEntitiesContext())
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = code, Nome = "Edifício Boavista", Estado = "1", ArtigoMatricial = "U-1234", NDiasAtraso = 15 });
                var owner = db.TPagador.Add(new TPagador { Nome = "Inês Vaz" });
                var zone = db.TZona.Add(new TZona { CodCondominio = code, Nome = "Habitação" });
                // This save comes first so that the owner's CodPagador and the zone's CodZona are
                // assigned before the units refer to them.
                db.SaveChanges();
                db.TFraccao.Add(new TFraccao { CodFraccao = "A", CodCondominio = code, Nome = "R/C", CodProprietario = owner.CodPagador, Permilagem = 400m });
                db.TFraccao.Add(new TFraccao { CodFraccao = "B", CodCondominio = code, Nome = "1.º", Permilagem = 600m, CodZona = zone.CodZona, PagaSegColect = false });
                db.SaveChanges();
            }

            var form = desktop.Record(code, "tabPageFracoes");

            var units = desktop.Ui(() => Find<DataGridView>(form, "dgvFracoes"));
            // Both units must have loaded before the table is read, or the comparisons would see a
            // partial list.
            desktop.WaitFor(() => units.Rows.Count == 2);
            var rows = desktop.Ui(() => ((DataTable)units.DataSource).Rows.Cast<DataRow>().ToList());
            // Unit A comes first, then B; the owner's name is asserted on the first row only, as B
            // has no owner.
            Assert.Equal(new[] { "R/C", "1.º" }, rows.Select(r => r["FracaoNome"]));
            Assert.Equal("Inês Vaz", rows[0]["Proprietario"].ToString());

            // The details of the unit with no tenant and no insurer open; its insurer button offers a new insurer.
            desktop.Later(form, () => typeof(frmCondominio).GetMethod("dgvFracoes_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { units, new DataGridViewCellEventArgs(0, 1) }));
            var unit = desktop.Window<frmUnitDetails>();
            // The window title carries the unit's code, B.
            Assert.Equal("Detalhes Fração B", desktop.Ui(() => unit.Text));
            desktop.Press(unit, "btnEditCompanhiaSeg");
            var insurer = desktop.Window<frmInsuranceCompany>();
            Assert.Equal("Nova companhia de seguros", desktop.Ui(() => insurer.Text));
            // The insurer window is closed before the unit details that opened it.
            desktop.Ui(insurer.Close);
            desktop.Ui(unit.Close);

            // The penalties tab shows the stored limit, and no rate or monetary penalty where none is stored.
            desktop.Later(form, () => Find<TabControl>(form, "tabControl1").SelectedTab = Find<TabPage>(form, "tabPagePenalizacoes"));
            // The limit of 15 comes from NDiasAtraso on the seeded commonhold.
            desktop.WaitFor(() => Find<NumericUpDown>(form, "numLimiteDias").Value == 15);
            // Neither box is ticked, because nothing was stored for a rate or a monetary penalty.
            Assert.False(desktop.Ui(() => Find<CheckBox>(form, "checkTaxaMora").Checked || Find<CheckBox>(form, "checkPecuniarias").Checked));

            // The "Documentos" tab shows the commonhold's document details.
            desktop.Ui(() => Find<TabControl>(form, "tabControl1").SelectedTab = Find<TabPage>(form, "tabPageDocumentos"));
            // The document details show the ArtigoMatricial stored on the commonhold.
            desktop.WaitFor(() => Find<TextBox>(form, "txtArtigoMatricial").Text == "U-1234");
            desktop.Ui(form.Close);
        }

        /// <summary>
        /// Seeds a meeting with two scanned documents of types C and A, added in that order. The
        /// meetings tab lists them as A.pdf before C.pdf.
        /// </summary>
        [Fact]
        public void TheCommonholdRecordListsAMeetingsScannedDocumentsByType()
        {
            var code = Commonhold.Screens.NewCode();
            using (var db = new VELTADEXEntitiesContext())
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = code, Nome = "Edifício Sé", Estado = "1" });
                var meeting = db.TAssembleia.Add(new TAssembleia { CodCondominio = code, Data = DateTime.Today, Hora = "21:00", Assunto = "Contas" });
                // Saving here assigns CodAssembleia, which the documents use as their owner id.
                db.SaveChanges();
                // The documents live in a separate context and are saved on their own.
                using (var docs = new DocumentDbContext())
                {
                    foreach (var type in new[] { "C", "A" })
                        docs.ImportedDocuments.Add(new ImportedDocument { CommonholdId = code, OwnerTypeId = "A", OwnerId = meeting.CodAssembleia.ToString(), TypeId = type, PathInRepository = type + ".pdf", Version = 1, CreatedOn = DateTime.Now });
                    docs.SaveChanges();
                }
            }

            var form = desktop.Record(code, "tabPageAssembleias");

            var documents = desktop.Ui(() => Find<DataGridView>(form, "dgvDocumentosExternos"));
            desktop.WaitFor(() => documents.Rows.Count == 2);
            // The names come out as A then C, although C was added first.
            Assert.Equal(new[] { "A.pdf", "C.pdf" }, desktop.Ui(() => ((DataTable)((BindingSource)documents.DataSource).DataSource).Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToList()));
            desktop.Ui(form.Close);
        }

        /// <summary>
        /// Seeds a married owner of a unit and opens the owner record as the unit's record would.
        /// It checks the title and the marital status shown.
        /// </summary>
        [Fact]
        public void TheOwnersRecordShowsTheOwnerOfTheUnitWithTheirMaritalStatus()
        {
            var code = "O" + DateTime.Now.Ticks.ToString("x");
            int ownerId;
            using (var db = new VELTADEXEntitiesContext())
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = code, Nome = "Edifício Foz", Estado = "1" });
                var owner = db.TPagador.Add(new TPagador { Nome = "Marta Reis", EstadoCivil = (byte)MaritalStatus.MARRIED, Matriculas = "" });
                db.SaveChanges();
                ownerId = owner.CodPagador;
                // The unit's code is the commonhold's own code.
                db.TFraccao.Add(new TFraccao { CodFraccao = code, CodCondominio = code, Nome = "Loja", CodProprietario = ownerId });
                db.SaveChanges();
            }

            // The owner is loaded and the form is built and shown on the UI thread, since the form
            // belongs to that thread.
            var form = desktop.Ui(() =>
            {
                // As the unit's record opens it for its owner.
                var person = desktop.Provider.Resolve<IUnitService>().GetUnitOwnerAsync(code, ownerId).Result;
                var record = desktop.Container.GetInstance<frmCondomino>();
                // The form is initialized for updating an owner, with the person loaded above.
                record.InitializeForUpdate(desktop.Provider, new UnitPersonVM { UnitId = code, Type = UnitPersonType.OWNER, Person = person });
                record.Show();
                return record;
            });

            // The title joins the edit wording with the owner's name.
            Assert.Equal("Editar Proprietário: Marta Reis", desktop.Ui(() => form.Text));
            // MaritalStatus.MARRIED, stored as a byte, is shown as "Casado(a)".
            Assert.Equal("Casado(a)", desktop.Ui(() => Find<ComboBox>(form, "comboEstadoCivil").Text));
            desktop.Ui(form.Close);
        }
    }
}
