using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using JalviVan.Conversor.Data.Functions;
using JalviVan.Conversor.Model.Enum;
using JalviVan.Conversor.Model.Produto.Sys;
using JalviVan.Conversor.Service.Conversor.Classes;
using JalviVan.Conversor.Service.Setup;
using JalviVan.Conversor.Utils;
using JalviVan.Conversor.Worker;
using JalviVan.SysPDV.Service.servicos;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zenlenex_Framework.Util;
using static JalviVan.Conversor.Service.Functions.Conversores;
using static JalviVan.Tests.Apoio;

namespace JalviVan.Tests
{
    /// <summary>
    /// The terminals' load built from the SYSP*.txt files (retCadastros, the IServiceWorker
    /// conversions) and the stock balance it leaves behind (retProdutoEstoque).
    /// </summary>
    public class CargaTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this cleanup runs before every test.
        /// </summary>
        public CargaTests() => Limpar();

        /// <summary>
        /// Product 42 at 10.50 with 15.5 in stock, its box of 12 under another barcode, and
        /// employee 5.
        /// </summary>
        private static readonly (string Nome, string Linha)[] Arquivos =
        {
            ("SYSPPRO", SysPdv.EfetuarMontagem(new ProdutoSysModel { Codigo = "42", Descricao = "FEIJÃO 1KG", Tributacao = "T18", PrecoVenda1 = "10.50", PrecoDeVenda2 = "10.00", PrecoDeVenda3 = "9.90", CodigoNcm = "10063021" })),
            ("SYSPEST", SysPdv.EfetuarMontagem(new EstoqueSysModel { CodigoDoProduto = "42", SaldoDoEStoque = "15.5" })),
            ("SYSPAUX", SysPdv.EfetuarMontagem(new CodigoAuxiliarDoProdutoSysModel { CodigoProduto = "42", CodigoAuxiliar = "7891000000999", FatorMultiplicador = "12" })),
            ("SYSPFUN", SysPdv.EfetuarMontagem(new FuncionarioSysModel { CodigoDoFuncionario = "5", ApelidoFuncionario = "MARIA", SenhaDeAcesso = "123" })),
        };

        /// <summary>
        /// SYSPFIM is saved last and is empty. Without it, retCadastros returns null and leaves the
        /// other four files in the channel.
        /// </summary>
        private static void CargaNoFtp(string canal, bool comFim = true)
        {
            foreach (var (nome, linha) in Arquivos)
                Cliente().Save(canal, linha, nome, "txt").Close();
            if (comFim)
                Cliente().Save(canal, "", "SYSPFIM", "txt").Close();
        }

