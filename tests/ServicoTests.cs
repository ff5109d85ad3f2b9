/*
 * Covers SyncService in two ways. It is hosted over SOAP at the address in the assembly's settings
 * and called through a WCF channel until FinalizarServico closes it. It is also called in-process
 * to check the fixed answers its operations give. The hosted test must set the address before
 * IniciarServico and always finalize, so the port and the static host do not carry over to other
 * tests.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.Text;
using JalviVan.SysPDV.Service.servicos;
using Xunit;
using static JalviVan.Tests.Apoio;

namespace JalviVan.Tests
{
    /// <summary>
    /// The SOAP service as the window and the Windows service host it, and the operations that
    /// answer as they are written.
    /// </summary>
    public class ServicoTests
    {
        /// <summary>
        /// Runs before each test because xUnit creates a new instance per test.
        /// </summary>
        public ServicoTests() => Limpar();

        [Fact]
        public void SyncService_hospedado_no_endereco_salvo_responde_por_SOAP_ate_ser_finalizado()
        {
            const string url = "http://127.0.0.1:18844/syncservice/";
            // Settings.Default is reached by reflection from the service assembly, and ipServidor
            // must hold the address before IniciarServico runs.
            var settings = (ApplicationSettingsBase)typeof(SyncService).Assembly
                .GetType("JalviVan.SysPDV.Service.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["ipServidor"] = url;
            // Creating the channel opens no connection; the first call is made after the host
            // starts.
            var canal = new ChannelFactory<ISyncService>(new BasicHttpBinding(), url).CreateChannel();

            SyncService.IniciarServico();
            try
            {
                Assert.Equal(1, canal.RetornaStatusServico());
                // The operation answers over the wire with a null result and its refusal number
                // and text.
                Assert.Null(canal.retMovimentacoes(new byte[] { 1 }, "", out var numero, out var texto));
                Assert.Equal((1, "Busca de Vendas Online não permitida para este tipo de Ponto de Venda"), (numero, texto));
            }
            finally
            {
                // Finalizing in finally closes the host even when an assertion fails.
                SyncService.FinalizarServico();
            }

            // Finalizing also clears the static host, and the still-open channel can no longer
            // reach the address.
            Assert.Null(SyncService.xServicoSync);
            Assert.ThrowsAny<CommunicationException>(() => canal.RetornaStatusServico());
        }

        [Fact]
        public void Operacoes_respondem_como_o_codigo_diz()
        {
            var servico = new SyncService();
            var valido = Gzip("<Parametros><Dominio>loja</Dominio><IdLoja>1</IdLoja><TpMov>10</TpMov><NumCaixa>1</NumCaixa></Parametros>");
            var invalido = Encoding.UTF8.GetBytes("não é xml");
            int numero;
            string texto;

            // Both status operations answer 1.
            Assert.Equal((1, 1), (servico.RetornaStatusServico(), servico.retStatusServico()));
            // This operation answers with idCfgCad 1000 even with an empty password, and reports
            // success as (0, "").
            Assert.Equal("1000", Abrir(servico.evSalvarRevisoesCaixa(valido, "", out numero, out texto)).Element("idCfgCad").Value);
            Assert.Equal((0, ""), (numero, texto));

            // Each call is wrapped in a Func and run lazily by Select. Every call writes the
            // shared numero and texto just before the assertion for it reads them.
            foreach (var (resposta, esperado) in new Func<(byte[], string)>[]
            {
                () => (servico.retNNfMovimentacaoAtual(valido, SenhaWS, out numero, out texto), "Método não Implementado"),
                () => (servico.retNNfMovimentacaoAtual(Gzip("<Parametros><Dominio>loja</Dominio><IdLoja>1</IdLoja></Parametros>"), SenhaWS, out numero, out texto), "O Tipo da Movimentação não foi Informado"),
                () => (servico.retNNfMovimentacaoAtual(valido, "errada", out numero, out texto), "Senha de Consumo de WebService informada é inválida"),
                () => (servico.evProcessarFidelidade(valido, SenhaWS, out numero, out texto), "Método não Implementado"),
                () => (servico.evProcessarFidelidade(invalido, SenhaWS, out numero, out texto), "Arquivo de Integração Inválido."),
                () => (servico.retFidelidadePendente(valido, SenhaWS, out numero, out texto), "Método não Implementado"),
                () => (servico.evSalvarPagamentoFinanceiro(valido, SenhaWS, out numero, out texto), "Método não Implementado"),
                () => (servico.evDeletarPagamentoFinanceiro(valido, SenhaWS, out numero, out texto), "Pagamento não Informado"),
                () => (servico.evDeletarPagamentoFinanceiro(Gzip($"<Parametros><IdFinPag>{Guid.NewGuid()}</IdFinPag></Parametros>"), SenhaWS, out numero, out texto), "Método não Implementado"),
                () => (servico.evSalvarMovStatus(valido, SenhaWS, out numero, out texto), "Busca de Vendas Online não permitida para este tipo de Ponto de Venda"),
            }.Select(x => x()))
            {
                // Every listed operation returns null with number 1 and its own message.
                Assert.Equal((null, 1, esperado), (resposta, numero, texto));
            }
        }
    }
}
