/*
 * Shows one unit's details in a form whose text boxes are read-only. After construction,
 * InitializeForInsert or InitializeForUpdate must run first, because both call ConfigureServices,
 * which resolves the services and form opener that every button handler uses. InitializeForUpdate
 * fills the fields from a UnitVM and stores the landlord, tenant and zone ids. The edit buttons
 * pass those ids, the unit code in txtCodFracao and the selected insurer to the services, then
 * open an insert or update editor through the form opener. Handler failures are logged and shown
 * in a message box.
 */
#region

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers.Interfaces;
using VELTADEX.DAL;
using VELTADEX.Entities.Insurance;
using VELTADEX.Enums;
using VELTADEX.Helpers;
using VELTADEX.Properties;
using VELTADEX.ViewModels;
using VELTADEX.Views.Condomino;
using VELTADEX.Views.InsuranceCompany;
using VELTADEX.Views.Zone;
using Serilog;

#endregion


// ReSharper disable LocalizableElement

namespace VELTADEX.Views.Units
{
    public partial class frmUnitDetails : Form
    {
        /// <summary>
        /// Kept so that each child editor receives the same provider in its Initialize call.
        /// </summary>
        private IServicesProvider _provider;

        protected static readonly ILogger log = Serilog.Log.ForContext(typeof(frmUnitDetails));

        /// <summary>
        /// Set only by InitializeForUpdate, so they stay 0 after InitializeForInsert; the owner,
        /// tenant and zone handlers send them to the services as lookup keys.
        /// </summary>
        private int _landlordId;
        private int _tenantId;
        private int _zoneId;

        /// <summary>
        /// Null until ConfigureServices runs, as are the three service fields below.
        /// </summary>
        private IFormOpener _formOpener;


        private IUnitService _unitservice;
        private IInsuranceCompanyService _insuranceCompanyService;
        private IZoneService _zoneService;

        public frmUnitDetails()
        {
            InitializeComponent();
            Icon = Properties.Resources.home_folder;

            // Walks only the form's own controls and their direct children; a text box nested two
            // containers deep would stay editable.
            foreach (Control ctl in Controls)
                if (ctl is TextBox)
                {
                    ((TextBox)ctl).ReadOnly = true;
                    // Read-only text boxes are normally drawn grey, so the white background keeps
                    // them looking like ordinary fields.
                    ctl.BackColor = System.Drawing.Color.White;
                }
                else
                    foreach (Control c in ctl.Controls)
                        if (c is TextBox)
                        {
                            ((TextBox)c).ReadOnly = true;
                            c.BackColor = System.Drawing.Color.White;
                        }
        }
        private void ConfigureServices(IServicesProvider provider)
        {
            _provider = provider;
            _formOpener = provider.Resolve<IFormOpener>();
            _unitservice = provider.Resolve<IUnitService>();
            _insuranceCompanyService = provider.Resolve<IInsuranceCompanyService>();
            _zoneService = provider.Resolve<IZoneService>();
        }
        /// <summary>
        /// Sets only the services and the title; no ids are stored and every field stays empty.
        /// </summary>
        public void InitializeForInsert(IServicesProvider provider)
        {
            ConfigureServices(provider);
            Text = "Inserir nova Fração";
        }