        /// <summary>
        /// The extra files are written after the shared ones, so one named like a shared file (such
        /// as SYSPPRO) replaces it. Each call uses a new folder under the temp path.
        /// </summary>
        private static string CargaLocal(params (string Nome, string Linha)[] arquivos)
        {
            var pasta = Path.Combine(Path.GetTempPath(), "carga-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            foreach (var (nome, linha) in Arquivos.Concat(arquivos))
                File.WriteAllText(Path.Combine(pasta, nome + ".txt"), linha);
            return pasta;
        }

        private static string[] Produtos(XElement carga) =>
            carga.Element("tbProdutoDados").Elements("row").Select(x => x.Attribute("pro_idProduto").Value).ToArray();

        /// <summary>
        /// The default ChaveCaixa is a new Guid. A text that is not a Guid, such as "caixa", is
        /// refused.
        /// </summary>
        private static string Pedido(string dominio = "loja", string tpArquivo = "50", string chaveCaixa = null) =>
            $"<Parametros><Dominio>{dominio}</Dominio><TpArquivo>{tpArquivo}</TpArquivo><ChaveCaixa>{chaveCaixa ?? Guid.NewGuid().ToString()}</ChaveCaixa><TpSync>1</TpSync></Parametros>";

        [Fact]
        public void RetCadastros_devolve_a_carga_do_FTP_e_arquiva_os_arquivos_em_processados()
        {
            var config = Configurar(limpar: true);
            CargaNoFtp(config.CanalDeLeitura);

            var carga = Abrir(new SyncService().retCadastros(Gzip(Pedido()), SenhaWS, out var numero, out _));

            Assert.Equal(0, numero);
            // The box of 12 under its own barcode comes out as a second product row, after product
            // 42.
            Assert.Equal(new[] { "42", "1000042012" }, Produtos(carga));
            Assert.EndsWith("FEIJÃO 1KG", carga.Element("tbProdutoDados").Element("row").Attribute("pro_descProduto").Value);
            Assert.Equal("12.0000", carga.Element("tbProdutoKits").Element("row").Attribute("pro_qtd").Value);
            Assert.Equal(3, carga.Element("tbProdutoTabPrecos").Elements("row").Count());
            Assert.Single(carga.Element("tbCadastroLogins").Elements("row"));
            var listagem = Cliente().ListFiles(config.CanalDeLeitura);
            // After the load, the channel holds only the folder ending in "-processados". The
            // files were moved there, not deleted.
            var processados = Assert.Single(listagem).LastPath();
            Assert.EndsWith("-processados", processados);
            var arquivados = Cliente().ListFiles(config.CanalDeLeitura + "/" + processados).Select(x => x.LastPath());
            // Ordinal order puts the upper-case SYSP names before "cargaProcessada.xml", because
            // 'S' sorts before 'c'.
            Assert.Equal(new[] { "SYSPAUX.txt", "SYSPEST.txt", "SYSPFIM.txt", "SYSPFUN.txt", "SYSPPRO.txt", "cargaProcessada.xml" }, arquivados.OrderBy(x => x, StringComparer.Ordinal));
        }

        [Fact]
        public void RetCadastros_sem_fim_de_carga_com_senha_errada_ou_pedido_incompleto_nao_devolve_carga()
        {
            var config = Configurar(limpar: true);
            CargaNoFtp(config.CanalDeLeitura, comFim: false);

            // With no SYSPFIM there is no load, but this is not a refusal: numero stays 0 and all
            // four files stay in place.
            Assert.Null(new SyncService().retCadastros(Gzip(Pedido()), SenhaWS, out var numero, out _));
            Assert.Equal(0, numero);
            Assert.Equal(4, Cliente().ListFiles(config.CanalDeLeitura).Count);

            foreach (var (pedido, senha, texto) in new[]
            {
                (Pedido(), "errada", "Senha de Consumo de WebService informada é inválida"),
                (Pedido(), "", "Senha de Consumo de WebService informada é inválida"),
                (Pedido(dominio: ""), SenhaWS, "Domínio não Informado"),
                (Pedido(tpArquivo: ""), SenhaWS, "Tipo de Arquivo não Informado"),
                (Pedido(chaveCaixa: "caixa"), SenhaWS, "Chave do Caixa não Informada"),
            })
            {
                Assert.Null(new SyncService().retCadastros(Gzip(pedido), senha, out numero, out var textoRetornado));
                Assert.Equal((1, texto), (numero, textoRetornado));
            }

            // Each refusal is kept in the history, after the ones before it.
            var historico = new RegistroFunctions().ObterConversoes();
            // Only the two password refusals are recorded. The three incomplete requests leave no
            // entry in the history.
            Assert.Equal(2, historico.Count);
            Assert.All(historico, x => Assert.Equal((EnumStatusConversao.Falha, "Senha de Consumo de WebService informada é inválida"), (x.Status, x.Alteracoes.Single().Titulo)));
        }

        [Fact]
        public void RetProdutoEstoque_devolve_o_saldo_da_carga()
        {
            // No Configurar here: converting a local folder is enough for retProdutoEstoque to
            // answer, even with no saved settings.
            new ServiceWorker().GerarArquivoConversao(CargaLocal());

            string Saldo(string pedido) =>
                Abrir(new SyncService().retProdutoEstoque(Gzip($"<Parametros><Dominio>loja</Dominio>{pedido}</Parametros>"), SenhaWS, out _, out _))
                    .Element("EstoqueLoja").Attribute("qSaldo").Value;

            Assert.Equal(15.5M, Saldo("<IdProduto>42</IdProduto>").ToDecimal());
            // An unknown product gives a balance of 0, not a refusal.
            Assert.Equal(0M, Saldo("<CodProduto>99</CodProduto>").ToDecimal());

            foreach (var (pedido, senha, texto) in new[]
            {
                ("<IdProduto>42</IdProduto>", "errada", "Senha de Consumo de WebService informada é inválida"),
                ("", SenhaWS, "O Produto não foi Informado"),
                ("<CodProduto>../../42</CodProduto>", SenhaWS, "O Produto informado é inválido"),
            })
            {
                Assert.Null(new SyncService().retProdutoEstoque(Gzip($"<Parametros><Dominio>loja</Dominio>{pedido}</Parametros>"), senha, out var numero, out var textoRetornado));
                Assert.Equal((1, texto), (numero, textoRetornado));
            }
        }

        [Fact]
        public void GerarArquivoConversao_da_pasta_e_do_FTP_devolve_e_grava_a_carga_zipada()
        {
            var config = Configurar();
            CargaNoFtp(config.CanalDeLeitura);
            var worker = new ServiceWorker();
            // The .zip files written below take a relative name, so they land in the current
            // directory. That directory is process-wide, which parallel runs would disturb.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            var saida = Guid.NewGuid().ToString("N");

            // The same worker converts each time; every table is in each load once.
            string[] ProdutosSemRepetir(XElement carga)
            {
                var tabelas = carga.Elements().Select(x => x.Name.LocalName).ToArray();
                Assert.Equal(tabelas.Distinct(), tabelas);
                return Produtos(carga);
            }

            Assert.Equal(new[] { "42", "1000042012" }, ProdutosSemRepetir(Abrir(worker.GerarArquivoConversao(CargaLocal()).Item1)));
            Assert.Equal(new[] { "42", "1000042012" }, ProdutosSemRepetir(Abrir(worker.GerarArquivoConversao(Ftp, Usuario, Senha, config.CanalDeLeitura).Item1)));

            // When given a name, the load is also written to that name plus ".zip".
            worker.GerarArquivoConversao(CargaLocal(), saida + "-pasta");
            worker.GerarArquivoConversao(Ftp, Usuario, Senha, config.CanalDeLeitura, saida + "-ftp");
            Assert.Equal(new[] { "42", "1000042012" }, ProdutosSemRepetir(Abrir(File.ReadAllBytes(saida + "-pasta.zip"))));
            Assert.Equal(new[] { "42", "1000042012" }, ProdutosSemRepetir(Abrir(File.ReadAllBytes(saida + "-ftp.zip"))));
        }

        [Fact]
        public void Converter_para_o_banco_sem_SQL_Server_registra_a_falha_no_historico()
        {
            var config = Configurar();
            CargaNoFtp(config.CanalDeLeitura);

            var conversor = new SysPDVConversor();

            // Nothing listens on port 1, and the timeout is 2 s, so the database step fails
            // quickly. The resolver hands back this same instance so that its private state can be
            // read afterwards.
            new ServiceWorker(_ => conversor).Converter(Ftp, Usuario, Senha, config.CanalDeLeitura, "Data Source=127.0.0.1,1;Initial Catalog=dbPDV;User Id=sa;Password=x;Connect Timeout=2");

            var historico = new RegistroFunctions().ObterConversoes().Single();
            Assert.Equal(EnumStatusConversao.Falha, historico.Status);
            Assert.Contains(historico.Alteracoes, x => x.Status == EnumStatusConversao.Ok && x.Titulo == "Arquivo Gerado");
            // What PdvData was handed to store is the load document itself.
            var pdvData = typeof(SysPDVConversor).GetField("_pdvData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(conversor);
            var arquivo = (byte[])typeof(PdvData).GetProperty("Arquivo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pdvData);
            Assert.StartsWith("<cadastros", Encoding.UTF8.GetString(arquivo));
            Assert.Contains("FEIJÃO 1KG", Encoding.UTF8.GetString(arquivo));

            // The login update runs on the connection given, not on the default one. On a thread of
            // its own: under Mono a thread that ran earlier tests can hold a completed
            // TransactionScope, and then no connection opens on it.
            const string conexao = "Data Source=servidor-pdv.invalid;Initial Catalog=dbPDV;User Id=sa;Password=x;Connect Timeout=2";
            string erro = null;
            (bool Success, string Message) atualizacao = default;
            var thread = new Thread(() =>
            {
                // Only the first line of the driver's message is compared. AtualizarLogins must
                // report a message that starts with it.
                erro = Assert.ThrowsAny<Exception>(() => new SqlConnection(conexao).Open()).Message.Split('\n')[0];
                atualizacao = new PdvData().AdicionarConexao(conexao).AtualizarLogins();
            });
            thread.Start();
            thread.Join();
            Assert.False(atualizacao.Success);
            Assert.StartsWith(erro, atualizacao.Message);
        }

        [Fact]
        public void Carga_com_linhas_curtas_fornecedor_e_funcionario()
        {
            var produto = Arquivos[0].Linha;
            var carga = Abrir(new ServiceWorker().GerarArquivoConversao(CargaLocal(
                ("SYSPPRO", produto + Environment.NewLine +
                            // A line that ends before the unit, and one that ends before price 2.
                            produto.Replace("000000000042", "000000000043").Substring(0, 509) + Environment.NewLine +
                            produto.Replace("000000000042", "000000000044").Substring(0, 160)),
                ("SYSPFOR", SysPdv.EfetuarMontagem(new FornecedorSysModel { CodigoDoFornecedor = "9", Cidade = "CAMPINAS", Estado = "SP" })))).Item1);

            // Product 43, cut before the unit, is still loaded. Product 44, cut before price 2, is
            // left out.
            Assert.Equal(new[] { "42", "43", "1000042012" }, Produtos(carga));
            var cadastros = carga.Element("tbCadastroDados").Elements("row").ToDictionary(x => x.Attribute("cad_idCadastro").Value);
            Assert.Equal("5", carga.Element("tbCadastroLogins").Element("row").Attribute("cad_idCadastro").Value);
            Assert.Equal("10", cadastros["5"].Attribute("cad_tpCadastro").Value);
            var fornecedor = cadastros["2000009"];
            // A city given without its code leaves no cad_cMun attribute on the row at all.
            Assert.Equal(("40", null), (fornecedor.Attribute("cad_tpCadastro").Value, fornecedor.Attribute("cad_cMun")?.Value));
            Assert.EndsWith("CAMPINAS", fornecedor.Attribute("cad_x005F_xMun").Value);
        }

        [Fact]
        public void ConversorSetup_resolve_o_conversor_do_SysPDV()
        {
            // This goes through the same service registrations the program uses, so a broken
            // resolver registration fails here.
            var provedor = new ServiceCollection().AddServices().AddResolvers().BuildServiceProvider();

            var worker = new ServiceWorker(provedor.GetService<ServicesDelegate.ConversaoResolver>());

            Assert.Equal(new[] { "42", "1000042012" }, Produtos(Abrir(worker.GerarArquivoConversao(CargaLocal()).Item1)));
        }
    }
}
