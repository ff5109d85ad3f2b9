/*
 * Holds the FTP connection and read/write channel settings, filled either property by property
 * through the empty constructor or all at once through the parameterized one, and validated by
 * ConfigProfile.
 */
using System;
using Zenlenex_Framework.Util;

namespace JalviVan.Conversor.Model
{
    public class ConfigModel
    {
        public string FTP { get; set; }
        public string Usuario { get; set; }
        public bool LimparDiretorio { get; set; }
        public bool BackupFTPEnvio { get; set; }
        public string Senha { get; set; }
        public string CanalDeLeitura { get; set; }
        public DateTime DataEnvioArquivo { get; set; }
        public int SegundosIntervalo { get; set; }
        public string CanalDeEscrita { get; set; }
        public ConfigModel()
        {

        }
        public ConfigModel(string endereco, string usuario, string senha, string caminhoLeitura,
            string caminhoEscrita, string dataEnvio, bool limpar, bool backupFtpEnvio)
        {
            FTP = endereco;
            Usuario = usuario;
            CanalDeEscrita = caminhoEscrita;
            CanalDeLeitura = caminhoLeitura;
            Senha = senha;
            LimparDiretorio = limpar;
            BackupFTPEnvio = backupFtpEnvio;
            // Only the time of day from the parsed text is kept, added to the default DateTime, so
            // an input of 14:30 yields 14:30 on DateTime.MinValue's day.
            DataEnvioArquivo = new DateTime().Add(Converte.ToDate(dataEnvio, false).TimeOfDay);
        }
    }
}
