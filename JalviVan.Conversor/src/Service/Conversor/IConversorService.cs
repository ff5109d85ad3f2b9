using JalviVan.Conversor.Model.Collections;
using static JalviVan.Conversor.Model.Zenlenex.XmlIntegracao;
using JalviVan.Conversor.Model.Sys;
using System;
using System.Collections.Generic;

namespace JalviVan.Conversor.Service.Conversor
{
    /// <summary>
    /// One implementation exists per conversion source; ConversaoResolver picks which one to use.
    /// </summary>
    public interface IConversorService
    {
        /// <summary>
        /// Efetuar conversão dos arquivos salvos no diretorio
        /// </summary>
        /// <returns>Conteudo do arquivo que gera as vendas</returns>
        String Converter(String path);

        /// <summary>
        /// Efetuar conversão dos arquivos salvos no ftp
        /// </summary>
        /// <returns>T1 conteudo do arquivo que gera as vendas / V2 Logs da conversao </returns>
        (String, LogConversoesCollection) Converter(String ftp, String user, String password, String domain);

        /// <summary>
        /// Usado para salvar uma venda no SysPdv Interno
        /// </summary>
        /// <param name="content">Venda a ser salva</param>
        Boolean SalvarVenda(string ftp, string user, string password, string domain,String content, string nome, String ext, Boolean backup);

        (List<ItemVendidoSysModel>, LogConversoesCollection) ConverterItemVendido(ArqXmlZenlenex arquivo);

        (List<ItemCanceladoSysModel>, LogConversoesCollection) ConverterItemCancelado(ArqXmlZenlenex arquivo);

        (List<ItemTrocaSysModel>, LogConversoesCollection) ConverterItemTroca(ArqXmlZenlenex arquivo);

        (List<FinalizacaoSysModel>, LogConversoesCollection) ConverterFinalizacao(ArqXmlZenlenex arquivo);

        (List<PlanoRecebimentoSysModel>, LogConversoesCollection) ConverterPlanoRecebimento(ArqXmlZenlenex arquivo);

        (List<SangriaSysModel>, LogConversoesCollection) ConverterSangrias(ArqXmlZenlenex arquivo, int ultSequencial);
        
        (List<ReforcoSysModel>, LogConversoesCollection) ConverterReforcos(ArqXmlZenlenex arquivo, int ultSequencial);

        /// <summary>
        /// Faz a conversão dos arquivos, e grava o retorno no SysPDV Interno
        /// </summary>
        /// <param name="connection">String de conexão do SysPDV</param>
        /// <returns>Logs da Conversao</returns>
        LogConversoesCollection ConverterESalvar(String ftp, String user, String password, String domain,string connection);

    }
}
