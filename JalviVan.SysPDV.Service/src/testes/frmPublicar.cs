/*
 * Manages a Windows service located by name, keeps an in-process sync service running, and sends a
 * day's movement file on demand. A designer-enabled timer calls Registro_PreencheStatus on every
 * tick, which looks the service up again, stores it in xServicoInstancia and sets the status text
 * and button states. The install and uninstall handlers run InstallUtil. The start and pause
 * handlers use the ServiceController, and any error they hit goes into lblServico.Tag for the next
 * refresh to show. Minimizing hides the form behind a tray icon, and double-clicking the icon
 * brings it back.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.ServiceProcess;
using JalviVan.Conversor.Data.Functions;
using JalviVan.SysPDV.Service.servicos;
using Zenlenex_Framework.Util;

namespace JalviVan.SysPDV.Service.testes
{
    public partial class frmPublicar : Form
    {
        /// <summary>
        /// Controller from the most recent lookup. Each refresh and the install, start and pause
        /// handlers overwrite it, so uninstall works with whatever the last timer tick found.
        /// </summary>
        ServiceController xServicoInstancia;
        private readonly RegistroFunctions _config;
        /// <summary>
        /// Rebuilds the status label and the four service buttons from the live service state. The
        /// constructor calls it once and every timer tick calls it again, so anything an action
        /// changes appears on the next tick.
        /// </summary>
        private void Registro_PreencheStatus()
        {
            // Each flag is the Enabled value its button gets. Not installed enables only Install,
            // Running enables only Pause, any other state except StartPending enables Start and
            // Uninstall, and StartPending enables none.
            bool habilitar_Instalar = false;
            bool habilitar_Iniciar = false;
            bool habilitar_Desinstalar = false;
            bool habilitar_Pausar = false;

            // Matching is by substring (see RetornaServico), so the first local service whose name
            // contains the configured name is the one shown and controlled.
            xServicoInstancia = RetornaServico(ServicoSync.NomeServico);
            if (xServicoInstancia == null)
            {
                lblServico.Text = "O Serviço de Servidor de Terminal não está Instalado. Clique abaixo para configurar o Servidor.";
                habilitar_Instalar = true;
            }
            else
            {
                // Reading Status queries the service manager. Any failure here is handled like a
                // missing service and offers Install again.
                try
                {
                    switch (xServicoInstancia.Status)
                    {
                        case ServiceControllerStatus.StartPending:
                            // No flag is set, so all four buttons are disabled until the service
                            // leaves StartPending.
                            lblServico.Text = "O Serviço está sendo Iniciado. Por favor Aguarde.";
                            break;
                        case ServiceControllerStatus.Running:
                            // Tag holds an error left by Start or Pause. While it is non-empty it
                            // replaces the default text on every refresh, until Start or Pause
                            // clears it.
                            if (Converte.ParseString(lblServico.Tag).Length > 0)
                            {
                                lblServico.Text = lblServico.Tag.ToString();
                            }
                            else
                            {
                                lblServico.Text = "Serviço de Servidor de Terminal está em Execução. Clique no Botão de Testar para Verificar se o serviço está ao Alcance da Rede.";
                            }
                            habilitar_Pausar = true;
                            break;
                        // Covers Stopped, Paused, StopPending and the other pending states alike.
                        // The label calls all of them paused.
                        default:
                            if (Converte.ParseString(lblServico.Tag).Length > 0)
                            {
                                lblServico.Text = lblServico.Tag.ToString();
                            }
                            else
                            {
                                lblServico.Text = "Serviço de Servidor de Terminal está Pausado. Clique no Botão de Log para Verificar possíveis problemas de Execução.";
                            }
                            habilitar_Iniciar = true;
                            habilitar_Desinstalar = true;
                            break;
                    }
                }
                catch (Exception)
                {
                    lblServico.Text = "O Serviço de Servidor de Terminal não está Instalado. Clique abaixo para configurar o Servidor.";
                    habilitar_Instalar = true;
                }
            }
            // Each Enabled property is written only when its value changes, so repeated ticks with
            // an unchanged state leave the buttons alone.
            if (btnDesinstalar.Enabled != habilitar_Desinstalar)
            {
                btnDesinstalar.Enabled = habilitar_Desinstalar;
            }
            if (btnIniciar.Enabled != habilitar_Iniciar)
            {
                btnIniciar.Enabled = habilitar_Iniciar;
            }
            if (btnPausar.Enabled != habilitar_Pausar)
            {
                btnPausar.Enabled = habilitar_Pausar;
            }
            if (btnInstalar.Enabled != habilitar_Instalar)
            {
                btnInstalar.Enabled = habilitar_Instalar;
            }
        }
        /// <summary>
        /// Retorna o caminho onde está instalado o arquivo EXE do serviço
        /// </summary>
        /// <param name="xService"></param>
        /// <returns></returns>
        public static string RetornaPathServico(ServiceController xService)
        {
            using ManagementObjectSearcher wmiObject = new ManagementObjectSearcher("SELECT * FROM Win32_Service");
            using ManagementObjectCollection xServicos = wmiObject.Get();
            // Runs a WMI query over every installed service and keeps the entries with a non-null
            // StartMode and a Name equal to ServiceName. It returns the first match's PathName
            // with all double quotes removed, e.g. "C:\app\svc.exe" in quotes becomes
            // C:\app\svc.exe, or null when nothing matches.
            return (from ManagementObject value in xServicos.Cast<ManagementBaseObject>().Where(mbo => mbo.GetPropertyValue("StartMode") != null && (string)mbo.GetPropertyValue("Name") == xService.ServiceName) select ((string)value.GetPropertyValue("PathName")).Replace("\"", "")).FirstOrDefault();
        }
        /// <summary>
        /// Returns the first service on the local machine whose ServiceName contains xNomeServico.
        /// string.Contains is ordinal and case-sensitive, so a name like "Sync" would match both
        /// "SyncService" and "MySyncX", whichever GetServices lists first. Returns null when
        /// nothing matches or the enumeration throws.
        /// </summary>
        public static ServiceController RetornaServico(string xNomeServico)
        {
            try
            {
                // The loop exits on its first match, so this is a first-or-null lookup.
                foreach (ServiceController _servico in ServiceController.GetServices("LocalHost").Where(t => t.ServiceName.Contains(xNomeServico)))
                {
                    return _servico;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// InitializeComponent must run before the first refresh, because Registro_PreencheStatus
        /// writes to controls created there.
        /// </summary>
        public frmPublicar()
        {
            InitializeComponent();
            Log.HabilitarLog = true;

            Registro_PreencheStatus();

            // Replaces the address set in the designer with the stored publish URL.
            txtURLSyncService.Text = SyncService.UrlPublish;

            try
            {
                // Starts the in-process sync automatically only when a URL is configured and no
                // matching Windows service exists. The handler is called directly with null
                // arguments, and any exception here is swallowed.
                if (SyncService.UrlPublish.Length > 0)
                {
                    xServicoInstancia = RetornaServico(ServicoSync.NomeServico);
                    if (xServicoInstancia == null)
                    {
                        btnSyncService_Click(null, null);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Toggles the in-process sync service, using xServicoSync being null to mean stopped. The
        /// URL in the text box is saved first, then the service is started or finished, and the
        /// resulting state is read back to set the button and label. Exceptions go to
        /// lblUltimoRetorno and not to a dialog.
        /// </summary>
        private void btnSyncService_Click(object sender, EventArgs e)
        {
            try
            {
                // The settings are saved before the toggle, so the typed URL is kept even if
                // starting then fails.
                JalviVan.SysPDV.Service.Properties.Settings.Default.ipServidor = txtURLSyncService.Text;
                JalviVan.SysPDV.Service.Properties.Settings.Default.Save();

                if (SyncService.xServicoSync == null)
                {
                    SyncService.IniciarServico();
                }
                else
                {
                    SyncService.FinalizarServico();
                }

                // The state is checked again after the call, so the text reflects what actually
                // happened rather than what was attempted.
                if (SyncService.xServicoSync == null)
                {
                    btnSyncService.Text = "Iniciar";
                    lblUltimoRetorno.Text = "Serviço Pausado";
                }
                else
                {
                    btnSyncService.Text = "Parar";
                    lblUltimoRetorno.Text = "Serviço em Execução";
                }

            }
            catch (Exception xEx)
            {
                lblUltimoRetorno.Text = "Erro: " + xEx.Message;
                return;
            }
        }

        /// <summary>
        /// Minimizing hides the form from the taskbar and shows the tray icon as the only way back.
        /// </summary>
        private void frmPublicar_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                Hide();
                notifyIcon1.Visible = true;
            }
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            notifyIcon1.Visible = false;
        }

        /// <summary>
        /// Puts the title before the message, the reverse of MessageBox.Show.
        /// </summary>
        private DialogResult MostrarMensagem(string xTitulo, string xMensagem, MessageBoxButtons xButtons = MessageBoxButtons.OK)
        {
            return MessageBox.Show(xMensagem, xTitulo, xButtons);
        }
        /// <summary>
        /// Install flow. Answering No to the password question aborts, and so does a missing
        /// service executable. Otherwise old InstallLog and InstallState files are removed,
        /// InstallUtil is run on the executable, and the result is checked by looking the service
        /// up again.
        /// </summary>
        private void btnInstalar_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult _resultado = MostrarMensagem("Ativar Serviço", "Este computador possui usuário e senha do Windows? \nObs.: Obrigatório para ser um Servidor.",
                                                                            MessageBoxButtons.YesNo);

                if (_resultado == DialogResult.No)
                {
                    MostrarMensagem("Ativar Serviço", "Adicione uma Senha ao este Computador para prosseguir.", MessageBoxButtons.OK);
                    return;
                }

                MostrarMensagem("Ativar Serviço", "A Seguir, inicializaremos a instalação do serviço. Ao solicitar usuário e senha, siga o padrão:\n" +
                         "\nUsuário: .\\UsuarioDoWindows\nSenha: SenhaDoUsuario", MessageBoxButtons.OK);

                // CurrentDirectory is joined to the file name with no separator, so it must
                // already end with one.
                if (!System.IO.File.Exists(Funcoes.CurrentDirectory + "JalviVan.SysPDV.Service.exe"))
                {
                    MostrarMensagem("Sync Server", "O arquivo do serviço não foi encontrado.", MessageBoxButtons.OK);
                    return;
                }
                // Failures deleting these files are ignored, and installation goes ahead anyway.
                try
                {
                    //limpa os arquivos
                    if (System.IO.File.Exists(Funcoes.CurrentDirectory + "JalviVan.SysPDV.Service.InstallLog"))
                    {
                        System.IO.File.Delete(Funcoes.CurrentDirectory + "JalviVan.SysPDV.Service.InstallLog");
                    }
                    if (System.IO.File.Exists(Funcoes.CurrentDirectory + "JalviVan.SysPDV.Service.InstallState"))
                    {
                        System.IO.File.Delete(Funcoes.CurrentDirectory + "JalviVan.SysPDV.Service.InstallState");
                    }
                }
                catch { }

                // Leading space plus surrounding quotes keep a path that contains spaces as a
                // single argument.
                string _arg = " \"" + Funcoes.CurrentDirectory + "JalviVan.SysPDV.Service.exe\"";
                // Runs InstallUtil from the fixed 32-bit .NET Framework 4 folder and blocks the UI
                // thread until it exits, including any credential prompt.
                using (var _process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("C:\\Windows\\Microsoft.NET\\Framework\\v4.0.30319\\INSTALLUTIL.exe", _arg) { WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden }))
                    _process.WaitForExit();
                // InstallUtil's exit code is not read, so success is judged only by whether a
                // matching service now exists.
                xServicoInstancia = RetornaServico(ServicoSync.NomeServico);
                if (xServicoInstancia == null)
                {
                    MostrarMensagem("Sync Server", "Erro ao Instalar o Serviço. Verifique suas Permissões e/ou Usuário e Senha do Windows.", MessageBoxButtons.OK);
                }
            }
            catch (Exception xEx)
            {
                MostrarMensagem("Sync Server", "Erro:" + xEx.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Uninstalls with InstallUtil /u, pointed at the executable path that WMI reports for the
        /// service. It returns silently when the service executable is not in the current
        /// directory.
        /// </summary>
        private void btnDesinstalar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!System.IO.File.Exists(Funcoes.CurrentDirectory + "JalviVan.SysPDV.Service.exe"))
                {
                    return;
                }

                // Uses the controller from the last refresh and not a fresh lookup.
                string _FileInstaller = RetornaPathServico(xServicoInstancia);
                string _arg = " /u \"" + _FileInstaller + "\"";
                using (var _process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("C:\\Windows\\Microsoft.NET\\Framework\\v4.0.30319\\INSTALLUTIL.exe", _arg) { WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden }))
                    _process.WaitForExit();
            }
            catch (Exception xEx)
            {
                MostrarMensagem("Terminal Server", "Erro:" + xEx.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Clears any previous error, looks the service up again and acts only when it is neither
        /// Running nor StartPending. Before starting it runs sc to set the service's failure
        /// recovery, and a non-zero exit code aborts the start.
        /// </summary>
        private void btnIniciar_Click(object sender, EventArgs e)
        {
            try
            {
                lblServico.Tag = string.Empty;

                xServicoInstancia = RetornaServico(ServicoSync.NomeServico);
                if (xServicoInstancia.Status != ServiceControllerStatus.Running)
                {
                    if (xServicoInstancia.Status != ServiceControllerStatus.StartPending)
                    {
                        using (System.Diagnostics.Process _process = new System.Diagnostics.Process())
                        {
                            System.Diagnostics.ProcessStartInfo startInfo = _process.StartInfo;
                            startInfo.FileName = "sc";
                            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                            // sc requires a space after each "=". Here reset= 0 is the
                            // failure-count reset period in seconds, and restart/60000 restarts
                            // the service 60000 ms, or 60 s, after a failure.
                            startInfo.Arguments = string.Format("failure \"{0}\" reset= 0 actions= restart/60000", xServicoInstancia.ServiceName);

                            _process.Start();
                            _process.WaitForExit();

                            if (_process.ExitCode != 0)
                            {
                                // Throws with the default message so the catch below stores it in
                                // Tag and Start is skipped.
                                throw new InvalidOperationException();
                            }
                        }

                        // Start only sends the request, and the timer shows the StartPending and
                        // Running states that follow.
                        xServicoInstancia.Start();
                    }
                    else
                    {
                        MostrarMensagem("Iniciar Serviço", "Aguarde enquanto o serviço inicia", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception xEx)
            {
                // An inner exception's message, when present, replaces the outer one, since it
                // usually names the real cause.
                string _erroMensagem = xEx.Message;

                if (xEx.InnerException != null)
                {
                    _erroMensagem = xEx.InnerException.Message;
                }
                // Stored in Tag, like the Pause error, so every refresh keeps showing it while the
                // service is not running.
                lblServico.Tag = "Erro ao Iniciar o Serviço 'Zenlenex Terminal' - " + _erroMensagem;
                return;
            }
        }

        /// <summary>
        /// Despite the button's name, this stops the service, and only when it is currently
        /// Running. Errors are stored in Tag like the Start errors.
        /// </summary>
        private void btnPausar_Click(object sender, EventArgs e)
        {
            try
            {
                lblServico.Tag = string.Empty;

                xServicoInstancia = RetornaServico(ServicoSync.NomeServico);
                if (xServicoInstancia.Status == ServiceControllerStatus.Running)
                {
                    xServicoInstancia.Stop();
                }
            }
            catch (Exception xEx)
            {
                string _erroMensagem = xEx.Message;

                if (xEx.InnerException != null)
                {
                    _erroMensagem = xEx.InnerException.Message;
                }
                lblServico.Tag = "Erro ao Pausar o Serviço 'Zenlenex Terminal' - " + _erroMensagem;
            }
        }

        /// <summary>
        /// Timer1 is enabled in the designer with no Interval set, so it ticks at the default 100
        /// ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Registro_PreencheStatus();
        }

        private void frmPublicar_Load(object sender, EventArgs e)
        {

        }

        private void btnHistorico_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opened modally, so this form waits until the settings dialog closes.
        /// </summary>
        private void btnConfiguracoes_Click(object sender, EventArgs e)
        {
            var frm = new frmConfiguracoes();
            frm.ShowDialog();
        }

        /// <summary>
        /// Closes every form of the application, not just this one.
        /// </summary>
        private void btnSair_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Generates and sends the movement file for the chosen date and reports its size. A result
        /// of 0 bytes means no movement was found for that day.
        /// </summary>
        private void btnEnviarManual_Click(object sender, EventArgs e)
        {
            try
            {
                var worker = new JalviVan.Conversor.Worker.ServiceWorker();
                // The date is parsed from the picker's displayed short-format text and not from
                // its Value.
                int numBytes = worker.GerarArquivoFinal(Converte.ToDate(txtDataEnvioManual.Text, false), true);

                if (numBytes == 0)
                {
                    MessageBox.Show("Movimento do Dia não encontrado.", "Movimento não Encontrado", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }


                // Integer division rounds the size down, e.g. 5000 bytes shows as 4kb and anything
                // under 1024 bytes as 0kb.
                MessageBox.Show($"Movimento enviado: {numBytes / 1024}kb.", "Movimento Enviado", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception error)
            {
                MessageBox.Show("Erro ao enviar o movimento. Detalhe: " + error.Message, "Envio de Movimento", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