        /// <summary>
        /// Precondition: LandlordId, TenantId, ZoneId and PagaSegColect on vm.Unit must be
        /// non-null, since .Value is read on each and throws InvalidOperationException otherwise.
        /// </summary>
        public async void InitializeForUpdate(IServicesProvider provider, UnitVM vm)
        {
            ConfigureServices(provider);

            _landlordId = vm.Unit.LandlordId.Value;
            _tenantId = vm.Unit.TenantId.Value;
            _zoneId = vm.Unit.ZoneId.Value;

            // Selection is set only after DataSource and ValueMember, so SelectedValue is matched
            // against the Id property of each listed company.
            comboCompanhias.Items.Clear();
            comboCompanhias.DataSource = vm.InsuranceCompanies.ToList();
            comboCompanhias.DisplayMember = "Name";
            comboCompanhias.ValueMember = "Id";
            // This must come after ValueMember is set, so the match is made against each company's
            // Id. With no insurer (or no company with this id), SelectedValue stays null and the
            // insurer button opens an empty insert editor.
            if (vm.Unit.InsuranceCompanyId == null)
                comboCompanhias.SelectedIndex = -1;
            else
                comboCompanhias.SelectedValue = vm.Unit.InsuranceCompanyId;

            Text = "Detalhes Fração " + vm.Unit.Id;
            txtCodFracao.Text = vm.Unit.Id;
            txtNomeFracao.Text = vm.Unit.Name;
            txtZona.Text = vm.Unit.Zones;
            txtProprietario.Text = vm.Unit.Landlord;
            txtInquilino.Text = vm.Unit.Tenant;
            txtPropHorizontal.Text = vm.Unit.Permilage?.ToString("G0");
            txtAux1.Text = vm.Unit.PermilageAux1?.ToString();
            txtAux2.Text = vm.Unit.PermilageAux2?.ToString();
            txtArea.Text = vm.Unit.Area?.ToString("G0");
            txtVotos.Text = vm.Unit.NVotes?.ToString("G0");
            txtActas.Text = vm.Unit.NMinutes?.ToString("G0");
            txtTipo.Text = vm.Unit.PagaSegColect.Value ? "Coletivo" : "Individual";
            // "{0:n}" adds group separators and two decimals in the current culture, e.g. 1234.5
            // becomes "1,234.50" under en-US; a null value formats as an empty string.
            txtCapObrigatorio.Text = string.Format("{0:n}", vm.Unit.MandatoryCapital);
            txtApolice.Text = vm.Unit.PolicyNumber;
            txtCapSeguro.Text = string.Format("{0:n}", vm.Unit.IndividualCapital);
            txtPremio.Text = string.Format("{0:n}", vm.Unit.IndividualInsurancePremium);
            txtComprovativo.Text = vm.Unit.PresentationDateInsurance;
            txtExpira.Text = vm.Unit.ExpirationDate?.ToShortDateString();
            // The short date set above is replaced when the date is already past DateTime.Now, and
            // the replacement uses the full default date-and-time text.
            if (vm.Unit.ExpirationDate != null)
            {
                var data = vm.Unit.ExpirationDate.Value;
                if (data < DateTime.Now)
                    txtExpira.Text = $"Expirou em {data}";
            }

            // Positive means over-insured. Individual 120000 and mandatory 100000 give 20000 and
            // "Valor excessivo (20,000.00)". Individual 80000 gives "Que falta segurar
            // (-20,000.00)". Equal capitals also take the second branch and show "(0.00)".
            if (vm.Unit.IndividualCapital != null && vm.Unit.MandatoryCapital != null)
            {
                decimal diferenca = vm.Unit.IndividualCapital.Value - vm.Unit.MandatoryCapital.Value;
                txtDifCapitais.Text = (vm.Unit.MandatoryCapital < vm.Unit.IndividualCapital
                                          ? "Valor excessivo"
                                          : "Que falta segurar") + " (" + String.Format("{0:n}", diferenca) + ")";
            }
            else
                txtDifCapitais.Text = "Não foi possivel calcular";

            // In each quota row, the update column always reads "Automático" and the tenant share
            // is fixed at "0"; only the value and owner percentage come from the unit.
            txtOrcAtualizacao.Text = "Automático";
            txtOrcValor.Text = vm.Unit.OrcQuota?.ToString("G9");
            txtOrcProp.Text = vm.Unit.PercOrc_Prop?.ToString();
            txtOrcInq.Text = "0";

            txtFundAtualizacao.Text = "Automático";
            txtFundValor.Text = vm.Unit.FractionQuota?.ToString("G9");
            txtFundProp.Text = vm.Unit.PercFR_Prop?.ToString();
            txtFundInq.Text = "0";

            txtSegAtualizacao.Text = "Automático";
            txtSegValor.Text = vm.Unit.InsuranceQuota?.ToString("G9");
            txtSegProp.Text = vm.Unit.PercSeg_Prop?.ToString();
            txtSegInq.Text = "0";

            txtExtraProp.Text = vm.Unit.PercExtr_Prop?.ToString("G9");
            txtExtraInq.Text = "0";

            txtObs.Text = vm.Unit.Obs;
        }

