/*
 * Hosts a WCF endpoint that point-of-sale clients call to read stock, fetch generated registration
 * files and send integration files. IniciarServico and FinalizarServico manage one static
 * ServiceHost, and each SyncService instance gets its own RegistroFunctions and ServiceWorker.
 * Most operations take the same path: ConverteXmlParametros turns the bytes into XML text,
 * required elements are validated, and the password is checked against the domain. The actual work
 * is then handed to ServiceWorker or to files under the program folder. The results follow one
 * convention throughout: xRetNumero 0 with a payload on success, and 1 with a message and a null
 * return on failure.
 */
using System;
using System.IO;
using System.Text;
using System.ServiceModel;
using System.Xml.Linq;
using Zenlenex_Framework.Util;
using JalviVan.Conversor.Worker;
using System.Data;
using JalviVan.Conversor.Data.Functions;
using JalviVan.Conversor.Model.Enum;
using JalviVan.Conversor.Model;
using JalviVan.Conversor.Model.Collections;
using Newtonsoft.Json;
using JalviVan.Conversor.Model.Produto.Sys;
namespace JalviVan.SysPDV.Service.servicos {
    public class SyncService : ISyncService {

        /// <summary>
        /// Each instance creates its own helpers. _registro reads the FTP configuration and saves
        /// history logs, and _serviceWorker generates and processes the conversion files.
        /// </summary>
        public readonly ServiceWorker _serviceWorker;
        public readonly RegistroFunctions _registro;

        /// <summary>
        /// The URI is read from the user-scoped ipServidor setting each time it is accessed, so it
        /// must hold a valid absolute URI before IniciarServico runs.
        /// </summary>
        public static string UrlPublish => Properties.Settings.Default.ipServidor;

        /// <summary>
        /// Holds the open host so FinalizarServico can close it; it is null while the service is
        /// stopped.
        /// </summary>
        public static ServiceHost xServicoSync;

        public static void IniciarServico() {

            // Message size and reader quotas are raised to their maximums so that large compressed
            // byte arrays are not rejected by the default binding limits.
            var xBinding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max };
            var xHost = new ServiceHost(typeof(SyncService), new Uri(UrlPublish));
            xHost.AddServiceEndpoint(typeof(ISyncService), xBinding, "");
            xHost.Open();
            // The host is stored only after Open returns, so a failed open leaves the previous
            // value in place.
            xServicoSync = xHost;
        }

        public static void FinalizarServico() {

            // The null-conditional call lets FinalizarServico run before any start, or twice in a
            // row, without throwing.
            xServicoSync?.Close();
            xServicoSync = null;
        }

        public SyncService() {
            _registro = new RegistroFunctions();
            _serviceWorker = new ServiceWorker();
        }

        /// <summary>
        /// Accepts plain or compressed XML. The first byte decides which decoding is tried first,
        /// and the other decoding is the fallback. Any exception, including from a null or empty
        /// array, leaves the result null.
        /// </summary>
        private static string ConverteXmlParametros(byte[] xBytesParametros) {

            string xRetorno = null;

            try {

                // A leading '<' suggests uncompressed XML text, so raw UTF-8 decoding is tried
                // before decompression.
                if (((char)xBytesParametros[0]).ToString() == "<") {

                    try {

                        xRetorno = Encoding.UTF8.GetString(xBytesParametros);
                    } catch {

                        xRetorno = Encoding.UTF8.GetString(Zip.DescomprimirArquivo(xBytesParametros));
                    }
                } else {

                    try {

                        xRetorno = Encoding.UTF8.GetString(Zip.DescomprimirArquivo(xBytesParametros));
                    } catch {

                        xRetorno = Encoding.UTF8.GetString(xBytesParametros);
                    }
                }
            } catch {
            }

            // For an empty array, indexing element 0 throws and null is returned. Callers then
            // pass null to XElement.Parse, which throws, and they report "Arquivo de Integração
            // Inválido."
            return xRetorno;
        }

