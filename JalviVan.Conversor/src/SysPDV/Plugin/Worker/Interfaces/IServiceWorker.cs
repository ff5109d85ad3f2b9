/*
 * Declares a WCF service contract whose operations turn an XML element, a directory path or FTP
 * credentials into converted file bytes and logs, or write the result to an output path.
 */
using JalviVan.Conversor.Model.Collections;
using System;
using System.ServiceModel;
using System.Xml.Linq;

namespace JalviVan.Conversor.SysPDV.Plugin.Worker.Interfaces
{
    [ServiceContract]
    public interface IServiceWorker
    {
        byte[] ProcessarArquivo(XElement elements);
        void GerarArquivoConversao(string path, string output);
        (byte[], LogConversoesCollection) GerarArquivoConversao(string path);
        /// <summary>
        /// Returns nothing; it takes the same FTP arguments plus a connection string.
        /// </summary>
        void Converter(String ftp, String usuario, String senha, String domain, String connection);

        (byte[], LogConversoesCollection) GerarArquivoConversao(String ftp, String usuario, String senha, String domain);

        void GerarArquivoConversao(String ftp, String usuario, String senha, String domain, String output);
    }
}
