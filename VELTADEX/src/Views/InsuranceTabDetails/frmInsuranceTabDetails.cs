using System.Linq;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Entities.Insurance;

namespace VELTADEX.Views.InsuranceTabDetails
{
    /// <summary>
    /// One yearly update of a condominium's insurance and what it means for each unit: the new
    /// mandatory and optional capitals split by permilage, and the new premium split among the units
    /// that pay the collective insurance.
    /// </summary>
    public partial class frmInsuranceTabDetails : Form
    {
        public frmInsuranceTabDetails()
        {
            InitializeComponent();
        }

        public void InitializeForUpdate(IServicesProvider provider, CommonholdInsuranceDetailView vm)
        {
            Text = "Atualização do seguro " + vm.InsuranceId;
            txtInicio.Text = vm.InitDate?.ToShortDateString();
            txtFim.Text = vm.EndDate?.ToShortDateString();
            txtVencimento.Text = vm.DueDate?.ToShortDateString();
            txtObrigatorio.Text = string.Format("{0:n}", vm.Mandatory);
            txtCapital.Text = string.Format("{0:n}", vm.Capital);
            txtPremio.Text = string.Format("{0:n}", vm.Premium);

            var units = vm.UnitsDetails ?? new System.Collections.Generic.List<CommonholdUnitInsuranceEntry>();
            var permilagem = units.Sum(u => u.Permilage ?? 0);
            var permilagemColetiva = units.Where(u => u.CollectiveInsurance == true).Sum(u => u.Permilage ?? 0);
            foreach (var unit in units)
            {
                // Without a permilage total the split cannot be made, and the new values stay empty.
                if (permilagem > 0)
                {
                    unit.NewMandatoryCapital = decimal.Round((vm.Mandatory ?? 0) * (unit.Permilage ?? 0) / permilagem, 2);
                    unit.NewFacCapital = decimal.Round((vm.Capital ?? 0) * (unit.Permilage ?? 0) / permilagem, 2);
                }
                if (unit.CollectiveInsurance == true && permilagemColetiva > 0)
                    unit.NewPremium = (double)decimal.Round((vm.Premium ?? 0) * (unit.Permilage ?? 0) / permilagemColetiva, 2);
            }
            lblSemFracoes.Visible = units.Count == 0;
            dgvFracoes.DataSource = units;
            dgvFracoes.Columns["Id"].HeaderText = "Fração";
            dgvFracoes.Columns["UnitName"].HeaderText = "Nome";
            dgvFracoes.Columns["Permilage"].HeaderText = "Permilagem";
            dgvFracoes.Columns["MandatoryCapital"].HeaderText = "Capital obrigatório";
            dgvFracoes.Columns["FacCapital"].HeaderText = "Capital facultativo";
            dgvFracoes.Columns["Premium"].HeaderText = "Prémio";
            dgvFracoes.Columns["CollectiveInsurance"].HeaderText = "Seguro coletivo";
            dgvFracoes.Columns["NewMandatoryCapital"].HeaderText = "Novo capital obrigatório";
            dgvFracoes.Columns["NewFacCapital"].HeaderText = "Novo capital facultativo";
            dgvFracoes.Columns["NewPremium"].HeaderText = "Novo prémio";
            dgvFracoes.Columns["Actual"].HeaderText = "Atualização";
        }
    }
}
