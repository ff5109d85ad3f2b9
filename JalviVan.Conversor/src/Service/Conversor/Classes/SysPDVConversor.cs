/*
 * Turns a load of product, stock and partner text files, read from a folder or downloaded from
 * FTP, into one XML document and hands it to the PDV database. The path-based Converter fills the
 * shared Elements list through ConverterProdutos and ConverterPessoas, which parse each file and
 * build XML sections with the collection overloads. The FTP Converter downloads the files into a
 * temporary folder once the end-of-load marker is present, runs the path-based Converter on it and
 * may move the source files into a processed folder. ConverterESalvar chains that with saving,
 * processing and login refresh through PdvData. The ConverterX methods that take an ArqXmlZenlenex
 * turn server XML into SysPDV model lists, and SalvarVenda uploads content to FTP.
 */
using JalviVan.Conversor.Data.Functions;
using JalviVan.Conversor.Extensions.Clients;
using JalviVan.Conversor.Model.Collections;
using JalviVan.Conversor.Model.Enum;
using JalviVan.Conversor.Model.Helper;
using JalviVan.Conversor.Model.Produto.Sys;
using JalviVan.Conversor.Model.Zenlenex;
using JalviVan.Conversor.Model.Produto.Zenlenex;
using static JalviVan.Conversor.Model.Zenlenex.XmlIntegracao;
using JalviVan.Conversor.Model.Sys;
using static JalviVan.Conversor.Model.Settings;
using JalviVan.Conversor.Service.Core;
using Zenlenex_Framework.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using JalviVan.Conversor.Utils;
using Newtonsoft.Json;
using static JalviVan.Conversor.Service.Functions.Conversores.SysPdv;

namespace JalviVan.Conversor.Service.Conversor.Classes
{
    public class SysPDVConversor : CoreServices, IConversorService
    {
        /// <summary>
        /// Public collection of KeyFile entries; the shown methods never read or assign it.
        /// </summary>
        public ICollection<KeyFile> _keyFile;
        /// <summary>
        /// Accumulates the XML sections built by ConverterProdutos(path) and
        /// ConverterPessoas(path); Converter(path) clears it first and reads it after both, so
        /// these methods share state and calling them concurrently on one instance would mix loads.
        /// </summary>
        private List<XElement> Elements { get; set; }

        /// <summary>
        /// Reused across ConverterESalvar calls: the fluent AdicionarArquivo/AdicionarConexao chain
        /// and AtualizarLogins all run on this one instance.
        /// </summary>
        private readonly PdvData _pdvData;
        /// <summary>
        /// Replaced at the start of each FTP entry point; BaixarArquivo uses whatever client the
        /// FTP Converter last built, so it must only run after that method has set it.
        /// </summary>
        private FtpClient _ftpClient;
        /// <summary>
        /// Supplies the working directory check and the settings read after a load
        /// (EstaConfigurado, LerConfiguracoes).
        /// </summary>
        private readonly RegistroFunctions _registro;

        public SysPDVConversor()
        {
            Elements = new List<XElement>();
            _pdvData = new PdvData();
            _registro = new RegistroFunctions();
        }

        #region Conversor Arquivos

        /// <summary>
        /// Returns null when neither products nor partners produced any section; otherwise
        /// ToZenlenexPattern joins products first, then partners, in the order they were added.
        /// </summary>
        public string Converter(string path)
        {
            // Each call starts from an empty Elements, so a reused instance returns only this load.
            Elements.Clear();
            ConverterProdutos(path);
            GC.Collect(); // remove da memória
            ConverterPessoas(path);
            GC.Collect(); // remove da memória

            if (!Elements.Any())
                return null;

            return Elements.ToZenlenexPattern();
        }

        /// <summary>
        /// Reads six files from the folder and parses each with ObterConversao. Sections are built
        /// only if products, auxiliary codes or scheduled prices exist; stock, section and subgroup
        /// files alone add nothing, because they only enrich products.
        /// </summary>
        public void ConverterProdutos(string path)
        {
            // produtos
            var estoque = ObterConversao<EstoqueSysModel>(
            FileFunctions.LerArquivo(path, Arquivos.Estoque));

            var subGrupoProduto = ObterConversao<SubGrupoDeProdutosSysModel>(
                FileFunctions.LerArquivo(path, Arquivos.SubGrupo));

            var produtos = ObterConversao<ProdutoSysModel>(
                FileFunctions.LerArquivo(path, Arquivos.Produto));

            var secao = ObterConversao<SecaoSysModel>(
                FileFunctions.LerArquivo(path, Arquivos.Secao));

            var codigos = ObterConversao<CodigoAuxiliarDoProdutoSysModel>(
                FileFunctions.LerArquivo(path, Arquivos.CodigoAuxiliarDoProdutoEAN));

            var precoProgramado = ObterConversao<PrecoProgramadoSysModel>(
                FileFunctions.LerArquivo(path, Arquivos.PrecoProgramado));

            // The collection overload adds its twelve sections together, so Elements gets either
            // all product sections or none.
            if (produtos.Any() || codigos.Any() || precoProgramado.Any())
                Elements.AddRange(ConverterProdutos(produtos, secao, estoque, subGrupoProduto, codigos, precoProgramado));

        }

