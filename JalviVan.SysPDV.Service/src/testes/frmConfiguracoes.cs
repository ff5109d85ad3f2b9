using System;
using System.Linq;
using System.Windows.Forms;
using JalviVan.Conversor.Data.Functions;
using JalviVan.Conversor.Model;
using JalviVan.Conversor.Model.Validations;

namespace JalviVan.SysPDV.Service.testes
{
    /// <summary>
    /// Edits ConversorConfig.json, the FTP settings that every load and movement job reads.
    /// </summary>
    public partial class frmConfiguracoes : Form
    {
        private readonly RegistroFunctions _registro = new RegistroFunctions();

        public frmConfiguracoes()
        {
            InitializeComponent();
        }

        private void frmConfiguracoes_Load(object sender, EventArgs e)
        {
            var config = _registro.LerConfiguracoes();
            if (config == null)
                return;

            txtFTP.Text = config.FTP;
            txtUsuario.Text = config.Usuario;
            txtSenha.Text = config.Senha;
            txtCanalLeitura.Text = config.CanalDeLeitura;
            txtCanalEscrita.Text = config.CanalDeEscrita;
            txtHoraEnvio.Text = config.DataEnvioArquivo.ToString("HH:mm");
            chkLimparDiretorio.Checked = config.LimparDiretorio;
            chkBackupFTPEnvio.Checked = config.BackupFTPEnvio;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            var config = new ConfigModel(txtFTP.Text, txtUsuario.Text, txtSenha.Text, txtCanalLeitura.Text,
                txtCanalEscrita.Text, txtHoraEnvio.Text, chkLimparDiretorio.Checked, chkBackupFTPEnvio.Checked);

            var validacao = new ConfigProfile().Validate(config);
            if (!validacao.IsValid)
            {
                MessageBox.Show(string.Join(Environment.NewLine, validacao.Errors.Select(x => x.ErrorMessage)), "Configurações", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _registro.ConcluirConfiguracoes(config);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
