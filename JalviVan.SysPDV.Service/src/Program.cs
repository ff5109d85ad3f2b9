using System;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using JalviVan.SysPDV.Service.servicos;
using JalviVan.SysPDV.Service.testes;

namespace JalviVan.SysPDV.Service
{
    static class Program
    {
        /// <summary>
        /// A plain start opens the window; with /servico (as the installed Windows service or
        /// under mono-service) the same exe runs the service.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Contains("/servico", StringComparer.OrdinalIgnoreCase))
            {
                ServiceBase.Run(new ServicoSync());
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPublicar());
        }
    }
}
