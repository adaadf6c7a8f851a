/*
 * Exercises the desktop's document screens end to end on the shared UI thread of DesktopFixture,
 * as xUnit tests in the non-parallel "Desktop" collection. Each test writes its own rows under a
 * fresh commonhold code, opens a screen through IFormOpener, through a constructor or through a
 * button on another screen, and drives it by posting clicks and answering the message boxes that
 * follow. Results are then read back from the database, from the job schedule of the utility
 * database and from files in the Output folder. The helpers CommonholdWithPayers, Queued, Written
 * and Recipients hold the steps that several tests share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Controllers.Contencioso;
using VELTADEX.Controllers.Litigations;
using VELTADEX.Controls;
using VELTADEX.DAL;
using VELTADEX.Documents;
using VELTADEX.DTO;
using VELTADEX.Entities.Litigations;
using VELTADEX.Helpers;
using VELTADEX.Interfaces;
using VELTADEX.Reports.Generators;
using VELTADEX.Tests.Desktop.Commonhold;
using VELTADEX.UTL;
using VELTADEX.Views;
using VELTADEX.Views.Documentos;
using VELTADEX.Views.Litigations;
using Xunit;

namespace VELTADEX.Tests.Desktop.Documents
{
    /// <summary>
    /// Lawsuits, the status letter, circulars, external documents, the meeting documents and the
    /// year analysis (JOBS D3 meetings, D11, D12), each screen opened as its caller opens it, on rows
    /// written here.
    /// </summary>
    [Collection("Desktop")]
    public class DocumentScreensTests
    {
        /// <summary>
        /// The shared fixture; every read or write of a control goes through its Ui or WaitFor,
        /// because the controls belong to its UI thread.
        /// </summary>
        private readonly DesktopFixture _ui;
        /// <summary>
        /// Resolved once per test instance; its Show and ShowDialog calls are passed to Open or
        /// Post, since they can block behind a modal window.
        /// </summary>
        private readonly IFormOpener _opener;
        /// <summary>
        /// The folder the tests look in for generated files; Written scans it by name prefix and
        /// write time.
        /// </summary>
        private static readonly string Output = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Output");

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test;
        /// DocumentFolders only adds missing settings, and the licence row is added only while the
        /// table is empty, so repeated runs leave a single row.
        /// </summary>
        public DocumentScreensTests(DesktopFixture ui)
        {
            _ui = ui;
            _opener = ui.Provider.Resolve<IFormOpener>();
            Screens.DocumentFolders();
            Screens.Rows(db =>
            {
                if (!db.TLicenca.Any())
                    db.TLicenca.Add(new TLicenca { Nome = "Gestão Exemplo", Morada = string.Join(Environment.NewLine, "Rua Principal 1", "4400-000", "Vila Nova de Gaia"), Telefone = "220000000", Email = "geral@example.pt" });
            });
        }

        /// <summary>
        /// Resolving on the UI thread puts scoped services in the scope that thread began; on the
        /// test thread, Simple Injector would find no active thread scope for them.
        /// </summary>
        private T Resolve<T>() where T : class => _ui.Ui(() => _ui.Provider.Resolve<T>());

        /// <summary>
        /// A commonhold with two payers: the one of unit A by letter, the one of unit B by e-mail.
        /// </summary>
        private (CondominioKey Key, string ByLetter, string ByEmail) CommonholdWithPayers()
        {
            // The code is new to the database, which keeps the rows of earlier runs.
            var code = Screens.NewCode();
            var key = new CondominioKey { ID = code, Nome = "Edifício Circular " + code };
            // Both names end with the code, so Queued and Written can tell this commonhold's
            // payers from those written by earlier runs.
            var names = ("Ana Carta " + key.ID, "Rui Email " + key.ID);
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = key.ID, Nome = key.Nome, Morada = "Rua das Cartas 2", Estado = "1" });
                var zone = db.TZona.Add(new TZona { CodCondominio = key.ID, Nome = "Bloco 1" });
                // Unit A's payer gets letters only and has no e-mail address; unit B's payer has
                // an address and gets e-mail only.
                var letter = db.TPagador.Add(new TPagador { Nome = names.Item1, Morada = "Rua A", MoradaFact = "", GCMaisCarta = true, GCMaisEmail = false });
                var email = db.TPagador.Add(new TPagador { Nome = names.Item2, Morada = "Rua B", MoradaFact = "", Email = "rui@example.pt", GCMaisEmail = true, GCMaisCarta = false });
                // Saved here so that the generated CodPagador values exist before the units and
                // payer links use them; Rows saves what follows.
                db.SaveChanges();
                foreach (var (unit, payer) in new[] { ("A", letter.CodPagador), ("B", email.CodPagador) })
                {
                    db.TFraccao.Add(new TFraccao { CodCondominio = key.ID, CodFraccao = unit, Nome = "Andar " + unit, CodZona = zone.CodZona, CodProprietario = payer });
                    // Each payer is both the unit's owner and its linked payer, with TipoPagador
                    // 1.
                    db.PagadoresCondominios.Add(new PagadoresCondominio { CodCondominio = key.ID, CodFraccao = unit, CodPagador = payer, TipoPagador = 1 });
                }
            });
            return (key, names.Item1, names.Item2);
        }

        /// <summary>
        /// True when a scheduled job's description contains both texts; the subject may be only a
        /// prefix such as "Circular para " plus the building's name, so it matches any subject sent
        /// to that building.
        /// </summary>
        private static bool Queued(string subject, string payer)
        {
            using (var db = new UTLDbContext())
                return db.JobSchedules.Any(j => j.Description.Contains(subject) && j.Description.Contains(payer));
        }

        /// <summary>
        /// True once Output holds a file whose name starts with the prefix, whose full path
        /// contains the name and whose write time is at or after since; an empty name matches any
        /// file, and since leaves out files from earlier runs and steps.
        /// </summary>
        private static bool Written(string prefix, string name, DateTime since) =>
            Directory.Exists(Output) && Directory.GetFiles(Output).Any(f => Path.GetFileName(f).StartsWith(prefix) && f.Contains(name) && File.GetLastWriteTime(f) >= since);

        /// <summary>
        /// Picks the commonhold in the recipients dialog (once its list is loaded), and gives back its grid.
        /// </summary>
        private DataGridView Recipients(frmCircularesRemetentes form, CondominioKey key)
        {
            // Read once; its row count is read again inside WaitFor, on the UI thread.
            var grid = _ui.Ui(() => form.Get<DataGridView>("dgvRemetentes"));
            // Each poll picks the commonhold again until the grid shows the two payers that
            // CommonholdWithPayers wrote, in case the control's list is still loading when the
            // dialog appears.
            _ui.WaitFor(() =>
            {
                var commonhold = form.Get<ctlCommonholdAutoComplete>("ctlCondominio");
                // Assigned only when another commonhold is selected, so a selection that has taken
                // is not set again on every poll.
                if (commonhold.SelectedItem?.ID != key.ID)
                    commonhold.SelectedItem = key;
                return grid.Rows.Count == 2;
            });
            return grid;
        }

        [Fact]
        public async Task ALawsuitKeepsTheNoteAndTheDocumentAddedToIt()
        {
            // The admin login has to succeed before the lawsuits are written and the screens
            // opened.
            Assert.True(await new Authority("admin", "admin").ValidateLogin());
            // The returned path is the small PDF that DocumentFolders writes into the base
            // directory; it is the file added to both lawsuits.
            var file = Screens.DocumentFolders();
            var code = Screens.NewCode();
            var key = new CondominioKey { ID = code, Nome = "Edifício Litígio " + code };
            Screens.Rows(db => db.TCondominio.Add(new TCondominio { CodCondominio = key.ID, Nome = key.Nome, Estado = "1" }));
            var service = Resolve<LitigationService>();
            var litigations = new List<Litigation>();
            // Two lawsuits of the same commonhold, numbered with L and M before the code, each
            // with an end date three days back, so both start out closed.
            foreach (var number in new[] { "L", "M" })
                litigations.Add(await service.InsertLitigationAsync(new Litigation(number + key.ID, key.ID, new Litigator(0, "Construtora Norte", "Rua C", "220000001", "obras@example.pt"),
                    "Infiltrações na cobertura", 1500m, DateTime.Today.AddMonths(-2), DateTime.Today.AddDays(-3), DateTime.Now, 1, new List<LitigationDocument>(), new List<LitigationNote>())));
            var litigation = litigations[0];
            // Built and shown on the UI thread for one lawsuit; the visible Save button marks the
            // screen as ready to be driven.
            frmLitigationsDetail Open(Litigation opened)
            {
                var f = _ui.Ui(() => new frmLitigationsDetail(_ui.Provider, opened.Id, key, _ui.Provider.Resolve<Func<CancellationTokenSource>>()));
                _ui.Ui(f.Show);
                _ui.WaitFor(() => f.Get<Button>("btnSave").Visible);
                return f;
            }
            // The menu click is posted because it opens the file dialog modally; the save is then
            // confirmed in the message box with an empty caption, and the step ends once the
            // screen has closed.
            void AddDocumentAndSave(frmLitigationsDetail f)
            {
                // A document, through the documents grid's menu and the file dialog.
                _ui.Post(() => f.Get<DataGridView>("dgvDocuments").ContextMenuStrip.Items[0].PerformClick());
                _ui.ChooseFile(file);
                _ui.WaitFor(() => f.Get<DataGridView>("dgvDocuments").Rows.Count == 1);
                _ui.Click(f, "btnSave");
                _ui.Dismiss("");
                _ui.Closed(f);
            }
            // The first lawsuit is opened first: it gets the note and then the document.
            var form = Open(litigation);

            // A note, through the notes grid's menu and its input box.
            _ui.Post(() => form.Get<DataGridView>("dgvNotes").ContextMenuStrip.Items[0].PerformClick());
            // The note's input box is awaited as an open form, once the posted menu click has
            // shown it.
            var input = _ui.Window<Views.Helper.MessageBoxInputTexto>();
            _ui.Ui(() =>
            {
                // The single-line box takes the title and the multiline box the description; OK is
                // found in the box's one panel.
                var boxes = input.Controls.OfType<TextBox>().ToList();
                boxes.Single(b => !b.Multiline).Text = "Perito marcado";
                boxes.Single(b => b.Multiline).Text = "Vistoria na terça-feira às 10h.";
                input.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            // The note is added before the save, so the same save stores it together with the
            // document.
            AddDocumentAndSave(form);
            // The same file for the commonhold's other lawsuit leaves the first one's file in place.
            AddDocumentAndSave(Open(litigations[1]));

            // The lawsuit is read back through the service, not from the screen.
            var saved = await service.GetLitigationAsync(litigation.Id);
            Assert.Equal("Vistoria na terça-feira às 10h.", saved.Notes.Single(n => n.Title == "Perito marcado").Description);
            // The stored file keeps the picked file's name with an underscore and today's date in
            // yyyyMMdd form appended.
            Assert.Equal("digitalizacao_" + DateTime.Now.ToString("yyyyMMdd") + ".pdf", Path.GetFileName(saved.Documents.Single().DocumentPath));
            var other = (await service.GetLitigationAsync(litigations[1].Id)).Documents.Single().DocumentPath;
            // Both lawsuits stored the same source file on the same day, and both stored paths
            // must resolve to existing files.
            Assert.True(File.Exists(PathBuilder.GetFullPath(saved.Documents.Single().DocumentPath)) && File.Exists(PathBuilder.GetFullPath(other)));
            // The lawsuit was closed: saving it keeps it closed.
            Assert.Equal(DateTime.Today.AddDays(-3), saved.EndDate);
        }

        [Fact]
        public async Task TheStatusLetterGoesByEmailWithTheLawsuitDocumentsAndInTestModeToAFile()
        {
            // The letter's lawsuits come from key's commonhold, which gets a document and a note;
            // opened is the commonhold the letter starts on, with a lawsuit of its own.
            var (key, byLetter, byEmail) = CommonholdWithPayers();
            var (opened, _, _) = CommonholdWithPayers();
            Screens.DocumentFolders();
            // A path relative to the document repository; PathBuilder.GetFullPath makes it
            // absolute, and the folder is created before the file is written into it.
            var document = Path.Combine("Condominios", key.ID, "vistoria.pdf");
            Directory.CreateDirectory(Path.GetDirectoryName(PathBuilder.GetFullPath(document)));
            File.WriteAllText(PathBuilder.GetFullPath(document), "%PDF-1.4 vistoria");
            await Resolve<LitigationService>().InsertLitigationAsync(new Litigation("L" + key.ID, key.ID, new Litigator(0, "Construtora Sul", "Rua E", "220000002", "sul@example.pt"), "Fissuras na fachada",
                900m, DateTime.Today.AddMonths(-1), null, DateTime.Now, 1, new[] { new LitigationDocument(document, DateTime.Now, 1, true) }, new[] { new LitigationNote("Perícia feita", "Relatório entregue.", DateTime.Now, 1) }));
            await Resolve<LitigationService>().InsertLitigationAsync(new Litigation("L" + opened.ID, opened.ID, new Litigator(0, "Construtora Leste", "Rua F", "220000003", "leste@example.pt"), "Elevador parado",
                500m, DateTime.Today.AddMonths(-1), null, DateTime.Now, 1, new LitigationDocument[0], new LitigationNote[0]));
            // Taken a second early; Written keeps only files written at or after this time.
            var start = DateTime.Now.AddSeconds(-1);
            // The circulars screen stays open meanwhile: each of the letter's sends shows its messages once.
            var circulares = _ui.Open<frmCirculares>(() => _opener.Show<frmCirculares>(null, null));
            // Posted through Open, since the opener's Show may not return while a modal window is
            // open.
            var letter = _ui.Open<frmLitigationStatusLetter>(() => _opener.Show<frmLitigationStatusLetter>(null, null));
            // Ui returns the Task that ChangeCommonhold starts on the UI thread, and the test
            // thread awaits it.
            await _ui.Ui(() => letter.ChangeCommonhold(opened));

            // Another building is chosen in the recipients dialog, both its payers by e-mail only:
            // unit A's payer has no e-mail, so sending asks whether she gets a plain letter.
            var recipients = _ui.Open<frmCircularesRemetentes>(() => letter.Get<Button>("btnStakeholders").PerformClick());
            // Choosing key in the dialog moves the letter from opened to key's building.
            var grid = Recipients(recipients, key);
            // Row 0 is unit A's payer: e-mail is ticked and the letter cleared, though she has no
            // e-mail address.
            _ui.Ui(() => { grid["colEmail", 0].Value = true; grid["colCarta", 0].Value = false; });
            _ui.Click(recipients, "btnOk");
            _ui.Closed(recipients);
            // Two e-mail recipients are awaited; then the letter count must be 0 and the building
            // label must show key's name.
            _ui.WaitFor(() => letter.Get<Label>("lblRemetentesEmail").Text == "2");
            Assert.Equal((key.Nome, "0"), _ui.Ui(() => (letter.Get<Label>("lblCondominio").Text, letter.Get<Label>("lblRemetentesCarta").Text)));
            _ui.Set(letter, "txtAssunto", "Processos em curso");
            _ui.Set(letter, "txtCorpo", "Exmos. condóminos, segue o estado dos processos.");

            // Test mode: one plain letter to the first recipient, to a file, and nothing queued.
            _ui.Click(letter, "btnTest");
            // The test send ends with the box captioned "Geradas circulares!".
            _ui.Dismiss("Geradas circulares!");
            // The re-enabled test button marks that the test send has finished, as well as the
            // plain-letter file being written.
            _ui.WaitFor(() => Written("Circular #[Simples]#", key.Nome, start) && letter.Get<Button>("btnTest").Enabled);
            // The test send queues no e-mail for either payer.
            Assert.False(Queued("Circular para " + key.Nome, byEmail) || Queued("Circular para " + key.Nome, byLetter));

            // The tested recipient still goes by e-mail, so sending asks again about her.
            start = DateTime.Now;
            // Yes in the system message accepts a plain letter for the recipient with no e-mail
            // address.
            _ui.Click(letter, "btnOk");
            _ui.Answer("Mensagem de sistema", "Yes");
            _ui.Dismiss("Geradas circulares!");
            // The payer with an address gets an e-mail job whose description holds the building
            // and the typed subject.
            _ui.WaitFor(() => Queued("Circular para " + key.Nome + ": Processos em curso", byEmail) && letter.Get<Button>("btnOk").Enabled);
            Assert.True(Written("Circular #[Simples]#", key.Nome, start));
            // No message box is left showing, since each one has been answered or dismissed in
            // turn.
            Assert.False(_ui.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm" && f.Visible)));
            using (var db = new UTLDbContext())
            {
                // ToList loads the jobs first, so Single and Contains run in memory on the
                // descriptions; the serialized job is JSON.
                var mail = db.JobSchedules.ToList().Single(j => j.Description.Contains(byEmail)).SerializedObject;
                Assert.Contains("vistoria.pdf", mail);
                // The letter (the attached PDF) carries the typed body and the chosen building's lawsuits only.
                var pdf = System.Text.Encoding.GetEncoding(1252).GetString(Convert.FromBase64String((string)Newtonsoft.Json.Linq.JObject.Parse(mail)["Attachments"].First(a => (string)a["Name"] == "Circular.pdf")["Data"]));
                Assert.Contains("segue o estado dos processos", pdf);
                Assert.Contains("Construtora Sul", pdf);
                Assert.DoesNotContain("Construtora Leste", pdf);
            }
            // The next letter reports from when this one loaded its lawsuits, before it was sent.
            Assert.True((await Resolve<ICondominioService>().GetCondominioAsync(key.ID)).Dates["LastReportLitigations"] < start);
            // The letter-only payer is never queued as an e-mail.
            Assert.False(Queued("Circular para " + key.Nome, byLetter));
            _ui.Ui(letter.Close);
            _ui.Ui(circulares.Close);
        }

        [Fact]
        public void ACircularGoesByEmailAndByRegisteredLetterOnceItsNumberIsGiven()
        {
            var (key, byLetter, byEmail) = CommonholdWithPayers();
            var start = DateTime.Now.AddSeconds(-1);
            // The circulars screen is opened through the opener, and its recipients dialog from
            // its own button.
            var circulares = _ui.Open<frmCirculares>(() => _opener.Show<frmCirculares>(null, null));
            var recipients = _ui.Open<frmCircularesRemetentes>(() => circulares.Get<Button>("btnRemetentes").PerformClick());
            var grid = Recipients(recipients, key);
            // Unit A's letter becomes a registered one (the other kinds are cleared).
            _ui.Ui(() => grid["colRegistada", 0].Value = true);
            // The plain-letter tick of row 0 is cleared once its registered-letter tick is set.
            Assert.False(_ui.Ui(() => (bool)grid["colSimples", 0].Value));
            _ui.Click(recipients, "btnOk");
            _ui.Closed(recipients);
            _ui.Set(circulares, "txtAssunto", "Obras no telhado");
            _ui.Set(circulares, "txtCorpo", "Informamos que as obras começam na próxima semana.");

            // Sending opens the dialog for the registered letters' record numbers.
            var records = _ui.Open<frmCircularesRegistosCarta>(() => circulares.Get<Button>("btnEnviar").PerformClick());
            // A registered letter without its record number is refused.
            _ui.Click(records, "btnOk");
            // Confirming without a number shows the box captioned "Registos", and the dialog stays
            // open.
            _ui.Dismiss("Registos");
            // The number is typed into the first row of the records grid.
            _ui.Ui(() => records.Get<DataGridView>("dgvRegistos")["colRegisto", 0].Value = "RR123456789PT");
            _ui.Click(records, "btnOk");
            _ui.Closed(records);

            // Every message box that appears is closed, whatever its caption or count, until the
            // send button is enabled again.
            _ui.CloseBoxesUntil(() => circulares.Get<Button>("btnEnviar").Enabled);
            Assert.True(Queued("Circular para " + key.Nome + ": Obras no telhado", byEmail));
            // Registered letters go to a file named with the "[Registada]" prefix, not by e-mail.
            Assert.True(Written("Circular #[Registada]#", key.Nome, start));
            Assert.False(Queued("Circular para " + key.Nome, byLetter));
            // Once the batch is opened for printing, the letter's own copy is filed with its
            // record number, and so is the collective register of the registered letters.
            using (var db = new VELTADEXEntitiesContext())
            {
                // The filed copy is the one Documentos row for this commonhold with SubTipo
                // "[Registada]".
                var copy = db.Documentos.Single(d => d.CodCondominio == key.ID && d.SubTipo == "[Registada]");
                Assert.Equal("RR123456789PT", copy.Registo);
                Assert.True(File.Exists(copy.Path));
                // The collective register is filed as a separate document of its own type.
                Assert.True(db.Documentos.Any(d => d.CodCondominio == key.ID && d.Tipo == (int)DocumentoKey.TipoDocumento.RegistoColetivo));
            }
            _ui.Ui(circulares.Close);
        }

        [Fact]
        public void AnExternalDocumentIsStoredListedAndFoundInTheRepository()
        {
            // The returned file is the one saved as the external document, twice.
            var file = Screens.DocumentFolders();
            var code = Screens.NewCode();
            var key = new CondominioKey { ID = code, Nome = "Edifício Arquivo " + code };
            Screens.Rows(db => db.TCondominio.Add(new TCondominio { CodCondominio = key.ID, Nome = key.Nome, Estado = "1" }));
            // The screen opens with no commonhold chosen, so one is picked next.
            var form = _ui.Open<frmDocumentosExternos>(() => _opener.Show<frmDocumentosExternos>(null, null));
            // The selection is set on each poll until it reads back as key, because the control
            // may reject it while its list is still loading.
            _ui.WaitFor(() =>
            {
                var commonhold = form.Get<ctlCommonholdAutoComplete>("ctlCondominio");
                commonhold.SelectedItem = key;
                return commonhold.SelectedItem?.ID == key.ID;
            });
            // The chosen type applies to the next new document; the grid shows it back as
            // "Regulamento".
            _ui.Ui(() => form.Get<ComboBox>("cbTipo").SelectedItem = DocumentContextType.Regulation);

            var editor = _ui.Open<frmDocumentosExternosEditar>(() => form.Get<Button>("btnNovo").PerformClick());
            // The editor's label takes the path directly, so no file dialog is opened.
            _ui.Set(editor, "lblFile", file);
            _ui.Click(editor, "btnGuardar");
            _ui.Closed(editor);

            var grid = _ui.Ui(() => form.Get<DataGridView>("dgvDocumentos"));
            _ui.WaitFor(() => grid.Rows.Count == 1);
            Assert.Equal("Regulamento", _ui.Ui(() => grid["Tipo", 0].Value));
            // Single checks that the repository holds exactly one regulation for this commonhold.
            var stored = new DocumentManager().GetDocuments(key, DocumentContextProperty.Commonhold, DocumentContextType.Regulation).Single();
            Assert.Equal(stored.Path, _ui.Ui(() => grid["Ficheiro", 0].Value));
            // Equal contents show that the stored file is a copy of the picked file.
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(PathBuilder.GetFullPath(stored.Path)));

            // A revenue, whose name takes three values, in a file of its own; meetings are not offered,
            // nor types whose name the editor can't end with the file's extension, nor those filed only under a meeting.
            Assert.DoesNotContain(DocumentContextProperty.Meeting, _ui.Ui(() => form.Get<ComboBox>("cbRelativo").Items.Cast<DocumentContextProperty>().ToList()));
            // OfType keeps only the items of the type combo that are DocumentContextType values.
            var types = _ui.Ui(() => form.Get<ComboBox>("cbTipo").Items.OfType<DocumentContextType>().ToList());
            Assert.Contains(DocumentContextType.Certificate, types);
            Assert.DoesNotContain(DocumentContextType.DeliveryNotice, types);
            Assert.DoesNotContain(DocumentContextType.InsuranceReport, types);
            Assert.DoesNotContain(DocumentContextType.CollectiveCallRecord, types);
            _ui.Ui(() => form.Get<ComboBox>("cbTipo").SelectedItem = DocumentContextType.Revenue);
            editor = _ui.Open<frmDocumentosExternosEditar>(() => form.Get<Button>("btnNovo").PerformClick());
            _ui.Set(editor, "lblFile", file);
            _ui.Click(editor, "btnGuardar");
            _ui.Closed(editor);
            var revenue = new DocumentManager().GetDocuments(key, DocumentContextProperty.Commonhold, DocumentContextType.Revenue).Single();
            // The same source file saved as a revenue gets a stored path of its own.
            Assert.NotEqual(stored.Path, revenue.Path);
            Assert.True(File.Exists(PathBuilder.GetFullPath(revenue.Path)));
            _ui.Ui(form.Close);
        }

        [Fact]
        public void TheMinuteAndThenTheAttendanceSheetOfAMeetingAreWritten()
        {
            var code = Screens.NewCode();
            var key = new CondominioKey { ID = code, Nome = "Edifício Assembleia " + code };
            // Set inside Rows once the meeting has been saved and given its generated key.
            var meeting = 0;
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = key.ID, Nome = key.Nome, Morada = "Rua da Ata 3", Estado = "1" });
                var assembleia = db.TAssembleia.Add(new TAssembleia { CodCondominio = key.ID, Data = DateTime.Today, Hora = "21:00", Morada = "Sala do condomínio", Assunto = "Contas" });
                db.SaveChanges();
                meeting = assembleia.CodAssembleia;
            });
            // The minute number must fit a short, so the key is reduced modulo 30000; a key of
            // 30005 gives minute 5.
            var ata = (short)(meeting % 30000);
            var assembleiaKey = new AssembleiaKey { ID = meeting, Ata = ata, Data = DateTime.Today };
            var start = DateTime.Now.AddSeconds(-1);

            // ShowDialog blocks the UI call, so Open posts it; the setup delegate sets the
            // commonhold and meeting before the form shows.
            var minute = _ui.Open<frmMinutaAta>(() => _opener.ShowDialog<frmMinutaAta>(null, f => { f.Condominio = key; f.Assembleia = assembleiaKey; }));
            _ui.Ui(() => minute.Get<RadioButton>("rbPagador").Checked = true);
            _ui.Click(minute, "btnGerar");
            // The file name starts with "MinutaAta_", the minute number and a space; the empty
            // name matches any path.
            _ui.WaitFor(() => Written($"MinutaAta_{ata} ", "", start));
            _ui.Ui(minute.Close);

            // The attendance sheet is opened only after the minute's screen has closed.
            var attendance = _ui.Open<frmMinutaAtaPresencas>(() => _opener.ShowDialog<frmMinutaAtaPresencas>(null, f => { f.Condominio = key; f.Assembleia = assembleiaKey; }));
            _ui.Ui(() => attendance.Get<RadioButton>("rbPagador").Checked = true);
            _ui.Click(attendance, "btnGerar");
            // start still covers the attendance sheet, which is written after the minute.
            _ui.WaitFor(() => Written($"FolhaPresencas_{ata} ", "", start));
            _ui.Ui(attendance.Close);
        }

        [Fact]
        public void TheSmallClaimsDraftIsFiledWithItsProcess()
        {
            var code = Screens.NewCode();
            var key = new CondominioKey { ID = code, Nome = "Edifício Julgado " + code };
            // Both are set inside Rows from the generated keys and read after it returns.
            PagadorKey payer = null;
            var process = 0;
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = key.ID, Nome = key.Nome, Morada = "Rua da Paz 4", NContribuinte = "907890123", Estado = "1" });
                var p = db.TPagador.Add(new TPagador { Nome = "Carlos Devedor " + key.ID, Morada = "Rua D", NContribuinte = "245678901" });
                db.SaveChanges();
                payer = new PagadorKey { ID = p.CodPagador, Nome = p.Nome };
                db.TFraccao.Add(new TFraccao { CodCondominio = key.ID, CodFraccao = "A", Nome = "R/C", CodProprietario = p.CodPagador });
                // The process is saved in state D, the debt stage; the test checks later that it
                // moves to M.
                var processo = db.Processos.Add(new Processo { CodCondominio = key.ID, CodPagador = p.CodPagador, DataInicio = DateTime.Today.AddMonths(-1), Estado = "D", DataInicioDivida = DateTime.Today.AddYears(-1) });
                db.SaveChanges();
                process = processo.ProcessoID;
            });

            // Opened from the record's debt-collection tab, which lists the payer.
            var record = _ui.Record(key.ID, "tabPageContencioso");
            // The debt-collection tab lists the single payer before the draft button is used.
            _ui.WaitFor(() => record.Get<ComboBox>("cbPagadoresEntrada").Items.Count == 1);
            var form = _ui.Open<frmMinutaJP>(() => record.Get<Button>("btnMinutaJP").PerformClick());
            _ui.Click(form, "btnGerar");
            // The minutes and documents the draft leans on are missing here: each is ignored.
            _ui.WaitFor(() =>
            {
                // OK is pressed on each visible box until the draft screen closes, for up to 60
                // seconds.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                return !form.Visible;
            }, 60);

            // The draft is filed under the lawsuit, as a peace judge record keyed by the process
            // number as text; Assert.Single checks that there is exactly one.
            var draft = Assert.Single(new DocumentManager().GetDocuments(key, DocumentContextProperty.LawSuit, DocumentContextType.PeaceJudgeRecord, new List<string> { process.ToString() }));
            // The draft names the payer sued and the address from the database.
            using (var document = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(PathBuilder.GetFullPath(draft.Path), false))
                Assert.Contains(key.Nome + " sito Rua da Paz 4, contribuinte 907890123, vem propor contra " + payer.Nome + " (NIF: 245678901), residente em Rua D,", document.MainDocumentPart.Document.Body.InnerText);
            // The process moves on from the debt stage.
            using (var db = new VELTADEXEntitiesContext())
                Assert.Equal("M", db.Processos.Find(process).Estado);
            // Closing the record screen ends the test; the draft screen has already closed itself.
            _ui.Ui(record.Close);
        }

        [Fact]
        public void TheYearAnalysisTotalsTheExpensesPaidInThePeriod()
        {
            var code = Screens.NewCode();
            var key = new CondominioKey { ID = code, Nome = "Edifício Exercício " + code };
            Screens.Rows(db =>
            {
                db.TCondominio.Add(new TCondominio { CodCondominio = key.ID, Nome = key.Nome, Estado = "1" });
                // The expense category is saved first so that its generated key can be used by the
                // three expenses.
                var rubrica = db.TRubrica.Add(new TRubrica { Nome = "Limpeza " + key.ID });
                db.SaveChanges();
                // Two expenses are paid within the period and the third after it, so only 80 and
                // 40.5 count.
                db.TDespesa.Add(new TDespesa { CodCondominio = key.ID, NDespesa = 1, CodRubrica = rubrica.CodRubrica, Valor = 80m, DtDesp = new DateTime(2024, 3, 1), DtPag = new DateTime(2024, 3, 5) });
                db.TDespesa.Add(new TDespesa { CodCondominio = key.ID, NDespesa = 2, CodRubrica = rubrica.CodRubrica, Valor = 40.5m, DtDesp = new DateTime(2024, 6, 1), DtPag = new DateTime(2024, 6, 3) });
                db.TDespesa.Add(new TDespesa { CodCondominio = key.ID, NDespesa = 3, CodRubrica = rubrica.CodRubrica, Valor = 99m, DtDesp = new DateTime(2025, 1, 2), DtPag = new DateTime(2025, 1, 3) });
            });
            // A second commonhold with no expenses, used to change the screen's selection later.
            var other = Screens.NewCode();
            Screens.Rows(db => db.TCondominio.Add(new TCondominio { CodCondominio = other, Nome = "Edifício " + other, Estado = "1" }));

            // As the commonhold record opens it for a meeting's financial year.
            var form = _ui.Ui(() =>
            {
                // Built directly with the period from the first to the last day of the year, with
                // the provider and its factories.
                var f = new frmAnaliseExercicio(key, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), _ui.Provider,
                    _ui.Provider.Resolve<Func<CancellationTokenSource, ReportGenerator>>(), _ui.Provider.Resolve<Func<CancellationTokenSource>>());
                f.Show();
                return f;
            });
            var expenses = _ui.Ui(() => form.Get<DataGridView>("dgvDespesas"));
            // One row, since all the expenses share a single category.
            _ui.WaitFor(() => expenses.Rows.Count == 1);
            // 80 plus 40.5 gives 120.5; the expense of 99 paid after the period is left out.
            Assert.Equal(120.5, _ui.Ui(() => (double)expenses["totalDataGridViewTextBoxColumn", 0].Value));
            // The label shows the same total formatted as currency in the current culture.
            Assert.Equal(120.5m.ToString("C2"), _ui.Ui(() => form.Get<Label>("labelTotalDespesasValor").Text));

            // The PDF, once the difference between the balances is accepted.
            var start = DateTime.Now.AddSeconds(-1);
            // Posted, because the click shows the modal box about the difference between the
            // balances.
            _ui.Post(() => form.Get<Button>("btnGravar").PerformClick());
            _ui.Answer("Diferença de valores", "OK");
            // The PDF's path carries the commonhold's name.
            _ui.WaitFor(() => Written("AnaliseExercicio", key.Nome, start));
            // Another commonhold chosen and not generated: the PDF is still the generated one's.
            start = DateTime.Now;
            // Only the selection changes; no new analysis is generated for the other commonhold.
            _ui.Ui(() => form.Get<ComboBox>("cbCondominio").SelectedValue = other);
            _ui.Post(() => form.Get<Button>("btnGravar").PerformClick());
            // A second save writes the file again under key's name, not the newly selected
            // commonhold's.
            _ui.WaitFor(() => Written("AnaliseExercicio", key.Nome, start));
            // Closed on the UI thread, like every other screen in these tests.
            _ui.Ui(form.Close);
        }
    }
}
