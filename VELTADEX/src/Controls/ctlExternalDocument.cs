using System;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Documents;
using VELTADEX.DTO;
using VELTADEX.Interfaces;
using VELTADEX.Shared;
using VELTADEX.Views;

namespace VELTADEX.Controls
{
    /// <summary>
    /// One document slot of a condominium (NIF, regulation, NIB, ...): opens the indexed document
    /// and attaches a new one through frmDocumentosExternosEditar. Init must run before use.
    /// </summary>
    public partial class ctlExternalDocument : UserControl
    {
        private ICondominioService _condominioService;
        private DocumentManager _documentManager;
        private CondominioKey _condominio;
        private int? _documentId;
        private Func<int, bool> _onSaved;

        public string pDescription { get => lblDescricao.Text; set => lblDescricao.Text = value; }
        public DocumentContextProperty pOwner { get; set; }
        public string pOwnerID { get; set; }
        public DocumentContextType pTipo { get; set; }

        public ctlExternalDocument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// documentId is null while the slot is empty; onSaved stores the id of a newly attached
        /// document and tells whether that worked.
        /// </summary>
        public void Init(IServicesProvider provider, CondominioKey condominio, int? documentId, Func<int, bool> onSaved)
        {
            _condominioService = provider.Resolve<ICondominioService>();
            _documentManager = provider.Resolve<DocumentManager>();
            _condominio = condominio;
            _documentId = documentId;
            _onSaved = onSaved;
            this.InvokeIfRequired(() =>
            {
                btnAbrir.Enabled = documentId.HasValue;
                btnAnexar.Enabled = true;
            });
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            var doc = _documentManager.GetDocument(_documentId.Value);
            if (doc == null || !_documentManager.OpenIndex(doc.Path))
                MessageBox.Show("Não foi possível abrir o documento!", pDescription);
        }

        private void btnAnexar_Click(object sender, EventArgs e)
        {
            using (var frm = new frmDocumentosExternosEditar(_condominioService, _documentManager, pTipo, pOwner, _condominio, _documentId ?? 0, pOwnerID))
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return;
                if (!_onSaved(frm.DocumentId))
                {
                    MessageBox.Show("Não foi possível associar o documento ao condomínio!", pDescription);
                    return;
                }
                _documentId = frm.DocumentId;
                btnAbrir.Enabled = true;
            }
        }
    }
}
