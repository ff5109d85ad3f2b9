/*
 * Describes a type "08" receivable-plan record as SysParse start and end positions and builds such
 * records from an integration XML model. ObterPlanos reads only its argument, never the instance
 * it is called on. It yields nothing unless the payment group exists and Ide.IndStatusFinal is
 * "2". Otherwise it groups the DetPag entries by IdFaturaPag and, for each fatura with two or more
 * entries, emits one record per entry, numbered in due-date order. Store, caixa, operator, issue
 * date and customer come from the NFe header and repeat on every record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static JalviVan.Conversor.Model.Zenlenex.XmlIntegracao;
using JalviVan.Conversor.Service.Extensions.Attributes;
using JalviVan.Conversor.Utils;
using Zenlenex_Framework.Util;

namespace JalviVan.Conversor.Model.Sys
{
    /// <summary>
    /// The SysParse ranges run back to back with no gaps or overlaps, from position 0 up to 703,
    /// each field starting where the previous one ends.
    /// </summary>
    public class PlanoRecebimentoSysModel
    {
        [SysParse(Inicio = 0, Fim = 2)]
        public string Tipo { get; set; }
        [SysParse(Inicio = 2, Fim = 6)]
        public string CodigoDaLoja { get; set; }
        [SysParse(Inicio = 6, Fim = 9)]
        public string Caixa { get; set; }
        [SysParse(Inicio = 9, Fim = 13)]
        public string Operador { get; set; }
        /// <summary>
        /// Sequencial is the only int field; every other field is a string.
        /// </summary>
        [SysParse(Inicio = 13, Fim = 19)]
        public int Sequencial { get; set; }
        [SysParse(Inicio = 19, Fim = 27)]
        public string Data { get; set; }
        [SysParse(Inicio = 27, Fim = 29)]
        public string CodigoPlano { get; set; }
        [SysParse(Inicio = 29, Fim = 31)]
        public string Parcela { get; set; }
        [SysParse(Inicio = 31, Fim = 46)]
        public string CodigoCliente { get; set; }
        [SysParse(Inicio = 46, Fim = 54)]
        public string DataEmissao { get; set; }
        [SysParse(Inicio = 54, Fim = 62)]
        public string DataVencimento { get; set; }
        [SysParse(Inicio = 62, Fim = 74)]
        public string ValorParcela { get; set; }
        [SysParse(Inicio = 74, Fim = 89, Separacao = ' ')]
        public string TextoLivre { get; set; }
        [SysParse(Inicio = 89, Fim = 104, Separacao = ' ')]
        public string TextoLivre2 { get; set; }
        [SysParse(Inicio = 104, Fim = 119, Separacao = ' ')]
        public string TextoLivre3 { get; set; }
        [SysParse(Inicio = 119, Fim = 134, Separacao = ' ')]
        public string TextoLivre4 { get; set; }
        [SysParse(Inicio = 134, Fim = 140)]
        public string SequencialECF { get; set; }
        [SysParse(Inicio = 140, Fim = 143)]
        public string NumeroECF { get; set; }
        [SysParse(Inicio = 143, Fim = 147)]
        public string Hora { get; set; }
        [SysParse(Inicio = 147, Fim = 149)]
        public string Administradora { get; set; }
        [SysParse(Inicio = 149, Fim = 164)]
        public string Taxa { get; set; }
        [SysParse(Inicio = 164, Fim = 167, Separacao = ' ')]
        public string TipoDocumento { get; set; }
        [SysParse(Inicio = 167, Fim = 168, Separacao = ' ')]
        public string CMC7 { get; set; }
        [SysParse(Inicio = 168, Fim = 183)]
        public string Emissor { get; set; }
        [SysParse(Inicio = 183, Fim = 202)]
        public string NumeroCartao { get; set; }
        [SysParse(Inicio = 202, Fim = 205)]
        public string Finalizadora { get; set; }
        [SysParse(Inicio = 205, Fim = 209)]
        public string Vendedor { get; set; }
        [SysParse(Inicio = 209, Fim = 213)]
        public string Agente { get; set; }
        [SysParse(Inicio = 213, Fim = 217)]
        public string Autorizacao { get; set; }
        [SysParse(Inicio = 217, Fim = 223)]
        public string Operador2 { get; set; }
        [SysParse(Inicio = 223, Fim = 229)]
        public string Vendedor2 { get; set; }
        [SysParse(Inicio = 229, Fim = 235)]
        public string Autorizacao2 { get; set; }
        [SysParse(Inicio = 235, Fim = 241)]
        public string CodigoPlano2 { get; set; }
        [SysParse(Inicio = 241, Fim = 281, Separacao = ' ')]
        public string IdMovZenlenex { get; set; }
        /// <summary>
        /// This field is far wider than its neighbours: 382 positions, from 281 to 663.
        /// </summary>
        [SysParse(Inicio = 281, Fim = 663, Separacao = ' ')]
        public string IdFaturaPagZenlenex { get; set; }
        [SysParse(Inicio = 663, Fim = 703, Separacao = ' ')]
        public string IdEnvioZenlenex { get; set; }

        public ICollection<PlanoRecebimentoSysModel> ObterPlanos(ArqXmlZenlenex model)
        {

            var listaRetorno = new List<PlanoRecebimentoSysModel>();

            // Any missing link in the NFe, InfNFe or Pag chain ends the call with an empty list
            // rather than an exception.
            if (model?.NFe?.InfNFe?.Pag == null)
                return listaRetorno;

            // Only status "2" goes on to build plans; any other value, including null, gives an
            // empty list.
            if (model?.NFe.InfNFe.Ide.IndStatusFinal != "2")
                return listaRetorno;

            // Each distinct fatura id is handled once, however many DetPag entries share it.
            foreach (var fatura in model.NFe.InfNFe.Pag.DetPag.Select(x => x.IdFaturaPag).Distinct())
            {
                // grupoFatura is a deferred query, so Count and OrderBy each scan DetPag again.
                var grupoFatura = model.NFe.InfNFe.Pag.DetPag.Where(x => x.IdFaturaPag == fatura);
                // A fatura with a single entry gives no record. For entries with faturas A, A, B,
                // A yields installments 1 and 2 and B yields nothing.
                if (grupoFatura.Count() > 1)
                {
                    var parcela = 0;
                    // Sorting by due date makes the installment numbers follow the due dates, not
                    // the order in the XML.
                    foreach (var divida in grupoFatura.OrderBy(x => x.DVenc.ToDate()))
                    {
                        // The counter starts at zero for each fatura and is raised before use, so
                        // installments are numbered from 1. CodigoPlano2 joins IdPag and this
                        // number at two digits each, so an IdPag that converts to 7 on the third
                        // installment gives "0703".
                        parcela++;
                        // TipoDocumento maps TPag as follows: 1 to DIN, 2 to CHQ, 3 to 5 to CAR,
                        // 10 to 13 to TKT, 14 and 15 to DUP, anything else to OUT. Emissor uses
                        // the customer's CNPJ and falls back to the CPF. Both dates use ddMMyyyy
                        // and Hora uses HHmm from DhEmi.
                        listaRetorno.Add(new PlanoRecebimentoSysModel
                        {
                            Tipo = "08",
                            CodigoDaLoja = model.NFe.InfNFe.Emit.IdLoja,
                            Caixa = model.NFe.InfNFe.Ide.NumCaixa,
                            Operador = model.NFe.InfNFe.Ide.IdOperador,
                            Sequencial = model.NFe.InfNFe.Ide.SequencialNumero,
                            Data = model.NFe.InfNFe.Ide.DhEmi.ToDate().ToString("ddMMyyyy"),
                            CodigoPlano = divida.IdPag,
                            Parcela = parcela.ToString(),
                            CodigoCliente = model.NFe.InfNFe.Dest.IdCadastro,
                            DataEmissao = model.NFe.InfNFe.Ide.DhEmi.ToDate().ToString("ddMMyyyy"),
                            DataVencimento = divida.DVenc.ToDate().ToString("ddMMyyyy"),
                            ValorParcela = divida.VPag.FormataDecimal(2),
                            TextoLivre = divida.Card?.cAut,
                            TextoLivre2 = "",
                            TextoLivre3 = "",
                            TextoLivre4 = "",
                            SequencialECF = model.NFe.InfNFe.Ide.NNF,
                            NumeroECF = model.NFe.InfNFe.Ide.NumCaixa,
                            Hora = model.NFe.InfNFe.Ide.DhEmi.ToDate().ToString("HHmm"),
                            Administradora = "",
                            Taxa = "",
                            TipoDocumento = divida.TPag.ToInt() == 1
                                ? "DIN"
                                : divida.TPag.ToInt() == 2
                                    ? "CHQ"
                                    : divida.TPag.ToInt() == 3
                                        ? "CAR"
                                        : divida.TPag.ToInt() == 4
                                            ? "CAR"
                                            : divida.TPag.ToInt() == 5
                                                ? "CAR"
                                                : divida.TPag.ToInt() == 10
                                                    ? "TKT"
                                                    : divida.TPag.ToInt() == 11
                                                        ? "TKT"
                                                        : divida.TPag.ToInt() == 12
                                                            ? "TKT"
                                                            : divida.TPag.ToInt() == 13
                                                                ? "TKT"
                                                                : divida.TPag.ToInt() == 14
                                                                    ? "DUP"
                                                                    : divida.TPag.ToInt() == 15
                                                                        ? "DUP"
                                                                        : "OUT",
                            CMC7 = "N",
                            Emissor = model.NFe.InfNFe.Dest.CNPJ ?? model.NFe.InfNFe.Dest.CPF,
                            NumeroCartao = divida.NumCartao,
                            Finalizadora = divida.IdPag,
                            Vendedor = model.NFe.InfNFe.Ide.IdOperador,
                            Agente = model.NFe.InfNFe.Ide.IdOperador,
                            Autorizacao = model.NFe.InfNFe.Ide.IdOperador,
                            Operador2 = model.NFe.InfNFe.Ide.IdOperador,
                            Vendedor2 = model.NFe.InfNFe.Ide.IdOperador,
                            Autorizacao2 = model.NFe.InfNFe.Ide.IdOperador,
                            CodigoPlano2 = divida.IdPag.ToInt().ToString("00") + parcela.ToString("00"),
                            IdMovZenlenex = model?.NFe?.InfNFe.Ide.IdMov,
                            IdFaturaPagZenlenex = divida.IdFaturaPag
                        });
                    }
                }
            }

            // The list is empty when no fatura has more than one entry.
            return listaRetorno;
        }
    }
}
