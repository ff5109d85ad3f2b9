/*
 * Sends integration messages to SyncService.envArqIntegracao the way a terminal would, then
 * inspects the JSON record lines stored for the day and the integration index. That index marks
 * the day pending. The day is then turned into a SYSPMOV file and uploaded to the configured write
 * channel, by a direct call to ServiceWorker.GerarArquivoFinal or by its automatic loop. Each test
 * starts from Limpar; most then call Configurar before sending, because an unconfigured service
 * refuses every message.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using JalviVan.Conversor.Data.Functions;
using JalviVan.Conversor.Model.Config;
using JalviVan.Conversor.Model.Sys;
using JalviVan.Conversor.Utils;
using JalviVan.Conversor.Worker;
using JalviVan.SysPDV.Service.servicos;
using Newtonsoft.Json;
using Xunit;
using static JalviVan.Tests.Apoio;

namespace JalviVan.Tests
{
    /// <summary>
    /// Sales from the terminals (envArqIntegracao) and the day's SYSPMOV file sent to the FTP
    /// server by hand and by the service's automatic pass.
    /// </summary>
    public class MovimentoTests
    {
        /// <summary>
        /// The day whose records the assertions expect ("10032025").
        /// </summary>
        private static readonly DateTime Dia = new DateTime(2025, 3, 10);

        /// <summary>
        /// Runs before each test because xUnit creates a new instance per test.
        /// </summary>
        public MovimentoTests() => Limpar();

        /// <summary>
        /// Messages are gzipped by default. The reply's number is 0 on acceptance and 1 on refusal,
        /// with the reason in the text.
        /// </summary>
        private static (byte[] Retorno, int Numero, string Texto) Enviar(string mensagem, bool comprimir = true, string senha = SenhaWS)
        {
            var retorno = new SyncService().envArqIntegracao(comprimir ? Gzip(mensagem) : Encoding.UTF8.GetBytes(mensagem), senha, out var numero, out var texto);
            return (retorno, numero, texto);
        }

        /// <summary>
        /// Each record line is one JSON object.
        /// </summary>
        private static T Ler<T>(string registro) => JsonConvert.DeserializeObject<T>(registro);

        private static IntegracaoListModel Integracao() =>
            JsonConvert.DeserializeObject<IntegracaoListModel>(File.ReadAllText(new RegistroFunctions().CaminhoArqIntegracao));

        /// <summary>
        /// Single throws unless the index holds exactly one day, so every caller also checks that
        /// sales were grouped into one day.
        /// </summary>
        private static IntegracaoModel DiaNaIntegracao() => Integracao().Arquivos.Single();

        [Fact]
        public void Venda_recebida_fica_nos_registros_do_dia_pendente_e_o_reenvio_a_substitui()
        {
            Configurar();

            var (retorno, numero, _) = Enviar(Mensagem(Venda("MOV-1")));

            Assert.Equal(0, numero);
            // An accepted message answers with a non-empty reception id.
            Assert.NotEqual(Guid.Empty, Guid.Parse(Abrir(retorno).Element("idRecepcao").Value));
            var itens = Registros("itens").Select(Ler<ItemVendidoSysModel>).ToList();
            Assert.Equal(new[] { "42", "43" }, itens.Select(x => x.CodigoDoProduto));
            // The terminal's own clock time and day, not this machine's time zone.
            Assert.All(itens, x => Assert.Equal(("10032025", "1545"), (x.Data, x.Hora)));
            Assert.Equal(("T18", "1.65"), (itens[0].CodigoDaTributacao, itens[0].AliquotaPIS));
            Assert.Equal("13.50", Ler<FinalizacaoSysModel>(Registros("fin").Single()).Valor);
            Assert.True(DiaNaIntegracao().Pendente);

            // The same movement id sent again, this time uncompressed, replaces its items instead
            // of adding to them: the count stays 2.
            Assert.Equal(0, Enviar(Mensagem(Venda("MOV-1")), comprimir: false).Numero);
            Assert.Equal(2, Registros("itens").Length);

            // A damaged line in the day's file refuses the sale and keeps the file as it was.
            var arquivoItens = Directory.GetFiles(new RegistroFunctions().CaminhoDirIntegracao, "*-itens.txt").Single();
            // Puts an unreadable JSON line at the top of the day's items file.
            File.WriteAllText(arquivoItens, "{danificado" + Environment.NewLine + File.ReadAllText(arquivoItens));
            Assert.Equal(1, Enviar(Mensagem(Venda("MOV-2"))).Numero);
            // Three lines are the damaged one plus the two original items: MOV-2 added nothing.
            Assert.Equal(3, Registros("itens").Length);
        }

        [Fact]
        public void Troca_guarda_o_caixa_e_a_venda_de_origem()
        {
            Configurar();
            // Changing tpMov from 10 to 91 turns the sale into an exchange. The devolucao_serie
            // and devolucao_venda attributes name the origin register and sale.
            var troca = Venda("MOV-T").Replace("tpMov=\"10\"", "tpMov=\"91\"").Replace("<prod ", "<prod devolucao_serie=\"101\" devolucao_venda=\"77\" ");

            Assert.Equal(0, Enviar(Mensagem(troca)).Numero);

            var item = Ler<ItemTrocaSysModel>(Registros("troca").First());
            // The origin sale number fills both the internal and the ECF sequential fields.
            Assert.Equal(("1", "77", "77"), (item.NumeroDoCaixaDeOrigem, item.SequencialInternoOrigem, item.SequencialECFOrigem));
        }

        [Fact]
        public void Status_corrige_o_protocolo_e_cancela_a_venda_mesmo_com_o_id_em_outra_caixa()
        {
            Configurar();
            Enviar(Mensagem(Venda("mov-abc")));

            // Status 1032 carries the authorization: the protocol and digest are written into the
            // already stored items.
            Enviar(Mensagem(Status("mov-abc", 1032, "<protNFe><DigestValue>XyZ=</DigestValue><nProt>135250000000001</nProt></protNFe>")));
            var item = Ler<ItemVendidoSysModel>(Registros("itens").First());
            Assert.Equal(("135250000000001", "XyZ="), (item.NumeroProtocoloNFCe, item.DigestValue));

            // A cancellation of a movement not in the day does not stop the entries after it.
            Enviar(Mensagem(Status("OUTRO", 1034).Replace("</root>", "") + Status("MOV-ABC", 1034).Replace("<root>", "")));
            Assert.Empty(Registros("itens"));
            Assert.Empty(Registros("fin"));
            // One item cancellation line for each of the sale's two items.
            Assert.Equal(2, Registros("itencancs").Length);
            var cancelamento = Ler<CancelamentoVendaSysModel>(Registros("canc").Single());
            Assert.Equal(("13", "135250000000001"), (cancelamento.Tipo, cancelamento.ProtocoloDaNota));
        }

        [Fact]
        public void Sangrias_e_reforcos_da_sessao_ficam_nos_registros_do_dia()
        {
            Configurar();
            var abertura = "<tbMovSessoes mov_idSessao=\"S1\" mov_idLoja=\"1\" cai_numCaixa=\"2\" sys_dInsert=\"2025-03-10T08:00:00-03:00\" />";
            // Launch type 1 is stored as a withdrawal and type 2 as a reinforcement. The values
            // use a comma and a dot as separators, and both come out as dot decimals.
            var valores = "<tbMovSessoesValores mov_idValor=\"V1\" mov_idSessao=\"S1\" mov_idPag=\"1\" mov_idOperador=\"5\" mov_tpLancamento=\"1\" mov_vLanc=\"50,00\" sys_idInsert=\"5\" sys_dInsert=\"2025-03-10T09:30:00-03:00\" />" +
                         "<tbMovSessoesValores mov_idValor=\"V2\" mov_idSessao=\"S1\" mov_idPag=\"1\" mov_idOperador=\"5\" mov_tpLancamento=\"2\" mov_vLanc=\"100.00\" sys_idInsert=\"5\" sys_dInsert=\"2025-03-10T08:05:00-03:00\" />";

            Assert.Equal(0, Enviar(Mensagem("<root>" + abertura + valores + "</root>")).Numero);

            var sangria = Ler<SangriaSysModel>(Registros("sangria").Single());
            // Date and hour come from sys_dInsert's own clock time, 09:30.
            Assert.Equal(("50.00", "10032025", "0930"), (sangria.ValorSangria, sangria.DataSangria, sangria.Hora));
            Assert.Equal("100.00", Ler<ReforcoSysModel>(Registros("reforco").Single()).ValorSangria);

            // Values of a session opened in an earlier message.
            Assert.Equal(0, Enviar(Mensagem("<root>" + valores.Replace("V1", "V3").Replace("V2", "V4") + "</root>")).Numero);
            Assert.Equal((2, 2), (Registros("sangria").Length, Registros("reforco").Length));
        }

        [Fact]
        public void Mensagem_incompleta_ou_sem_configuracao_e_recusada_com_o_texto_do_servico()
        {
            var venda = Mensagem(Venda("MOV-1"));
            // The missing-field cases are refused before the configuration is checked, since the
            // last case, a complete sale, is refused only for lack of configuration.
            foreach (var (mensagem, texto) in new[]
            {
                (Mensagem(Venda("MOV-1"), dominio: ""), "Domínio não Informado"),
                (Regex.Replace(venda, "<ArquivoXml>.*</ArquivoXml>", "<ArquivoXml/>"), "ArquivoXml não Informado"),
                (Regex.Replace(venda, "<ChaveTerminal>[^<]*</ChaveTerminal>", ""), "ChaveTerminal não Informado"),
                (Regex.Replace(venda, "<TpLanc>[^<]*</TpLanc>", ""), "TpLanc não Informado"),
                (Regex.Replace(venda, "<TpArqXml>[^<]*</TpArqXml>", ""), "TpArqXml não Informado"),
                ("não é xml", "Arquivo de Integração Inválido."),
                (venda, "Não configurado"),
            })
            {
                var (retorno, numero, textoRetornado) = Enviar(mensagem);
                Assert.Equal((null, 1, texto), (retorno, numero, textoRetornado));
            }

            Configurar();
            // Once configured, a wrong web service password is refused.
            Assert.Equal((null, 1, "Senha de Consumo de WebService informada é inválida"), Enviar(venda, senha: ""));

            // No refused message creates the integration directory.
            Assert.False(Directory.Exists(new RegistroFunctions().CaminhoDirIntegracao));
        }

        [Fact]
        public void Envio_manual_leva_o_SYSPMOV_do_dia_ao_canal_de_escrita()
        {
            var config = Configurar();
            Enviar(Mensagem(Venda("MOV-1")));

            // A positive return means the day had records and was sent.
            Assert.True(new ServiceWorker().GerarArquivoFinal(Dia, true) > 0);

            // The uploaded file is named SYSPMOV-ddMMyyyy-…; Read takes the name without its
            // extension.
            var nome = Assert.Single(Cliente().ListFiles(config.CanalDeEscrita)).LastPath();
            Assert.StartsWith("SYSPMOV-10032025-", nome);
            var linhas = Cliente().Read(config.CanalDeEscrita, Path.GetFileNameWithoutExtension(nome)).ReadToEnd()
                .Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // Header, two items, the payment, the 0.01 deposit of a register without one, closing line.
            Assert.Equal(6, linhas.Length);
            // Record types by their first two characters: two items, the payment, the deposit.
            Assert.Equal(new[] { "01", "01", "02", "20" }, linhas.Skip(1).Take(4).Select(x => x.Substring(0, 2)));
            Assert.Equal("99V19.0.0", linhas.Last());
            // The deposit's day and hour are read back from the payment's "ddMMyyyy" and "HHmm".
            Assert.Contains("10032025", linhas[4]);
            Assert.Contains("1545", linhas[4]);
            // A local copy is kept in enviosFtp beside the program.
            Assert.Single(Directory.GetFiles(Path.Combine(RegistroFunctions.CurrentDirectory, "enviosFtp")));
        }

        [Fact]
        public void Dia_sem_registros_nao_envia_e_falha_no_FTP_e_um_erro()
        {
            var config = Configurar(senha: "senha-errada");
            // A day with no records returns 0 without reaching the FTP server, so the wrong
            // password does no harm here.
            Assert.Equal(0, new ServiceWorker().GerarArquivoFinal(Dia, true));

            Enviar(Mensagem(Venda("MOV-1")));
            // With records, the FTP failure surfaces as an exception and nothing is uploaded.
            Assert.ThrowsAny<Exception>(() => new ServiceWorker().GerarArquivoFinal(Dia, true));
            Assert.Empty(Cliente().ListFiles(config.CanalDeEscrita));
        }

        [Fact]
        public void Envio_automatico_manda_o_dia_pendente_na_hora_configurada_e_nada_com_00_00()
        {
            // A sending time of 00:00 means the automatic pass sends nothing.
            var config = Configurar("00:00");
            Enviar(Mensagem(Venda("MOV-1")));
            // The last sale came two hours ago.
            var integracao = Integracao();
            // Backdating the last receipt by two hours makes the day ready for the automatic pass.
            integracao.Arquivos.ForEach(x => x.DataUltimoRecebimento = DateTime.Now.AddHours(-2));
            File.WriteAllText(new RegistroFunctions().CaminhoArqIntegracao, JsonConvert.SerializeObject(integracao));

            // A background thread lets the test process end while the automatic loop is still
            // running.
            new Thread(new ServiceWorker().GerarArquivoFinalAutomatico) { IsBackground = true }.Start();
            Thread.Sleep(3000);
            Assert.True(DiaNaIntegracao().Pendente);
            Assert.Empty(Cliente().ListFiles(config.CanalDeEscrita));

            // Sets the time of day to 00:01, which is not 00:00, so the automatic pass may send.
            config.DataEnvioArquivo = new DateTime().AddMinutes(1);
            new RegistroFunctions().ConcluirConfiguracoes(config);
            new Thread(new ServiceWorker().GerarArquivoFinalAutomatico) { IsBackground = true }.Start();
            // Polls at most 100 times 200 ms, about 20 seconds, for the upload.
            for (var i = 0; i < 100 && Cliente().ListFiles(config.CanalDeEscrita).Count == 0; i++)
                Thread.Sleep(200);
            // Gives the worker time to finish its work on the index after the file appears.
            Thread.Sleep(1000);

            Assert.Single(Cliente().ListFiles(config.CanalDeEscrita));
            Assert.False(DiaNaIntegracao().Pendente);
        }
    }
}