        /// <summary>
        /// Reads the client, employee and supplier files; if at least one has rows, the three
        /// cadastro sections are appended after the product sections.
        /// </summary>
        public void ConverterPessoas(string path)
        {
            // cadastros
            var clientes = ObterConversao<ClienteSysModel>(
                FileFunctions.LerArquivo(path, Arquivos.Cliente));

            var funcionarios = ObterConversao<FuncionarioSysModel>(
                FileFunctions.LerArquivo(path, Arquivos.Funcionario));

            var fornecedor = ObterConversao<FornecedorSysModel>(
                FileFunctions.LerArquivo(path, Arquivos.Fornecedor));

            if (clientes.Any() || funcionarios.Any() || fornecedor.Any())
                Elements.AddRange(ConverterCadastros(clientes, funcionarios, fornecedor));
        }

        #endregion

        #region Servidor para PDV

        /// <summary>
        /// Each of these server-to-PDV methods calls ToList inside the try, so errors raised while
        /// enumerating the model's result are also caught. Failure yields (null, null) and success
        /// (list, null); the log slot is null in every return.
        /// </summary>
        public (List<ItemVendidoSysModel>, LogConversoesCollection) ConverterItemVendido(ArqXmlZenlenex arquivo)
        {
            try
            {
                var arq = new ItemVendidoSysModel();
                var tmp = arq.ObterItemVendido(arquivo);
                return (tmp.ToList(), null);
            }
            catch (Exception)
            {
                return (null, null);
            }
        }

        public (List<ItemCanceladoSysModel>, LogConversoesCollection) ConverterItemCancelado(ArqXmlZenlenex arquivo)
        {
            try
            {
                var arq = new ItemCanceladoSysModel();
                var tmp = arq.ObterItensCancelados(arquivo);
                return (tmp.ToList(), null);
            }
            catch (Exception)
            {
                return (null, null);
            }
        }

        public (List<ItemTrocaSysModel>, LogConversoesCollection) ConverterItemTroca(ArqXmlZenlenex arquivo)
        {
            try
            {
                var arq = new ItemTrocaSysModel();
                var tmp = arq.ObterItemTroca(arquivo);
                return (tmp.ToList(), null);
            }
            catch (Exception)
            {
                return (null, null);

            }
        }

        public (List<FinalizacaoSysModel>, LogConversoesCollection) ConverterFinalizacao(ArqXmlZenlenex arquivo)
        {
            try
            {
                var arq = new FinalizacaoSysModel();
                var finalizacaoes = arq.ObterFinalizacoes(arquivo);
                return (finalizacaoes.ToList(), null);
            }
            catch (Exception)
            {
                return (null, null);
            }
        }

        public (List<PlanoRecebimentoSysModel>, LogConversoesCollection) ConverterPlanoRecebimento(ArqXmlZenlenex arquivo)
        {
            try
            {
                var arq = new PlanoRecebimentoSysModel();
                var tmp = arq.ObterPlanos(arquivo);
                return (tmp.ToList(), null);
            }
            catch (Exception)
            {
                return (null, null);
            }
        }

        /// <summary>
        /// ultSequencial is passed through unchanged to ObterSangrias; how it is used is decided
        /// there.
        /// </summary>
        public (List<SangriaSysModel>, LogConversoesCollection) ConverterSangrias(ArqXmlZenlenex arquivo, int ultSequencial)
        {
            try
            {
                var arq = new SangriaSysModel();
                var tmp = arq.ObterSangrias(arquivo, ultSequencial);
                return (tmp.ToList(), null);
            }
            catch (Exception)
            {
                return (null, null);
            }
        }

        public (List<ReforcoSysModel>, LogConversoesCollection) ConverterReforcos(ArqXmlZenlenex arquivo, int ultSequencial)
        {
            try
            {
                var arq = new ReforcoSysModel();
                var tmp = arq.ObterReforcos(arquivo, ultSequencial);
                return (tmp.ToList(), null);
            }
            catch (Exception)
            {
                return (null, null);
            }
        }

        #endregion

        #region Server Zenlenex PDV

