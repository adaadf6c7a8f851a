/*
 * Shows active condominiums as top-level nodes with their payers beneath, and reports the chosen
 * payer to the host form. LoadData must run first, because it stores the services and context
 * menus that the other methods use. Each condominium starts with a placeholder child. Expanding
 * the node fetches its payers on a worker thread and swaps them in on the UI thread. Double-click,
 * Enter, SelectNode and FindPagador can all end in OnSelectedPagador.
 */
using VELTADEX.DTO;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Search;
using VELTADEX.Interfaces;
using VELTADEX.PortalCondomino.Client.Admin.Models;
using VELTADEX.Services.Entidades;
using VELTADEX.Services.Entities;
using VELTADEX.Shared;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VELTADEX.Controls
{
    public class ctlHolderTree : UserControl
    {
		protected static readonly ILogger log = Serilog.Log.ForContext(typeof(ctlHolderTree));
		/// <summary>
		/// Static, so it is shared by every instance of this control. Only the first LoadData call
		/// queries the service, and nothing in this class clears the list afterwards.
		/// </summary>
		private static List<CondominioKey> _condominios;

		private ContextMenuStrip _holderOptions;
		private ICondominioService _serviceCondominio;
		private PagadorService _servicePagador;
		private IHolderService _serviceHolder;

		private IContainer components;
		private TreeView treeView1;

		[Browsable(true)]
		[Category("Behavior")]
		public event EventHandler<VELTADEXKeyEventArgs<PagadorKey>> OnSelectedPagador;

		public CondominioKey CurrentCommonhold { get; set; }
		public PagadorKey CurrentHolder { get; set; }

		public ctlHolderTree()
        {
            InitializeComponent();
        }

		public async Task LoadData(ICondominioService condominioService, PagadorService pagadorService, IHolderService holderService, ContextMenuStrip commonholdOptions, ContextMenuStrip holderOptions)
		{
			_holderOptions = holderOptions;
			_serviceCondominio = condominioService;
			_servicePagador = pagadorService;
			_serviceHolder = holderService;

			if (_condominios == null)
			{
				_condominios = await _serviceCondominio.GetCondominios(CondominioKey.EstadoCondominio.Ativo);
			}

			foreach (var condominio in _condominios)
			{
				var treeCondominio = new TreeNode()
				{
					Name = condominio.ID,
					Text = condominio.ToString(),
					Tag = condominio,
					ContextMenuStrip = commonholdOptions

				};
				// The "Dummy" child makes the expand glyph appear and marks the node as not yet
				// loaded, which LoadPagadores checks for.
				treeCondominio.Nodes.Add(new TreeNode() { Name = "Dummy", Text = "Loading..." });
				treeView1.Nodes.Add(treeCondominio);
			}
		}

        private async void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
			await LoadPagadores(e.Node);
		}

        private async Task LoadPagadores(TreeNode node)
        {
			// Payers load only once per node, because the placeholder is removed after loading. A
			// condominium with no payers ends up with no children.
			if (node.Nodes.Count == 1 && node.Nodes[0].Name == "Dummy")
			{
				await Task.Run(async () =>
				{
					var pagadores = await _servicePagador.FindProprietariosAsync(node.Tag as CondominioKey, null);
					pagadores = pagadores.OrderBy(sel => sel.Nome).ToList();

					// Invoke runs the node changes on the UI thread, since the fetch ran on a pool
					// thread and tree nodes must be changed on the thread that owns them.
					Invoke((Action)delegate
					{
						node.Nodes.Clear();
						// The text prefix comes from the payer Tag. An empty Tag shows just the
						// name, Tag "P" gives "[P] Nome", and any other value, such as "A", gives
						// "[C] Nome".
						node.Nodes.AddRange(pagadores.Select(sel => new TreeNode()
						{
							Name = sel.ID.ToString(),
							Text = string.IsNullOrEmpty(sel.Tag) ?  sel.Nome : (sel.Tag == Pagador.TipoPagador.P.ToString()  ? "[P] " : "[C] ") + sel.Nome,
							Tag = sel,
							ContextMenuStrip = _holderOptions
						}).ToArray());
					});
				});
			}
		}

        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
			if (e.KeyCode == Keys.Return)
			{
				// Unlike double-click, Enter raises the event without updating CurrentHolder or
				// CurrentCommonhold.
				if (treeView1.SelectedNode?.Tag is PagadorKey holder)
				{
					SelectedPagador(holder);
				}
			}
		}

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
			if (e.Button == MouseButtons.Left)
			{
				if (e.Node.Tag is PagadorKey holder)
				{ 
					CurrentHolder = holder;
					// Payer nodes are always direct children of a condominium node, so Parent
					// holds the CondominioKey.
					CurrentCommonhold = e.Node.Parent.Tag as CondominioKey;
					SelectedPagador(CurrentHolder);
				}
			}
		}

        private void SelectedPagador(PagadorKey pagador)
        {
			OnSelectedPagador?.Invoke(this, new VELTADEXKeyEventArgs<PagadorKey>(pagador));
		}

        public async Task SelectNode(CondominioKey commonhold, PagadorKey holder)
        {
			// Only top-level nodes are searched, matching the Name that LoadData set to the
			// condominium ID.
			var condominio = treeView1.Nodes.Find(commonhold.ID, false);
			
			if (condominio.Length == 1)
			{
				// Children are loaded before searching. The Expand that follows fires AfterExpand,
				// but that call does nothing because the placeholder is already gone.
				await LoadPagadores(condominio[0]);
				condominio[0].Expand();
				
				var holders = condominio[0].Nodes.Find(holder.ID.ToString(), false);
				
				// A single match is only selected and focused, without raising the event. Two
				// nodes with the same ID are told apart by Tag. Zero matches, or three or more,
				// change nothing.
				if (holders.Length == 1)
				{
					treeView1.SelectedNode = holders[0];
					treeView1.Focus();
				} else if (holders.Length == 2)
				{
					treeView1.SelectedNode = holders.FirstOrDefault(sel => (sel.Tag as PagadorKey).Tag == holder.Tag);
					treeView1.Focus();
					CurrentHolder = treeView1.SelectedNode.Tag as PagadorKey;
					CurrentCommonhold = condominio[0].Tag as CondominioKey;
					SelectedPagador(CurrentHolder);
				}
			}
        }

        public async Task FindPagador(UserAccessRequest request)
        {
			// The VAT number is tried first, and the email is used only when it finds nothing.
			var holders = _serviceHolder.GetHolders(new FilterHolder() { FiscalNumber = request.VATNumber.Trim() });
			if (holders == null || holders.Count == 0)
			{
				log.Warning("Não encontrado pagador por NIF: " + request.VATNumber);
				holders = _serviceHolder.GetHolders(new FilterHolder() { Email = request.Email.Trim() });
			}
			if (holders != null && holders.Count > 0) { 
				var filter = new SearchFilter()
				{
					HolderId = holders.FirstOrDefault()?.Id ?? 0
				};
				var condominios = await _serviceCondominio.FindCondominioKeys(filter);
				if (condominios != null && condominios.Count > 0)
				{
					// Picks the first condominium whose name contains BuildingName, otherwise the
					// first one returned.
					var condominio = condominios.FirstOrDefault(x => request.BuildingName != null && x.Nome.Contains(request.BuildingName)) ?? condominios[0];
						// Only the first holder is passed. Its Tag is "P" if the email matches
						// case-insensitively or the VAT number is equal, otherwise "A". SelectNode
						// uses this Tag to choose between two nodes that share the ID.
						await SelectNode(condominio, holders.Select(sel => 
							new PagadorKey()
							{ 
								ID = sel.Id, 
								Nome = sel.Name, 
								Tag = string.Equals(sel.Email.Trim().ToUpperInvariant(), request.Email.Trim().ToUpperInvariant()) 
								 ? Pagador.TipoPagador.P.ToString() 
								 : sel.VATNumber == request.VATNumber
								 ? Pagador.TipoPagador.P.ToString()
								 : Pagador.TipoPagador.A.ToString()
							}
						).First());	
				} 
				else
				{
					log.Warning("Não encontrado condominio do pagador: " + request.BuildingName);
				}
			} 
			else 
			{
				log.Warning("Não encontrado pagador por Mail: " + request.Email);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.treeView1 = new TreeView();
			this.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.Dock = DockStyle.Fill;
			this.treeView1.FullRowSelect = true;
			this.treeView1.Location = new Point(0, 0);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new Size(294, 413);
			this.treeView1.TabIndex = 0;
			this.treeView1.AfterExpand += new TreeViewEventHandler(this.treeView1_AfterExpand);
			this.treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
			this.treeView1.KeyDown += new KeyEventHandler(this.treeView1_KeyDown);
			// 
			// ctlHolderTree
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.treeView1);
			this.Name = "ctlHolderTree";
			this.Size = new Size(294, 413);
			this.ResumeLayout(false);
		}
	}
}
