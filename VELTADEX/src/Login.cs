/*
 * Asks for a user name and password and checks them with Authority.ValidateLogin without blocking
 * the UI thread. A refused pair clears only the password and shows a warning. An accepted pair
 * hides this window and opens frmMain with the same services provider. This window closes once
 * frmMain closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.DAL;
using VELTADEX.Views;

namespace VELTADEX
{
    /// <summary>
    /// The office user's log-in (the database's users, through Authority). A right password opens
    /// the main window, whose closing ends the session; a wrong one is refused with a message.
    /// </summary>
    public class Login : Form
    {
        private readonly IServicesProvider _provider;
        private readonly TextBox txtUtilizador = new TextBox { Name = "txtUtilizador", Dock = DockStyle.Top };
        private readonly TextBox txtPassword = new TextBox { Name = "txtPassword", Dock = DockStyle.Top, UseSystemPasswordChar = true };
        private readonly Button btnEntrar = new Button { Name = "btnEntrar", Text = "Entrar", Dock = DockStyle.Right };
        private readonly Button btnSair = new Button { Name = "btnSair", Text = "Sair", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };

        public Login(IServicesProvider provider)
        {
            _provider = provider;
            Text = "VELTADEX";
            Icon = Properties.Resources.VELTADEX;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 120);
            Padding = new Padding(8);

            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { btnEntrar, btnSair });
            // Top docking lays out the last added control first, at the very top. The rows
            // therefore read user label, user box, password label, password box, and the button
            // bar sits at the bottom.
            Controls.AddRange(new Control[] { buttons, txtPassword, new Label { Text = "Palavra-passe:", Dock = DockStyle.Top },
                txtUtilizador, new Label { Text = "Utilizador:", Dock = DockStyle.Top } });
            AcceptButton = btnEntrar;
            CancelButton = btnSair;
            btnEntrar.Click += btnEntrar_Click;
        }

        private async void btnEntrar_Click(object sender, EventArgs e)
        {
            // Stays disabled across the await, so a second Enter or click cannot start another
            // check while one is running.
            btnEntrar.Enabled = false;
            // The await resumes on the UI thread's context, so the code after it can touch the
            // controls.
            var valid = await new Authority(txtUtilizador.Text, txtPassword.Text).ValidateLogin();
            btnEntrar.Enabled = true;
            if (!valid)
            {
                txtPassword.Clear();
                MessageBox.Show("Utilizador ou palavra-passe errados.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var main = new frmMain(_provider);
            // Login stays hidden, not closed, while frmMain is open, and closes from this handler
            // when frmMain does.
            main.FormClosed += (s, a) => Close();
            Hide();
            main.Show();
        }
    }
}