        /// <summary>
        /// Resolves both paths to absolute form and checks that the file path starts with the
        /// folder path plus one separator, ignoring case.
        /// </summary>
        private static bool ArquivoDentroDaPasta(string xPasta, string xArquivo) {

            // Appending the separator stops a sibling folder from passing. With folder
            // C:\app\estoque, the file C:\app\estoque\12.est passes, while C:\app\estoque2\12.est
            // and C:\app\x.est fail because they do not start with C:\app\estoque\.
            var xBase = Path.GetFullPath(xPasta).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(xArquivo).StartsWith(xBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the constant 1 and checks no state, so any answer only shows that the host is
        /// reachable.
        /// </summary>
        public int RetornaStatusServico() {

            return 1;
        }

        public int retStatusServico() {

            return 1;
        }

        /// <summary>
        /// Returns the same compressed XML whatever the input. Formatting is disabled so the
        /// element text has no indentation or line breaks.
        /// </summary>
        public byte[] evSalvarRevisoesCaixa(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto) {

            xRetNumero = 0;
            xRetTexto = string.Empty;

            var xRetorno = new XElement("retSalvarRevisaoCaixa",
                                        new XElement("idCfgCad", 1000),
                                        new XElement("idCfgPro", 1001));

            return Zip.ComprimirArquivo(Encoding.UTF8.GetBytes(xRetorno.ToString(SaveOptions.DisableFormatting)));
        }

        [System.Obsolete]
        public byte[] retNNfMovimentacaoAtual(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto) {

            xRetNumero = 0;
            xRetTexto = string.Empty;

            try {

                XElement xml = null;

                // A null result from ConverteXmlParametros makes Parse throw, and that case is
                // reported as an invalid file rather than through the outer catch.
                try { xml = XElement.Parse(ConverteXmlParametros(xBytesParametros)); } catch { xRetTexto = "Arquivo de Integração Inválido."; xRetNumero = 1; return null; }

                // A missing element gives null through ?.Value, which is passed to Converte and
                // then caught by the checks below. The field checks come before the password
                // check.
                string xdominio = Converte.CString(xml.Element("Dominio")?.Value);
                int? xIdLoja = Converte.CIntNullable(xml.Element("IdLoja")?.Value);
                int xTpMov = Converte.CInt(xml.Element("TpMov")?.Value);
                int xNrCaixa = Converte.CInt(xml.Element("NumCaixa")?.Value);

                if (xdominio.Length == 0) {

                    xRetNumero = 1;
                    xRetTexto = "Domínio não Informado";
                    return null;
                }

                if (xTpMov <= 0) {

                    xRetNumero = 1;
                    xRetTexto = "O Tipo da Movimentação não foi Informado";
                    return null;
                }

                if (Converte.CInt(xIdLoja) <= 0) {

                    xRetNumero = 1;
                    xRetTexto = "O Id da Loja não foi Informado";
                    return null;
                }

                // The password is validated against the domain taken from the request.
                if (!clPropriedades.Registro_ValidarSenhaWS(xSenha, xdominio)) {

                    xRetNumero = 1;
                    xRetTexto = "Senha de Consumo de WebService informada é inválida";
                    return null;
                }

                #region [ Processamento ]

                xRetNumero = 1;
                xRetTexto = "Método não Implementado";
                return null;

                #endregion
            } catch(Exception ex) {

                // Any unexpected exception becomes result code 1, with the exception message
                // appended to the text.
                xRetNumero = 1;
                xRetTexto = "Erro ao Executar o Serviço. Detalhe: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Reads a product's stock balance from a JSON file named after the product in the estoque
        /// folder. A missing file reports a balance of 0, and the answer is compressed XML.
        /// </summary>
        public byte[] retProdutoEstoque(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto) {

            xRetNumero = 0;
            xRetTexto = string.Empty;

            try {

                XElement xml = null;

                try { xml = XElement.Parse(ConverteXmlParametros(xBytesParametros)); } catch { xRetTexto = "Arquivo de Integração Inválido."; xRetNumero = 1; return null; }

                string xdominio = Converte.CString(xml.Element("Dominio")?.Value);
                int xIdProduto = Converte.CInt(xml.Element("IdProduto")?.Value);
                string xCodProduto = Converte.CString(xml.Element("CodProduto")?.Value);

                if (xdominio.Length == 0) {

                    xRetNumero = 1;
                    xRetTexto = "Domínio não Informado";
                    return null;
                }

                // Either a positive IdProduto or a non-empty CodProduto is enough.
                if (xIdProduto <= 0 && xCodProduto.Length == 0) {

                    xRetNumero = 1;
                    xRetTexto = "O Produto não foi Informado";
                    return null;
                }

                if (!clPropriedades.Registro_ValidarSenhaWS(xSenha, xdominio)) {

                    xRetNumero = 1;
                    xRetTexto = "Senha de Consumo de WebService informada é inválida";
                    return null;
                }

                #region [ Processamento ]

                var xSaldo = 0.0m;
                // A positive id wins over the code. For example, IdProduto 0 with CodProduto "ABC"
                // reads estoque\ABC.est, while IdProduto 15 reads estoque\15.est even if a code is
                // also sent.
                var xCodigo = xIdProduto <= 0 ? xCodProduto : xIdProduto.ToString();
                var xPastaEstoque = Path.Combine(RegistroFunctions.CurrentDirectory, "estoque");
                var xArqEstoque = Path.Combine(xPastaEstoque, xCodigo + ".est");

                // The product code comes from the request and goes into a file name, so the
                // combined path is checked to stay inside the estoque folder; a code such as
                // "..\x" is rejected here.
                if (!ArquivoDentroDaPasta(xPastaEstoque, xArqEstoque)) {

                    xRetNumero = 1;
                    xRetTexto = "O Produto informado é inválido";
                    return null;
                }

                // Without a stock file the balance stays 0 and the response still reports success.
                if (File.Exists(xArqEstoque)) {

                    try {

                        var xObjEstoque = File.ReadAllText(xArqEstoque);
                        // Dots in the stored balance are replaced with commas before
                        // Converte.ToDecimal parses it.
                        xSaldo = Converte.ToDecimal(JsonConvert.DeserializeObject<EstoqueSysModel>(xObjEstoque).SaldoDoEStoque.Replace(".", ","), 10);
                    } catch (Exception ex) {

                        // A stock file that cannot be read or parsed is deleted before the
                        // exception is rethrown. The outer catch then returns code 1, and the next
                        // request for that product finds no file and reports 0.
                        File.Delete(xArqEstoque);
                        throw ex;
                    }
                }
                
                // idLoja is always "1", and both the id and code attributes carry the same xCodigo
                // value.
                var xRetorno = new XElement("retProdutoEstoque",
                                            new XElement("EstoqueLoja",
                                                new XAttribute("idLoja", "1"),
                                                new XAttribute("pro_idProduto", xCodigo),
                                                new XAttribute("pro_codProduto", xCodigo),
                                                new XAttribute("pro_descProduto", "Produto " + xCodigo),
                                                new XAttribute("fant", "Estoque Físico"),
                                                new XAttribute("qSaldo", xSaldo)));
                
                xRetNumero = 0;
                xRetTexto = "Consulta Realizada com Sucesso";

                return Zip.ComprimirArquivo(Encoding.UTF8.GetBytes(xRetorno.ToString()));

                #endregion
            } catch (Exception ex) {

                xRetNumero = 1;
                xRetTexto = "Erro ao Executar o Serviço. Detalhe: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Validates the request and the FTP configuration, then asks ServiceWorker to generate the
        /// conversion file and returns its bytes. Unlike the other operations, a password failure
        /// or any error is also written to the history log.
        /// </summary>
        public byte[] retCadastros(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto) {

            xRetNumero = 0;
            // The success message is preset, so it remains only if no failure branch overwrites
            // it.
            xRetTexto = "Arquivo gerado com sucesso";

            try {

                XElement xml = null;

                try { xml = XElement.Parse(ConverteXmlParametros(xBytesParametros)); } catch { xRetTexto = "Arquivo de Integração Inválido."; xRetNumero = 1; return null; }

                string xdominio = Converte.CString(xml.Element("Dominio")?.Value);
                int? xTpArquivo = Converte.CIntNullable(xml.Element("TpArquivo")?.Value);
                Guid? xChaveCaixa = Converte.CGuid(xml.Element("ChaveCaixa")?.Value);
                int? xTpSync = Converte.CInt(xml.Element("TpSync")?.Value);
                DateTime? xDhReferencia = Converte.CDate((xml.Element("DhReferencia")?.Value), false);

                if (xdominio.Length == 0) {

                    xRetNumero = 1;
                    xRetTexto = "Domínio não Informado";
                    return null;
                }

                if (xTpArquivo == null) {

                    xRetNumero = 1;
                    xRetTexto = "Tipo de Arquivo não Informado";
                    return null;
                }

                if (xChaveCaixa == null) {

                    xRetNumero = 1;
                    xRetTexto = "Chave do Caixa não Informada";
                    return null;
                }

                if (xTpSync == null) {

                    xRetNumero = 1;
                    xRetTexto = "Tipo de Sincronização não Informado";
                    return null;
                }

                // A missing or unparsable DhReferencia falls back to fifty years before the
                // current time.
                if (xDhReferencia == null) {
                    xDhReferencia = DateTime.Now.AddYears(-50);
                }

                var xLog = new LogConversoesCollection();

                // A password failure is logged as a failed conversion and saved to history before
                // returning.
                if (!clPropriedades.Registro_ValidarSenhaWS(xSenha, xdominio)) {

                    xRetNumero = 1;
                    xRetTexto = "Senha de Consumo de WebService informada é inválida";

                    xLog.Salvar("Erro ao Executar o Serviço", "Senha de Consumo de WebService informada é inválida", EnumStatusConversao.Falha);
                    xLog.Fechar("Houveram problemas durante o processamento de cadastros", string.Empty);
                    _registro.SalvarHistorico(xLog);

                    return null;
                }

                // The configuration is read first, and then EstaConfigurado is checked. The FTP
                // address, user, password and read channel of the returned object feed the file
                // generation.
                var xObjCfg = _registro.LerConfiguracoes();

                if (!_registro.EstaConfigurado) {

                    xRetNumero = 1;
                    xRetTexto = "Configurações de FTP não foram definidas no arquivo: " + _registro.CaminhoArqConversor;

                    xLog.Salvar("Não configurado", "Credenciais de FTP não estão definidas! Acesse o menu de configuração", EnumStatusConversao.Falha);
                    xLog.Fechar("Houveram problemas durante o processamento de cadastros", string.Empty);
                    _registro.SalvarHistorico(xLog);

                    return null;
                }

                // Only the first item of the tuple is returned, and xRetNumero stays 0.
                var xRetorno = _serviceWorker.GerarArquivoConversao(xObjCfg.FTP, xObjCfg.Usuario, xObjCfg.Senha, xObjCfg.CanalDeLeitura);
                    
                return xRetorno.Item1;
            } catch (Exception ex) {

                xRetNumero = 1;
                xRetTexto = "Erro ao Executar o Serviço. Detalhe: " + ex.Message;

                // A new log is created here because the one from the try block is out of scope.
                // Every unexpected error is therefore saved to history.
                var xLog = new LogConversoesCollection();
                xLog.Salvar("Erro ao Executar o Serviço", ex.Message, EnumStatusConversao.Falha);
                xLog.Fechar("Erro ao processar sua requisição", ex.Message);
                _registro.SalvarHistorico(xLog);

                return null;
            }
        }
        /// <summary>
        /// Validates the envelope and the FTP configuration, then passes the embedded ArquivoXml
        /// element to ServiceWorker.ProcessarArquivo and returns its result directly.
        /// </summary>
        public byte[] envArqIntegracao(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto) {

            xRetNumero = 0;
            xRetTexto = "Arquivo gerado com sucesso";

            try {

                XElement xml = null;

                try { xml = XElement.Parse(ConverteXmlParametros(xBytesParametros)); } catch { xRetTexto = "Arquivo de Integração Inválido."; xRetNumero = 1; return null; }

                string xdominio = Converte.CString(xml.Element("Dominio")?.Value);
                int xIdLoja = Converte.CInt(xml.Element("IdLoja")?.Value);
                int xIdCaixa = Converte.CInt(xml.Element("IdCaixa")?.Value);
                Guid? xIdReg = Converte.CGuid(xml.Element("IdReg")?.Value);
                XElement xArquivoXml = xml.Element("ArquivoXml");
                string xChaveTerminal = Converte.CString(xml.Element("ChaveTerminal")?.Value);
                int? xTpLanc = Converte.CIntNullable(xml.Element("TpLanc")?.Value);
                int? xTpArqXml = Converte.CIntNullable(xml.Element("TpArqXml")?.Value);
                
                if (xdominio.Length == 0) {

                    xRetNumero = 1;
                    xRetTexto = "Domínio não Informado";
                    return null;
                }

                // An ArquivoXml element that exists but has no child nodes, such as an empty tag,
                // is treated as missing.
                if (xArquivoXml == null || xArquivoXml.FirstNode == null) {

                    xRetNumero = 1;
                    xRetTexto = "ArquivoXml não Informado";
                    return null;
                }

                if (xChaveTerminal.Length == 0) {

                    xRetNumero = 1;
                    xRetTexto = "ChaveTerminal não Informado";
                    return null;
                }

                if (xTpLanc == null) {

                    xRetNumero = 1;
                    xRetTexto = "TpLanc não Informado";
                    return null;
                }

                if (xTpArqXml == null) {

                    xRetNumero = 1;
                    xRetTexto = "TpArqXml não Informado";
                    return null;
                }

                if (!clPropriedades.Registro_ValidarSenhaWS(xSenha, xdominio)) {

                    xRetNumero = 1;
                    xRetTexto = "Senha de Consumo de WebService informada é inválida";
                    return null;
                }

                var xLog = new LogConversoesCollection();

                // LerConfiguracoes is called before EstaConfigurado is read, as in retCadastros.
                // Its return value is not kept here because ProcessarArquivo receives only the
                // XML.
                _registro.LerConfiguracoes();

                if (!_registro.EstaConfigurado) {

                    xRetNumero = 1;
                    xRetTexto = "Não configurado";

                    xLog.Salvar("Não configurado", "Credenciais de FTP não estão definidas! Acesse o menu de configuração", EnumStatusConversao.Falha);
                    xLog.Fechar("Houveram problemas durante o processamento de cadastros", string.Empty);
                    _registro.SalvarHistorico(xLog);

                    return null;
                }

                // The element is passed with its content still embedded, not as serialized text.
                return _serviceWorker.ProcessarArquivo(xArquivoXml);
            } catch(Exception ex) {

                xRetNumero = 1;
                xRetTexto = "Erro ao Executar o Serviço. Detalhe: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Unlike the other operations, this one does not go through ConverteXmlParametros. It
        /// always decompresses, so uncompressed XML is reported as an invalid file.
        /// </summary>
        public byte[] evProcessarFidelidade(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto) {
            xRetNumero = 0;
            xRetTexto = "Fidelidade processado com sucesso!";

            try {

                try { XElement.Parse(Encoding.UTF8.GetString(Zip.DescomprimirArquivo(xBytesParametros))); } catch { xRetTexto = "Arquivo de Integração Inválido."; xRetNumero = 1; return null; }

                xRetNumero = 1;
                xRetTexto = "Método não Implementado";
                return null;
            } catch (Exception ex) {

                xRetNumero = 1;
                xRetTexto = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// The out parameters are not preset; every return path assigns both of them.
        /// </summary>
        public byte[] retFidelidadePendente(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto) {

            try {

                #region [ Valida o XML e Grava a Solicitação ]

                try { XElement.Parse(ConverteXmlParametros(xBytesParametros)); } catch { xRetTexto = "Arquivo de Integração Inválido."; xRetNumero = 1; return null; }

                xRetNumero = 1;
                xRetTexto = "Método não Implementado";
                return null;

                #endregion
            } catch (Exception ex) {

                xRetNumero = 1;
                xRetTexto = "Erro ao Executar o Serviço. Detalhe: " + ex.Message;
                return null;
            }
        }

        public byte[] evSalvarPagamentoFinanceiro(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto) {

            try {

                XElement xml = null;

                try { xml = XElement.Parse(ConverteXmlParametros(xBytesParametros)); } catch { xRetTexto = "Arquivo de Integração Inválido."; xRetNumero = 1; return null; }

                xRetNumero = 1;
                xRetTexto = "Método não Implementado";
                return null;

            } catch (Exception ex) {

                xRetNumero = 1;
                xRetTexto = "Não foi possível efetuar o pagamento. " + ex.Message;
                return null;
            }
        }

        public byte[] evDeletarPagamentoFinanceiro(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto) {

            try {

                XElement xml = null;

                try { xml = XElement.Parse(ConverteXmlParametros(xBytesParametros)); } catch { xRetTexto = "Arquivo de Integração Inválido."; xRetNumero = 1; return null; }

                // Passing null for a missing IdFinPag, instead of calling ToGuid, leaves xIdFinPag
                // without a value. That case is answered with "Pagamento não Informado".
                var xValorIdFinPag = xml.Element("IdFinPag")?.Value;
                var xIdFinPag = xValorIdFinPag == null ? null : Converte.ToGuid(xValorIdFinPag);
                int xIdMaster = Converte.CInt(xml.Element("IdMaster")?.Value);
                int xIdLoja = Converte.CInt(xml.Element("IdLoja")?.Value);

                if (!xIdFinPag.HasValue) {

                    xRetNumero = 1;
                    xRetTexto = "Pagamento não Informado";
                    return null;
                }

                xRetNumero = 1;
                xRetTexto = "Método não Implementado";
                return null;
            } catch (Exception ex) {

                xRetNumero = 1;
                xRetTexto = "Não foi possível deletar o pagamento. " + ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Refuses every call with code 1 and a fixed message, without reading the parameters.
        /// </summary>
        public byte[] evSalvarMovStatus(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto) {

            xRetNumero = 1;
            xRetTexto = "Busca de Vendas Online não permitida para este tipo de Ponto de Venda";
            return null;
        }
        /// <summary>
        /// Same fixed refusal as evSalvarMovStatus.
        /// </summary>
        public byte[] retMovimentacoes(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto) {

            xRetNumero = 1;
            xRetTexto = "Busca de Vendas Online não permitida para este tipo de Ponto de Venda";
            return null;
        }
    }
}