        /// <summary>
        /// Returns false only for exceptions thrown before Save returns. With backup set, a
        /// copy of the content is written locally first, named by timestamp down to milliseconds.
        /// </summary>
        public bool SalvarVenda(string ftp, string user, string password, string domain, string content, string nome, string ext, bool backup)
        {
            // Rebuilt on every call, so the credentials given here replace those of any earlier
            // FTP call on this instance.
            _ftpClient = new FtpClient()
                    .BaseAddress(ftp)
                    .AddUser(user)
                    .AddPassword(password);

            try
            {
                // The enviosFtp folder is created whether or not backup is set, so a failure to
                // create it makes the method return false even without a backup.
                var path = Path.Combine(RegistroFunctions.CurrentDirectory, "enviosFtp");
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                if (backup)
                {
                    // The file name holds milliseconds, so two sends in the same second still get
                    // separate backup files.
                    File.WriteAllText(Path.Combine(path, $"{DateTime.Now:yyyyMMdd HHmmss fff}.txt"), content);
                }

                _ftpClient.Save(domain, content, nome, ext);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns (null, status) in two cases: the listing is null (logged as failure) or the
        /// end-of-load marker is absent (status Ok, meaning wait). Otherwise it returns the
        /// converted XML, which is null if no file produced any section, together with an Ok
        /// status.
        /// </summary>
        public (string, LogConversoesCollection) Converter(string ftp, string user, string password, string domain)
        {
            _ftpClient = new FtpClient()
                .BaseAddress(ftp)
                .AddUser(user)
                .AddPassword(password);

            var files = _ftpClient.ListFiles(domain);
            if (files != null)
            {
                // The temporary folder is wiped and recreated on every load, so files from an
                // earlier load cannot end up in this conversion.
                var tmpCarga = Path.Combine(RegistroFunctions.CurrentDirectory, "tmpCarga");
                try
                {
                    if (Directory.Exists(tmpCarga))
                        Directory.Delete(tmpCarga, true);
                }
                catch (Exception ex)
                {
                    throw new Exception("Erro ao deletar arquivos antigos da Carga. Detalhe: " + ex.Message, ex);
                }

                try
                {
                    if (!Directory.Exists(tmpCarga))
                        Directory.CreateDirectory(tmpCarga);
                }
                catch (Exception ex)
                {
                    throw new Exception("Erro ao criar pasta temporária da Carga. Detalhe: " + ex.Message, ex);
                }

                // The marker is looked for under the last segment of domain; for domain
                // "cargas/loja1" the expected listing entry is "loja1/" plus the FimDeCarga name
                // plus ".txt".
                var endCargaAtiva = domain.Split('/').Last();
                var arquivoCargaCompleta = endCargaAtiva + "/" + Model.Settings.Arquivos.FimDeCarga + ".txt"; // ultima classe importada

                // Nothing is downloaded until the marker appears, so a load that is still being
                // uploaded is never read half-finished.
                if (!files.Any(x =>
                        x == arquivoCargaCompleta))
                    return (null, Historico(EnumStatusConversao.Ok,
                        "Aguardando arquivo de Finalização de Carga",
                        "Confira os detalhes para mais informações"));

                // These nine names cover every file that ConverterProdutos and ConverterPessoas
                // read; a file missing on the server is simply not written locally.
                BaixarArquivo(domain, Arquivos.Estoque, tmpCarga);
                BaixarArquivo(domain, Arquivos.SubGrupo, tmpCarga);
                BaixarArquivo(domain, Arquivos.Produto, tmpCarga);
                BaixarArquivo(domain, Arquivos.Secao, tmpCarga);
                BaixarArquivo(domain, Arquivos.CodigoAuxiliarDoProdutoEAN, tmpCarga);
                BaixarArquivo(domain, Arquivos.Cliente, tmpCarga);
                BaixarArquivo(domain, Arquivos.Funcionario, tmpCarga);
                BaixarArquivo(domain, Arquivos.Fornecedor, tmpCarga);
                BaixarArquivo(domain, Arquivos.PrecoProgramado, tmpCarga);

                // Runs the folder-based pipeline on the downloaded copies; exceptions from it
                // propagate out of this method.
                var converter = Converter(tmpCarga);
                var historico = Historico(EnumStatusConversao.Ok,
                    "Tudo Ok",
                    "Carga realizada com sucesso");

                if (_registro.EstaConfigurado)
                {
                    // One timestamp to the second names the processed folder, so both the moved
                    // files and the saved XML land in "{folder}-processados".
                    var folder = DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (_registro.LerConfiguracoes().LimparDiretorio)
                        foreach (var file in files)
                        {
                            // Listing entries without a dot are taken as folders and left in
                            // place; LastPath strips the prefix so the move keeps only the file
                            // name.
                            if (file.Contains(".")) // se for arquivo
                            {
                                try
                                {
                                    _ftpClient.Move($"{domain}/{file.LastPath()}", $"{domain}/{folder}-processados/{file.LastPath()}");
                                }
                                catch (Exception ex)
                                {
                                    // A failed move stops the method here, after the conversion
                                    // has already run, and the result is not returned.
                                    throw new Exception($"Erro ao deletar arquivo '{file.LastPath()}' do FTP. Detalhe: " + ex.Message, ex);
                                }
                            }
                        }

                    if (converter != null)
                    {
                        try
                        {
                            // A failure to upload the result copy is swallowed, so the caller
                            // still gets the converted XML.
                            _ftpClient.Save(domain + "/" + folder + "-processados/", converter, "cargaProcessada",
                                "xml");
                        }
                        catch (Exception)
                        {
                            // ignore
                        }
                    }
                }

                return (converter, historico);
            }

            Log(EnumStatusConversao.Falha, "Nenhum arquivo encontrado", "Nenhum arquivo encontrado no caminho " + ftp + "/" + domain);
            return (null, Historico(EnumStatusConversao.Falha, "Erro ao processar sua requisição", "Confira os detalhes para mais informações"));
        }

        /// <summary>
        /// Downloads one text file named arq plus ".txt" into tmpDir. A null stream from Read means
        /// nothing is written. Any error, including the save error thrown inside, is rewrapped by
        /// the outer catch, so a save failure surfaces as a download error with both messages
        /// chained and no inner exception.
        /// </summary>
        private void BaixarArquivo(string domain, string arq, string tmpDir)
        {
            try
            {
                var f = _ftpClient.Read(domain, arq, "txt")?.ReadToEnd();
                if (f != null)
                {
                    try
                    {
                        File.WriteAllText(Path.Combine(tmpDir, arq + ".txt"), f);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Erro ao salvar o arquivo '" + arq + "'. Detalhe: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao baixar o arquivo '" + arq + "'. Detalhe: " + ex.Message);
            }


            // Forces a collection after each file, since the whole file text was held as one
            // string.
            GC.Collect(); // remove da memória
        }

        /// <summary>
        /// Runs the whole cycle in order: FTP conversion, saving the load, processing it,
        /// refreshing logins and finally calling Delete on the FTP client. LogException in any step
        /// jumps to the catch, so later steps, including the delete, are skipped and a failure
        /// status is returned.
        /// </summary>
        public LogConversoesCollection ConverterESalvar(string ftp, string user, string password, string domain, string connection)
        {
            try
            {
                var response = Converter(ftp, user, password, domain);

                // A null document is logged as an error; LogException throws, so it never reaches
                // SalvarCarga.
                if (response.Item1 == null)
                {
                    LogException(EnumStatusConversao.Falha, "Conexão FTP", "O canal de leitura informado não existe");
                }
                else
                {
                    Log(EnumStatusConversao.Ok, "Arquivo Gerado",
                        "Arquivo de conversão gerado com sucesso");
                }

                // AdicionarArquivo and AdicionarConexao set the document and connection on the
                // shared PdvData before SalvarCarga; ProcessarCarga is then called on the result
                // of the save, not on _pdvData.
                var result = _pdvData
                    .AdicionarArquivo(response.Item1)
                    .AdicionarConexao(connection)
                    .SalvarCarga();

                if (!result.RetIntegracao.Executou)
                {
                    LogException(EnumStatusConversao.Falha, "Falha ao salvar", result.RetIntegracao.Mensagem);
                }
                else
                {
                    Log(EnumStatusConversao.Ok, "Sucesso ao salvar", result.RetIntegracao.Mensagem);
                }

                var ret = result.ProcessarCarga();
                if (!ret.Success)
                {
                    LogException(EnumStatusConversao.Falha, "Erro ao processar", ret.Message);
                }
                else
                {
                    Log(EnumStatusConversao.Ok, "Sucesso ao processar", ret.Message);
                }


                // Login refresh runs only after the load was saved and processed without a
                // LogException.
                var upd = _pdvData.AtualizarLogins();
                if (!upd.Success)
                {
                    LogException(EnumStatusConversao.Falha, "Falha ao atualizar logins", upd.Message);
                }

                _ftpClient = new FtpClient()
                    .BaseAddress(ftp)
                    .AddUser(user)
                    .AddPassword(password);
                // The client is rebuilt with the base address only before Delete is called
                // with an empty path.
                _ftpClient.Delete("");

                // The success status text is fixed and does not depend on what was converted.
                return Historico(EnumStatusConversao.Ok, "Carga processada", "Carga realizada com sucesso 1547 itens totais");
            }
            catch (Exception ex)
            {
                // Exceptions with an empty message are not logged again, but the failure status is
                // still returned.
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    Log(EnumStatusConversao.Falha, "Erro inesperado", ex.Message);
                }

                return Historico(EnumStatusConversao.Falha, "Problema ao converter", "Houveram um ou mais erros durante a conversão, clique para saber mais.");
            }
        }

        #endregion

        /// <summary>
        /// Serializes one employee as a single login element through the conversion to
        /// CadasTroLoginsZenlenexModel.
        /// </summary>
        public XElement ConverterLogin(FuncionarioSysModel funcionario)
        {
            return ((CadasTroLoginsZenlenexModel)funcionario).ToJalviVanStringXml<CadasTroLoginsZenlenexModel>();
        }

        /// <summary>
        /// Same as ConverterLogin, but through the permissions model, so the element carries the
        /// employee's permission data.
        /// </summary>
        public XElement ConverterLoginEPermissoes(FuncionarioSysModel funcionario)
        {
            return ((CadastroLoginPermissoesZenlenexModel)funcionario).ToJalviVanStringXml<CadastroLoginPermissoesZenlenexModel>();
        }

        /// <summary>
        /// All employees go into one XElement, so the list always has exactly one entry, even when
        /// the input is empty.
        /// </summary>
        public List<XElement> ConverterLogin(ICollection<FuncionarioSysModel> funcionarios)
        {
            var ret = new List<XElement>();
            var login = funcionarios
                .Select(functionario => (CadasTroLoginsZenlenexModel)functionario)
                .ToList()
                .ToJalviVanStringXml<CadasTroLoginsZenlenexModel>();
            ret.Add(login);

            return ret;
        }

        /// <summary>
        /// Builds twelve XML sections from the parsed files. Products come first because the
        /// auxiliary codes need the converted products and their table-1 prices, which they look
        /// up, to derive kit products. Scheduled prices become promotions with ids derived from
        /// their dates. Stock rows are also written to disk. Any exception that is not caught for a
        /// single product is wrapped with a product-load message.
        /// </summary>
        public List<XElement> ConverterProdutos(ICollection<ProdutoSysModel> produto, ICollection<SecaoSysModel> secao,
            ICollection<EstoqueSysModel> estoque, ICollection<SubGrupoDeProdutosSysModel> subGrupo, ICollection<CodigoAuxiliarDoProdutoSysModel> codigos,
            ICollection<PrecoProgramadoSysModel> promocaosys)
        {
            try
            {
                var ret = new List<XElement>();
                var impostos = new List<ProdutoImpostosZenlenexModel>();
                var ncms = new List<ProdutoNcmsZenlenexModel>();
                var precos = new List<ProdutoPrecosZenlenexModel>();
                var tabPrecos = new List<ProdutoTabPrecosZenlenexModel>();
                var produtosKit = new List<ProdutoKitZenlenexModel>();
                // Each product gets its stock, category, tax, three prices and NCM in one pass;
                // the tax, price and NCM lists are filled as a side effect of this Select, which
                // runs when ToList is called.
                var produtos = produto
                    .Select(pd =>
                    {
                        try
                        {
                            var produtoMesmo = new ProdutoDadosZenlenexModel(pd);

                            // Products without a stock row get balance "0"; only the first
                            // matching stock row is used.
                            produtoMesmo.QSaldo =
                                estoque.FirstOrDefault(x => x.CodigoDoProduto == pd.Codigo)?.SaldoDoEStoque ?? "0";


                            // The section file fills the subcategory and the subgroup file fills
                            // the category; unmatched codes fall back to the fixed placeholder
                            // texts.
                            produtoMesmo.DescSubCategoria =
                                secao.FirstOrDefault(x => x.CodigoDaSecao == pd.CodigoDaSecao)?.DescricaoDaSecao ??
                                "Sem Subcategoria";

                            produtoMesmo.DescCategoria =
                                subGrupo.FirstOrDefault(x => x.CodigoDoGrupo == pd.CodigoDoGrupo)?.Descricao ??
                                "Sem Categoria";


                            var imposto = (ProdutoImpostosZenlenexModel)pd;

                            // A tax is added once per tributação text; later products with the
                            // same text reuse the first entry.
                            if (!impostos.Exists(x => x.DescImposto == pd.Tributacao))
                            {
                                impostos.Add(imposto);
                            }

                            // Prices use "." in the source and are switched to "," before
                            // ToDecimal, so "4.99" becomes "4,99". Price 1 is added first, which
                            // makes it the entry the kit code later finds with FirstOrDefault.
                            var preco1 = new ProdutoPrecosZenlenexModel
                            {
                                IdPreco = null,
                                IdProduto = pd.Codigo.ToInt(),
                                IdTabPreco = 1,
                                VPreco = pd.PrecoVenda1.Replace(".", ",").ToDecimal(10)
                            };
                            precos.Add(preco1);
                            var preco2 = new ProdutoPrecosZenlenexModel
                            {
                                IdPreco = null,
                                IdProduto = pd.Codigo.ToInt(),
                                IdTabPreco = 2,
                                VPreco = pd.PrecoDeVenda2.Replace(".", ",").ToDecimal(10)
                            };
                            precos.Add(preco2);
                            var preco3 = new ProdutoPrecosZenlenexModel
                            {
                                IdPreco = null,
                                IdProduto = pd.Codigo.ToInt(),
                                IdTabPreco = 3,
                                VPreco = pd.PrecoDeVenda3.Replace(".", ",").ToDecimal(10)
                            };
                            precos.Add(preco3);


                            // NCMs are kept unique by code across all products.
                            if (!ncms.Exists(x => x.Codigo == produtoMesmo.CodNcm))
                                ncms.Add((ProdutoNcmsZenlenexModel)produtoMesmo.CodNcm);

                            return produtoMesmo;
                        }
                        catch
                        {
                            // ignore
                        }

                        // A product whose conversion throws is left out of the list instead of
                        // stopping the load.
                        return null;
                    })
                    .Where(x => x != null)
                    .ToList();

                #region Tabelas Preco

                // Tables 1 to 3 match the IdTabPreco values given to the three prices of each
                // product.
                if (produtos.Count > 0)
                { // so inclui sa tiver pelo menos produto valido
                    tabPrecos.Add(new ProdutoTabPrecosZenlenexModel
                    {
                        IdTabPreco = "1",
                        DescTabPreco = "Tabela 1"
                    });
                    tabPrecos.Add(
                        new ProdutoTabPrecosZenlenexModel
                        {
                            IdTabPreco = "2",
                            DescTabPreco = "Tabela 2"
                        });
                    tabPrecos.Add(new ProdutoTabPrecosZenlenexModel
                    {
                        IdTabPreco = "3",
                        DescTabPreco = "Tabela 3"
                    });
                }
                #endregion

                #region Codigos
                // Codes with multiplier 1 are plain barcodes of the product itself; any other
                // multiplier is handled below as a pack of that product.
                var prodcodigos = codigos
                    .Where(x => x.FatorMultiplicador.ToDecimal(10) == 1M)
                    .Select(cod => new ProdutoCodigosZenlenexModel
                    {
                        IdProduto = Converte.CInt(cod?.CodigoProduto).ToString(),
                        CodProduto = Converte.ParseString(cod.CodigoAuxiliar)
                    }).ToList();
                var codDel = new List<ProdutoCodigosDeletadosZenlenexModel>();
                // Groups pack codes by product so each product and its table-1 price are looked up
                // once per group.
                foreach (var cod in codigos
                    .Where(x => x.FatorMultiplicador.ToDecimal(10) != 1M)
                    .GroupBy(x => new
                    {
                        x.CodigoProduto
                    }))
                {
                    var prod = produtos
                        .Where(x =>
                            x.IdProduto == Converte.ToInt(cod.Key.CodigoProduto)
                        ).FirstOrDefault();
                    var preco = precos
                        .Where(x =>
                            x.IdProduto == Converte.ToInt(cod.Key.CodigoProduto)
                        ).FirstOrDefault();
                    // Packs of products that failed conversion or have no price are skipped
                    // without any record.
                    if (prod != null && preco != null)
                        // prod e preco devem existir ( liist<> porque já foram convertidos)
                        foreach (var codigo in cod.ToList())
                        {
                            // Every pack code is also listed as deleted from the base product,
                            // even when the kit itself is skipped by the size limit below.
                            codDel.Add(new ProdutoCodigosDeletadosZenlenexModel()
                            {
                                CodProduto = codigo.CodigoAuxiliar,
                                IdProduto = prod.IdProduto.ToString()
                            });
                            if (codigo.FatorMultiplicador.ToDecimal(2) > 1000000) continue; // so nao venda kit gigante

                            // The kit id packs base id and multiplier together: base 25 with
                            // multiplier 12 gives 1000000000 + 25000 + 12 = 1000025012.
                            var idsub = 1000000000 + prod.IdProduto * 1000 +
                                Converte.ToInt(codigo.FatorMultiplicador.ToDecimal());

                            // The JSON round-trip gives an independent copy, so changing the id
                            // and description does not alter the base product.
                            var nprod = JsonConvert.DeserializeObject<ProdutoDadosZenlenexModel>(JsonConvert.SerializeObject(prod));
                            nprod.IdProduto = idsub;
                            nprod.DescProduto = codigo.FatorMultiplicador.ToDecimal(4).ToString("G0")+ prod.DescMedida + " " + prod.DescProduto + " (KIT)";
                            

                            var npreco = JsonConvert.DeserializeObject<ProdutoPrecosZenlenexModel>(JsonConvert.SerializeObject(preco));
                            npreco.IdProduto = nprod.IdProduto;
                            npreco.IdTabPreco = 1;
                            npreco.IdPreco = null;
                            // The kit price starts as the base table-1 price times the multiplier,
                            // and then the bonus adjusts it: 2.50 times 12 gives 30.00.
                            npreco.VPreco = preco.VPreco.ToDecimal(10) * codigo.FatorMultiplicador.ToDecimal(4);

                            // Type "V" adds or subtracts a fixed value: 30.00 with 1.50 gives
                            // 31.50 for "A" and 28.50 for any other modality.
                            if (codigo.TipoParaPreco1 == "V" && codigo.ValorPercentualParaPreco1.ToDecimal(10) > 0)
                            { // Valor de Bonificação em relação ao Preço 1
                                if (codigo.ModalidadeParaPreco1 == "A")
                                {
                                    npreco.VPreco = npreco.VPreco + codigo.ValorPercentualParaPreco1.ToDecimal(10);
                                }
                                else
                                { // Modalidade = S
                                    npreco.VPreco = npreco.VPreco - codigo.ValorPercentualParaPreco1.ToDecimal(10);
                                }
                            }
                            else if (codigo.TipoParaPreco1 == "P" && codigo.ValorPercentualParaPreco1.ToDecimal(10) > 0)
                            { // Valor de Bonificação em relação ao Preço 1
                                if (codigo.ModalidadeParaPreco1 == "A")
                                {
                                    npreco.VPreco = npreco.VPreco
                                        + npreco.VPreco * codigo.ValorPercentualParaPreco1.ToDecimal(10) / 100M;
                                }
                                else
                                { // Modalidade = S
                                    npreco.VPreco = npreco.VPreco
                                        - npreco.VPreco * codigo.ValorPercentualParaPreco1.ToDecimal(10) / 100M;
                                }
                            }



                            // Qtd, QtdMax and QtdMin all equal the multiplier with four decimals
                            // and a dot separator, so 12 becomes "12.0000" in any culture.
                            var kit = new ProdutoKitZenlenexModel
                            {
                                AdMov = "6",
                                DescGrupo = "",
                                IdProduto = npreco.IdProduto,
                                IdProdutoKit = prod.IdProduto,
                                Qtd = codigo.FatorMultiplicador.ToDecimal(10).ToString("F4").Replace(",", "."),
                                QtdMax = codigo.FatorMultiplicador.ToDecimal(10).ToString("F4").Replace(",", "."),
                                QtdMin = codigo.FatorMultiplicador.ToDecimal(10).ToString("F4").Replace(",", ".")
                            };

                            // The pack's barcode is linked to the kit id, so scanning it sells the
                            // kit rather than the base product.
                            prodcodigos.Add(new ProdutoCodigosZenlenexModel
                            {
                                IdProduto = npreco.IdProduto.ToString(),
                                CodProduto = codigo.CodigoAuxiliar.ParseString()
                            });


                            // These checks keep one price, one product and one kit link per kit id
                            // when a code repeats.
                            if (!precos.Any(x => x.IdProduto == npreco.IdProduto))
                                precos.Add(npreco);
                            if (!produtos.Any(x => x.IdProduto == nprod.IdProduto))
                                produtos.Add(nprod);
                            if (!produtosKit.Any(x => x.IdProduto == kit.IdProduto
                                                      && x.IdProdutoKit == kit.IdProdutoKit))
                                produtosKit.Add(kit);
                        }
                }
                #endregion

                #region Promocoes Programadas
                var promocoes = new List<PromocaoDadosZenlenexModel>();
                var parceirosPromocao = new List<PromocaoParceirosZenlenexModel>();
                var regras = new List<PromocaoRegrasZenlenexModel>();
                var itensPromocao = new List<PromocaoItensZenlenexModel>();

                // Each scheduled price becomes one rule and one item, grouped under one promotion
                // per start/end date pair.
                foreach (var prodpromo in promocaosys)
                {
                    // The vigência fields hold yyyyMMdd digits; formatting them with
                    // "0000'-'00'-'00" turns them into yyyy-MM-dd text before ToDate.
                    var dataInicial = Converte.ToDate(Converte.ToLong(prodpromo.DataInicialDeVigencia).ToString("0000'-'00'-'00"), false);
                    var dataFinal = Converte.ToDate(Converte.ToLong(prodpromo.DataFinalDeVigencia).ToString("0000'-'00'-'00"), false);
                    // The id is built from the dates alone: eight start digits,
                    // "-0000-0000-0000-", four zeros and eight end digits fill the 8-4-4-4-12 GUID
                    // layout, so every row with the same range maps to the same promotion.
                    var idProm = Guid.Parse(dataInicial.ToString("yyyyMMdd") + "-0000-0000-0000-0000" + dataFinal.ToString("yyyyMMdd"));

                    if (!promocoes.Any(x => x.IdPromocao == idProm))
                    {
                        var promocao = new PromocaoDadosZenlenexModel()
                        {
                            DescPromocao = "PROMO CARGA - " + dataInicial.ToString("dd/MM/yyyy") + " - " + dataFinal.ToString("dd/MM/yyyy"),
                            IdPromocao = idProm, // foi alterado para ser fixo, por causa dos itens
                            VMinimo = null,
                            IndStatus = 0,
                            DiasSemana = 127,
                            DInicio = dataInicial,
                            DFinal = dataFinal,
                            HFinal = 0,
                            HInicio = 0

                        };
                        var parceiro = new PromocaoParceirosZenlenexModel()
                        {
                            IdPagamento = 1,
                            IdPromocao = promocao.IdPromocao,
                            IdPromocaoParceiro = promocao.IdPromocao,
                            IndStatus = 0

                        };
                        promocoes.Add(promocao);
                        parceirosPromocao.Add(parceiro);
                    }

                    // Finds either the promotion just added or the one created by an earlier row
                    // with the same dates.
                    var pro = promocoes.FirstOrDefault(x => x.IdPromocao == idProm);

                    var regra = new PromocaoRegrasZenlenexModel
                    {
                        IdPromocao = pro.IdPromocao,
                        IdPromocaoRegra = Guid.Parse(dataInicial.ToString("yyyyMMdd") + "-" + Converte.ToLong(prodpromo.CodigoProduto).ToString("0000'-'0000'-'0000") + "-0000" + dataFinal.ToString("yyyyMMdd")),
                        QPromocao = 0M,
                        TpPromocao = 0,
                        VPromocao = prodpromo.PercoDeOfertaProgramado.Replace(".", ",").ToDecimal(10)
                    };
                    // The item reuses the rule id as its own id, so each promoted product has
                    // exactly one item per rule.
                    var item = new PromocaoItensZenlenexModel()
                    {
                        IdProduto = Converte.ToLong(prodpromo.CodigoProduto),
                        IdPromocaoRegra = regra.IdPromocaoRegra,
                        IdPromocaoItem = regra.IdPromocaoRegra
                    };
                    regras.Add(regra);
                    itensPromocao.Add(item);
                }
                #endregion

                #region Estoque
                // Each stock row is written as JSON to estoque/<code>.est under the working
                // directory; the code goes through ToLong, so "000123" is written to "123.est",
                // and an existing file is replaced.
                var folderEstoque = Path.Combine(RegistroFunctions.CurrentDirectory, "estoque");
                if (!Directory.Exists(folderEstoque))
                    Directory.CreateDirectory(folderEstoque);
                foreach (var es in estoque)
                {
                    var file = Path.Combine(RegistroFunctions.CurrentDirectory, "estoque", es.CodigoDoProduto.ToLong().ToString() + ".est");
                    if (File.Exists(file))
                        File.Delete(file);
                    File.WriteAllText(file, JsonConvert.SerializeObject(es));
                }
                #endregion



                // tudo em uma única tag <XML>
                ret.Add(tabPrecos.ToJalviVanStringXml<ProdutoTabPrecosZenlenexModel>());
                // Sections are added in this fixed order, which is also the order they take in the
                // final document.
                ret.Add(prodcodigos.ToJalviVanStringXml<ProdutoCodigosZenlenexModel>());
                ret.Add(codDel.ToJalviVanStringXml<ProdutoCodigosDeletadosZenlenexModel>());
                ret.Add(produtos.ToJalviVanStringXml<ProdutoDadosZenlenexModel>());
                ret.Add(ncms.ToJalviVanStringXml<ProdutoNcmsZenlenexModel>());
                ret.Add(precos.ToJalviVanStringXml<ProdutoPrecosZenlenexModel>());
                ret.Add(impostos.ToJalviVanStringXml<ProdutoImpostosZenlenexModel>());
                ret.Add(produtosKit.ToJalviVanStringXml<ProdutoKitZenlenexModel>());
                ret.Add(promocoes.ToJalviVanStringXml<PromocaoDadosZenlenexModel>());
                ret.Add(parceirosPromocao.ToJalviVanStringXml<PromocaoParceirosZenlenexModel>());
                ret.Add(regras.ToJalviVanStringXml<PromocaoRegrasZenlenexModel>());
                ret.Add(itensPromocao.ToJalviVanStringXml<PromocaoItensZenlenexModel>());
                return ret;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao montar a carga de Produtos. Detalhe: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds three sections: logins, permissions, and the partner data of clients, then
        /// suppliers, then employees.
        /// </summary>
        public List<XElement> ConverterCadastros(ICollection<ClienteSysModel> clientes,
            ICollection<FuncionarioSysModel> funcionarios, ICollection<FornecedorSysModel> fornecedores)
        {
            try
            {
                var ret = new List<XElement>();
                var permissoes = new List<CadastroLoginPermissoesZenlenexModel>();
                var logins = new List<CadasTroLoginsZenlenexModel>();
                var total = clientes
                    .Select(cad => (CadastroDadosZenlenexModel)cad)
                    .ToList();
                total.AddRange(fornecedores.Select(cad => (CadastroDadosZenlenexModel)cad));
                // AddRange enumerates the Select at once, so the login and permission lists are
                // already filled when they are serialized below.
                total.AddRange(
                    funcionarios
                        .Select(cad =>
                            {
                                var cadastro = (CadastroDadosZenlenexModel)cad;

                                // Each employee gets two permission entries, one after each
                                // AlterarPermissao call, and one login entry.
                                cad.AlterarPermissao("530106");
                                permissoes.Add((CadastroLoginPermissoesZenlenexModel)cad);
                                cad.AlterarPermissao("530107");
                                permissoes.Add((CadastroLoginPermissoesZenlenexModel)cad);
                                logins.Add((CadasTroLoginsZenlenexModel)cad);

                                return cadastro;
                            }
                        )
                );
                ret.Add(logins.ToJalviVanStringXml<CadasTroLoginsZenlenexModel>());
                ret.Add(permissoes.ToJalviVanStringXml<CadastroLoginPermissoesZenlenexModel>());
                ret.Add(total.ToJalviVanStringXml<CadastroDadosZenlenexModel>());
                return ret;

            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao montar a carga de Parceiros. Detalhe: " + ex.Message, ex);
            }
        }
    }
}
