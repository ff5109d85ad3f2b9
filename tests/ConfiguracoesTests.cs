/*
 * Drives the settings form without showing it: the test fills its private controls through
 * reflection, runs its private save handler, reads the stored settings back through
 * RegistroFunctions, then opens a second form and runs its load handler to see the same values.
 * The two helpers depend on the form's private field and method names; if one is renamed, GetField
 * or GetMethod returns null and the call throws.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using JalviVan.Conversor.Data.Functions;
using JalviVan.SysPDV.Service.testes;
using Xunit;
using static JalviVan.Tests.Apoio;

namespace JalviVan.Tests
{
    /// <summary>
    /// The settings window (runs under Xvfb, like the program).
    /// </summary>
    public class ConfiguracoesTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Limpar runs before each one.
        /// </summary>
        public ConfiguracoesTests() => Limpar();

        /// <summary>
        /// Reads a private instance field by name and casts it, for example the TextBox held in
        /// "txtFTP".
        /// </summary>
        private static T Controle<T>(frmConfiguracoes form, string nome) =>
            (T)typeof(frmConfiguracoes).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Passes the form as sender and EventArgs.Empty, matching the (object, EventArgs) shape of
        /// a WinForms event handler.
        /// </summary>
        private static void Chamar(frmConfiguracoes form, string metodo) =>
            typeof(frmConfiguracoes).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

        [Fact]
        public void Salvar_grava_o_ConversorConfig_e_a_janela_reaberta_mostra_os_valores()
        {
            using (var form = new frmConfiguracoes())
            {
                Controle<TextBox>(form, "txtFTP").Text = Ftp;
                Controle<TextBox>(form, "txtUsuario").Text = Usuario;
                Controle<TextBox>(form, "txtSenha").Text = Senha;
                Controle<TextBox>(form, "txtCanalLeitura").Text = "carga";
                Controle<TextBox>(form, "txtCanalEscrita").Text = "movimentos";
                Controle<TextBox>(form, "txtHoraEnvio").Text = "22:30";
                Controle<CheckBox>(form, "chkLimparDiretorio").Checked = true;
                Chamar(form, "btnSalvar_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            var config = new RegistroFunctions().LerConfiguracoes();
            // The "22:30" typed into the form comes back as the time of day 22:30:00, and
            // BackupFTPEnvio, never touched on the form, must stay false.
            Assert.Equal((Ftp, Usuario, Senha, "carga", "movimentos", new TimeSpan(22, 30, 0), true, false),
                (config.FTP, config.Usuario, config.Senha, config.CanalDeLeitura, config.CanalDeEscrita, config.DataEnvioArquivo.TimeOfDay, config.LimparDiretorio, config.BackupFTPEnvio));

            using (var form = new frmConfiguracoes())
            {
                // A form that is never shown does not raise Load, so the handler is called
                // directly to fill the controls.
                Chamar(form, "frmConfiguracoes_Load");
                Assert.Equal((Ftp, "movimentos", "22:30", true), (Controle<TextBox>(form, "txtFTP").Text, Controle<TextBox>(form, "txtCanalEscrita").Text,
                    Controle<TextBox>(form, "txtHoraEnvio").Text, Controle<CheckBox>(form, "chkLimparDiretorio").Checked));
            }
        }
    }
}