        /// <summary>
        /// Looks up the owner by unit code and the stored landlord id. If none is found, it opens
        /// the person editor in insert mode with an OWNER-typed view model; otherwise it opens it
        /// in update mode.
        /// </summary>
        private async void btnEditProprietario_Click(object sender, EventArgs e)
        {
            UnitPersonVM vm = null;
            try
            {
                // The service call runs inside the try, so a failed lookup reaches the catch
                // instead of escaping the async void handler.
                vm = new UnitPersonVM()
                {
                    UnitId = txtCodFracao.Text,
                    Type = UnitPersonType.OWNER,
                    Person = await _unitservice.GetUnitOwnerAsync(txtCodFracao.Text, _landlordId)
                };
                if (vm.Person == null)
                {
                    _formOpener.ShowUnrestricted<frmCondomino>(this,
                        form => { form.InitializeForInsert(_provider, vm); });
                }
                else
                {
                    _formOpener.ShowUnrestricted<frmCondomino>(this,
                        form => { form.InitializeForUpdate(_provider, vm); });
                }
            }
            catch (Exception ex)
            {
                log.Error("Ocorreu um erro ao consultar o proprietário da fração " + txtCodFracao.Text + "\n" +
                          ex.Message);
                MessageBox.Show("Pedimos desculpa, aconteçeu um erro ao consultar o proprietário da fracção", "Erro");
            }
        }

        /// <summary>
        /// Always opens the zone editor in update mode with the id, description and address copied
        /// from the lookup. A null result makes the property reads throw, and that exception is
        /// reported by the catch below.
        /// </summary>
        private async void btnEditZone_Click(object sender, EventArgs e)
        {
            ZoneVM vm = null;
            try
            {
                var zone = await _zoneService.GetUnitZoneDescriptionById(_zoneId);

                vm = new ZoneVM
                {
                    Id = zone.Id,
                    Description = zone.Description,
                    Address = zone.Address
                };

                _formOpener.Show<frmZone>(this, form => { form.InitializeForUpdate(_provider, vm); });
            }
            catch (Exception exception)
            {
                log.Error("Ocorreu um erro a pesquisar os dados da zona\n" + exception.Message, "Ocorreu um erro");
                MessageBox.Show("Ocorreu um erro a pesquisar os dados da zona\n" + exception.Message, "Ocorreu um erro");
            }
        }

        private async void btnEditCompanhiaSeg_Click(object sender, EventArgs e)
        {
            try
            {
                // No insurer selected, as happens when the unit had none or its id matched no
                // listed company, so the editor opens for a new company.
                if (comboCompanhias.SelectedValue == null)
                {
                    _formOpener.Show<frmInsuranceCompany>(this, form => { form.InitializeForInsert(_provider); });
                    return;
                }

                // The unboxing cast needs the Id bound in ValueMember to be an int.
                var insuranceCompanyId = (int)comboCompanhias.SelectedValue;
                var insuranceCompany = await _insuranceCompanyService.GetInsuranceCompanyByIdAsync(insuranceCompanyId);

                // When the id is not found, nothing opens and no message is shown.
                if (insuranceCompany != null)
                {
                    var vm = new InsuranceCompanyVM
                    {
                        Id = insuranceCompany.Id,
                        Name = insuranceCompany.Name
                    };
                    _formOpener.Show<frmInsuranceCompany>(this, form => { form.InitializeForUpdate(_provider, vm); });
                }
            }
            catch (Exception exception)
            {
                log.Error("Ocorreu um erro ao consultar a companhia de seguros " + exception.Message, "Erro");
                MessageBox.Show("Ocorreu um erro ao consultar a companhia de seguros " + exception.Message, "Erro");
            }
        }

        /// <summary>
        /// Works like the owner handler but uses the tenant lookup, _tenantId and a TENANT-typed
        /// view model.
        /// </summary>
        private async void btnEditInquilino_Click(object sender, EventArgs e)
        {
            UnitPersonVM vm = null;
            try
            {
                vm = new UnitPersonVM()
                {
                    UnitId = txtCodFracao.Text,
                    Type = UnitPersonType.TENANT,
                    Person = await _unitservice.GetUnitTenantAsync(txtCodFracao.Text, _tenantId)
                };
                if (vm.Person == null)
                {
                    _formOpener.ShowUnrestricted<frmCondomino>(this,
                        form => { form.InitializeForInsert(_provider, vm); });
                }
                else
                {
                    _formOpener.ShowUnrestricted<frmCondomino>(this,
                        form => { form.InitializeForUpdate(_provider, vm); });
                }
            }
            catch (Exception exception)
            {
                log.Error("Pedimos desculpa, ocorreu um erro ao consultar o inquilino da fracção\n" +
                                exception.Message, "Erro!");
                MessageBox.Show("Pedimos desculpa, ocorreu um erro ao consultar o inquilino da fracção\n" +
                                exception.Message, "Erro!");
            }
        }

        #region Fatal Things

        /// <summary>
        /// Disposes the designer's component container before letting the base Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion Fatal Things
    }
}
