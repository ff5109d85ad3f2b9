using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using JalviVan.Conversor.Data.Functions;
using JalviVan.Conversor.Extensions.Clients;
using JalviVan.Conversor.Model;
using Xunit;
using Zenlenex_Framework.Util;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalviVan.Tests
{
    /// <summary>
    /// What the tests share: the program's folder cleaned of earlier runs, the vsftpd user that
    /// .ci/run creates on 127.0.0.1, and the terminal messages they send.
    /// </summary>
    public static class Apoio
    {
        /// <summary>
        /// All tests share this one FTP server and one program folder. That is why the assembly
        /// turns off parallel test runs.
        /// </summary>
        public const string Ftp = "127.0.0.1:2121";
        public const string Usuario = "ftpuser";
        public const string Senha = "ftpsenha";
        public const string SenhaWS = "senha-ws-dos-testes";

        /// <summary>
        /// Runs before every test, so each one starts with none of the folders earlier runs left
        /// behind and with no saved settings.
        /// </summary>
        public static void Limpar()
        {
            foreach (var pasta in new[] { "integracao-plugin", "conversoes-systosaurus", "estoque", "enviosFtp", "tmpCarga" })
                if (Directory.Exists(Path.Combine(RegistroFunctions.CurrentDirectory, pasta)))
                    Directory.Delete(Path.Combine(RegistroFunctions.CurrentDirectory, pasta), true);
            new RegistroFunctions().RemoverConfigurações();
            // The password check refuses every password while this variable is unset. Setting it
            // is what lets SenhaWS be accepted.
            Environment.SetEnvironmentVariable("ZENLENEX_SENHA_WS", SenhaWS);
        }

        /// <summary>
        /// Every call signs in afresh. Without an argument it uses the right password, even after
        /// Configurar saved a wrong one.
        /// </summary>
        public static FtpClient Cliente(string senha = Senha) => new FtpClient().BaseAddress(Ftp).AddUser(Usuario).AddPassword(senha);

        /// <summary>
        /// Saves the settings with a new read and write channel on the FTP server and returns them.
        /// </summary>
        public static ConfigModel Configurar(string hora = "00:00", bool limpar = false, string senha = Senha)
        {
            // A fresh Guid in each channel name keeps a test from seeing files that other tests or
            // runs left on the shared server.
            var config = new ConfigModel(Ftp, Usuario, senha, "carga-" + Guid.NewGuid().ToString("N"),
                "mov-" + Guid.NewGuid().ToString("N"), hora, limpar, true);
            // The channels are created with the right password, so they exist even when the
            // settings saved below hold a wrong one.
            Cliente().CreateDirectoryIfNotExists(config.CanalDeLeitura);
            Cliente().CreateDirectoryIfNotExists(config.CanalDeEscrita);
            new RegistroFunctions().ConcluirConfiguracoes(config);
            return config;
        }

        public static byte[] Gzip(string xml) => Zip.ComprimirArquivo(Encoding.UTF8.GetBytes(xml));

        /// <summary>
        /// Throws on a null reply, so tests call it only on answers that succeeded.
        /// </summary>
        public static XElement Abrir(byte[] resposta) => XElement.Parse(Encoding.UTF8.GetString(Zip.DescomprimirArquivo(resposta)));

        /// <summary>
        /// arquivoXml is inserted as markup, not escaped, so the terminal document arrives as child
        /// elements. IdReg and ChaveTerminal are new on every call.
        /// </summary>
        public static string Mensagem(string arquivoXml, string dominio = "loja") =>
            $"<xmlIntegracao><Dominio>{dominio}</Dominio><IdLoja>1</IdLoja><IdCaixa>1</IdCaixa><IdReg>{Guid.NewGuid()}</IdReg>" +
            $"<ArquivoXml>{arquivoXml}</ArquivoXml><ChaveTerminal>{Guid.NewGuid()}</ChaveTerminal><TpLanc>1</TpLanc><TpArqXml>1</TpArqXml></xmlIntegracao>";

        /// <summary>
        /// A finished NFC-e sale of two items (2 x 5.00 and 1 x 3.50) paid with 13.50 in cash.
        /// </summary>
        public static string Venda(string idMov, string dhEmi = "2025-03-10T15:45:00-03:00", string indStatusFinal = "2") =>
            $"<NFe><infNFe Id=\"NFe35250312345678000190650010000001231000001238\" versao=\"4.00\">" +
            $"<ide numCaixa=\"1\" indStatusFinal=\"{indStatusFinal}\" tpMov=\"10\" idOperador=\"5\" idMov=\"{idMov}\">" +
            $"<mod>65</mod><serie>1</serie><nNF>123</nNF><dhEmi>{dhEmi}</dhEmi><verProc>1.0</verProc></ide>" +
            "<emit idLoja=\"1\"><CNPJ>12345678000190</CNPJ></emit><dest idCadastro=\"7\"><CPF>12345678909</CPF><xNome>CLIENTE</xNome></dest>" +
            Item(1, "42", "2.000", "10.00") + Item(2, "43", "1.000", "3.50") +
            "<pag><detPag idPag=\"1\" idFaturaPag=\"F1\" dVenc=\"2025-03-10\"><indPag>0</indPag><tPag>01</tPag><vPag>13.50</vPag></detPag></pag>" +
            "</infNFe></NFe>";

        /// <summary>
        /// vProd is the line total: 2.000 x 5.00 = 10.00. Together with 1.000 x 3.50 the sale comes
        /// to the 13.50 paid.
        /// </summary>
        private static string Item(int nItem, string idProduto, string qCom, string vProd) =>
            $"<det indStatus=\"0\" nItem=\"{nItem}\" idProd=\"P{nItem}\"><prod idProduto=\"{idProduto}\" idVendedor=\"3\" vCusto=\"2.00\">" +
            $"<cProd>{idProduto}</cProd><cEAN>789100000{idProduto}</cEAN><xProd>PRODUTO {idProduto}</xProd><NCM>10063021</NCM><CFOP>5102</CFOP>" +
            $"<qCom>{qCom}</qCom><vProd>{vProd}</vProd><vDesc>0.00</vDesc><vOutro>0.00</vOutro></prod>" +
            "<imposto><ICMS><ICMS00><orig>0</orig><CST>00</CST><pICMS>18.00</pICMS></ICMS00></ICMS>" +
            "<PIS><PISAliq><CST>01</CST><pPIS>1.65</pPIS></PISAliq></PIS><COFINS><COFINSAliq><CST>01</CST><pCOFINS>7.60</pCOFINS></COFINSAliq></COFINS></imposto></det>";

        /// <summary>
        /// arqXml is inserted as markup inside mov_arqXml, so a protNFe passed here is read as
        /// elements.
        /// </summary>
        public static string Status(string idMov, int tpStatus, string arqXml = "<retorno/>") =>
            $"<root><tbMovStatus><mov_idMov>{idMov}</mov_idMov><mov_tpStatus>{tpStatus}</mov_tpStatus><mov_arqXml>{arqXml}</mov_arqXml>" +
            "<sys_idInsert>9</sys_idInsert><mov_dhEmi>2025-03-10T16:00:00-03:00</mov_dhEmi></tbMovStatus></root>";

        /// <summary>
        /// The day's records kept in integracao-plugin under the given suffix (itens, fin, canc...).
        /// </summary>
        public static string[] Registros(string sufixo) =>
            new RegistroFunctions().CarregarArquivo(new DateTime(2025, 3, 10), sufixo).Where(x => x.Length > 0).ToArray();
    }
}
