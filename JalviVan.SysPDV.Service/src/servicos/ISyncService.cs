/*
 * Declares the WCF service contract that SyncService implements and that IniciarServico publishes
 * over HTTP. Every data operation has the same shape: a byte array of parameters, a password, and
 * two out values for the result code and message.
 */
using System.ServiceModel;
using Zenlenex_Framework.Util;
namespace JalviVan.SysPDV.Service.servicos {
    [ServiceContract]
    public interface ISyncService {

        /// <summary>
        /// Two status probes with the same signature, both answered with 1 by SyncService.
        /// </summary>
        [OperationContract] int RetornaStatusServico();       
        [OperationContract] int retStatusServico();

        /// <summary>
        /// The parameter bytes carry an XML document, either plain or compressed with Zip. The
        /// returned bytes are the compressed payload, or null on failure, in which case xRetNumero
        /// is 1 and xRetTexto holds the reason.
        /// </summary>
        [OperationContract]
        byte[] retNNfMovimentacaoAtual(byte[] xBytesParametros, string xSenha,
            out int xRetNumero, out string xRetTexto);

        [OperationContract]
        byte[] retProdutoEstoque(byte[] xBytesParametros, string xSenha,
            out int xRetNumero, out string xRetTexto);

        [OperationContract]
        byte[] retCadastros(byte[] xBytesParametros, string xSenha,
            out int xRetNumero, out string xRetTexto);

        [OperationContract]
        byte[] envArqIntegracao(byte[] xBytesParametros, string xSenha,
            out int xRetNumero, out string xRetTexto);

        [OperationContract]
        byte[] evProcessarFidelidade(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto);

        [OperationContract]
        byte[] retFidelidadePendente(byte[] xBytesParametros, string xSenha,
            out int xRetNumero, out string xRetTexto);

        [OperationContract]
        byte[] evSalvarPagamentoFinanceiro(byte[] xBytesParametros, string xSenha,
            out int xRetNumero, out string xRetTexto);

        [OperationContract]
        byte[] evDeletarPagamentoFinanceiro(byte[] xBytesParametros, string xSenha,
            out int xRetNumero, out string xRetTexto);

        [OperationContract]
        byte[] evSalvarRevisoesCaixa(byte[] xBytesParametros, string xSenha,
            out int xRetNumero, out string xRetTexto);

        [OperationContract]
        byte[] evSalvarMovStatus(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto);

        [OperationContract]
        byte[] retMovimentacoes(byte[] xBytesParametros, string xSenha, out int xRetNumero, out string xRetTexto);

    }
}
