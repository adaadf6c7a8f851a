/*
 * Shows one person linked to a unit in a form whose text boxes can't be edited. Call the
 * constructor first, since it builds the controls; then call one of the two initializers.
 * InitializeForInsert only sets the window title. InitializeForUpdate refills the marital-status
 * list from localized resources, sets the title and copies the person's fields into the controls.
 */
using VELTADEX.ViewModels;
using System;
using System.Resources;
using System.Windows.Forms;
using VELTADEX.Enums;
using VELTADEX.Shared;


namespace VELTADEX.Views.Condomino
{
    public partial class frmCondomino : Form
    {
       
        public frmCondomino()
        {

            this.InitializeComponent();
            this.Icon = Properties.Resources.edit_user_icon;


            // Text boxes directly on the form become read-only. For any other control, only its
            // direct children are checked, which reaches the text boxes inside the three group
            // boxes but nothing nested deeper. The background is set to white because WinForms
            // otherwise greys out read-only text boxes.
            foreach (Control c in Controls) {
                if (c is TextBox) {
                    ((TextBox)c).ReadOnly = true;
                    c.BackColor = System.Drawing.Color.White;
                }
                else {
                    foreach (Control t in c.Controls) {
                        if (t is TextBox) {
                            ((TextBox)t).ReadOnly = true;
                            t.BackColor = System.Drawing.Color.White;
                        }

                    }
                }

            }


        }

        /// <summary>
        /// Only the title changes here, based on vm.Type: owner and tenant get their own insert
        /// titles, and any other value falls back to the generic edit title.
        /// </summary>
        public void InitializeForInsert(VELTADEX.Contracts.IServicesProvider provider, UnitPersonVM vm)
        {
            switch (vm.Type)
            {
                case (UnitPersonType.OWNER):
                    this.Text = "Inserir novo Proprietário";
                    break;
                case (UnitPersonType.TENANT):
                    this.Text = "Inserir novo Inquilino";
                    break;
                default:
                    this.Text = "Editar Condómino";
                    break;
            }
        }

        public void InitializeForUpdate(VELTADEX.Contracts.IServicesProvider provider, UnitPersonVM vm)
        {
            // Replaces the designer's fixed list with one localized string per MaritalStatus
            // value, in enum declaration order, so the exact-match lookup further down finds the
            // same text.
            comboEstadoCivil.Items.Clear();

            // Passing true for both flags loads the set if needed and falls back to parent
            // cultures when the current UI culture has no resources.
            ResourceSet resourceSet = new ResourceManager(typeof(VELTADEX.Resources.Strings.MaritialStatus)).GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true);

            foreach (var type in Enum.GetValues(typeof (MaritalStatus)))
            {
                comboEstadoCivil.Items.Add(resourceSet.GetString(type.ToString()));
            }


            switch (vm.Type)
            {
                case (UnitPersonType.OWNER):
                    this.Text = "Editar Proprietário: " + vm.Person.Nome;
                    break;
                case (UnitPersonType.TENANT):
                    this.Text = "Editar Inquilino: " + vm.Person.Nome;
                    break;
                default:
                    this.Text = "Editar Condómino";
                    break;
            }

            txtNome.Text = vm.Person.Nome;
            txtEmail.Text = vm.Person.Email;
            txtEmail2.Text = vm.Person.Email1;
            txtBanco.Text = vm.Person.Banco;

            // A DateTimePicker can't hold null, so a missing date is shown as an underscore
            // pattern while the picker's underlying Value stays at its default.
            if (vm.Person.DtNascimento == null)
            {
                datePickerDataNascimento.CustomFormat = "__/__/____";
                datePickerDataNascimento.Format = DateTimePickerFormat.Custom;
            }
            else
            {
                datePickerDataNascimento.Value = vm.Person.DtNascimento.Value;
            }

            txtConjugueBI.Text = vm.Person.BIConjuge.GetNumberWithComas();
            txtConjugueDataNasc.Text = vm.Person.DtNascimentoConjuge?.ToLongDateString();
            txtConjugueNIF.Text = vm.Person.NContribuinteConjuge.GetNumberWithComas();

            // Each registration goes on its own line of the multiline box.
            txtMatriculas.Text = String.Join(Environment.NewLine, vm.Person.Matriculas);
            txtMorada.Text = vm.Person.Morada;
            txtMoradaCorrespondencia.Text = vm.Person.MoradaFact;
            txtNomeConjugue.Text = vm.Person.Conjuge;
            txtObs.Text = vm.Person.Obs;
            txtProfissao.Text = vm.Person.Profissao;
            txtTelefones.Text = vm.Person.Telefones;
            txtDocIdentificacao.Text = vm.Person.BIPagador.GetNumberWithComas();
            txtNIF.Text = vm.Person.NContribuinte.GetNumberWithComas();
            // FindString matches by prefix and returns -1 when nothing matches, which leaves no
            // item selected.
            comboTratamento.SelectedIndex = comboTratamento.FindString(vm.Person.FormaTratamento);
             

            // The stored number is cast to MaritalStatus, and its name is looked up in the same
            // resource set used to fill the list. If no item matches exactly, FindStringExact
            // gives -1 and the selection stays empty.
            if (vm.Person.EstadoCivil.HasValue)
            {
                MaritalStatus marital = (MaritalStatus)vm.Person.EstadoCivil.Value;
                string maritalStatus = resourceSet.GetString(marital.ToString());
                comboEstadoCivil.SelectedIndex = comboEstadoCivil.FindStringExact(maritalStatus);
            }
        }

        private void btnTipo_Click(object sender, EventArgs e)
        {
            MessageBox.Show("A funcionalidade ainda não se encontra implementada", "Por implementar!");
        }

        private void btnProcurador_Click(object sender, EventArgs e)
        {
            MessageBox.Show("A funcionalidade ainda não se encontra implementada", "Por implementar!");
        }

      
    }
}
