using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Threading;
using JalviVan.Conversor.Worker;

namespace JalviVan.SysPDV.Service.servicos
{
    /// <summary>
    /// The Windows service that frmPublicar installs, starts and pauses: it hosts SyncService at
    /// the saved address and sends each pending day's movement file at the configured hour.
    /// </summary>
    public class ServicoSync : ServiceBase
    {
        public const string NomeServico = "Zenlenex Plugin Server";

        private volatile bool _ativo;

        public ServicoSync()
        {
            ServiceName = NomeServico;
        }

        protected override void OnStart(string[] args)
        {
            SyncService.IniciarServico();

            _ativo = true;
            new Thread(EnviarMovimentos) { IsBackground = true }.Start();
        }

        protected override void OnStop()
        {
            _ativo = false;
            SyncService.FinalizarServico();
        }

        private void EnviarMovimentos()
        {
            var worker = new ServiceWorker();

            // GerarArquivoFinalAutomatico sleeps between passes; without settings it throws, and
            // the loop waits a minute before reading them again.
            while (_ativo)
            {
                try
                {
                    worker.GerarArquivoFinalAutomatico();
                }
                catch
                {
                    Thread.Sleep(60000);
                }
            }
        }
    }

    [RunInstaller(true)]
    public class ServicoSyncInstaller : Installer
    {
        public ServicoSyncInstaller()
        {
            Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.User });
            Installers.Add(new ServiceInstaller { ServiceName = ServicoSync.NomeServico, StartType = ServiceStartMode.Automatic });
        }

        /// <summary>
        /// The installed service starts the exe with /servico, so that Main runs the service.
        /// </summary>
        protected override void OnBeforeInstall(IDictionary savedState)
        {
            Context.Parameters["assemblypath"] = "\"" + Context.Parameters["assemblypath"] + "\" /servico";
            base.OnBeforeInstall(savedState);
        }
    }
}
