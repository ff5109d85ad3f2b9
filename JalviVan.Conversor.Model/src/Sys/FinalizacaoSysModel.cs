/*
 * Builds fixed-width payment records of type "02" from an NFe-shaped XML model, one record per
 * distinct IdFaturaPag among the payment details. Each positioned property carries a SysParse
 * range, and the ranges abut from 0 up to 469. ObterFinalizacoes groups the DetPag entries by
 * invoice id, sums their values and maps the numeric payment type to a three-letter category. It
 * then orders the records and adds any change (troco) to the first one. When there is no Pag
 * section, or the status indicator is not "2", the result is an empty list.
 */
using static JalviVan.Conversor.Model.Zenlenex.XmlIntegracao;
using System;
using System.Collections.Generic;
using System.Linq;
using JalviVan.Conversor.Service.Extensions.Attributes;
using Zenlenex_Framework.Util;
using JalviVan.Conversor.Utils;
using JalviVan.Conversor.Model.Zenlenex;

namespace JalviVan.Conversor.Model.Sys
{
    /// <summary>
    /// Each instance is one record whose columns come from the SysParse attributes.
    /// ObterFinalizacoes builds new instances and does not read the state of the instance it is
    /// called on.
    /// </summary>
    public class FinalizacaoSysModel
    {
        [SysParse(Inicio = 0, Fim = 2)]
        public string TipoDoRegistro { get; set; }

        /// <summary>
        /// TPag has no SysParse range, so it is not one of the record's columns. It holds the
        /// parsed payment type code and serves only as the primary sort key in ObterFinalizacoes.
        /// </summary>
        public int TPag { get; set; }

        [SysParse(Inicio = 2, Fim = 6)]
        public string CodigoDaLoja { get; set; }

        [SysParse(Inicio = 6, Fim = 9)]
        public string CodigoCaixa { get; set; }

        [SysParse(Inicio = 9, Fim = 13)]
        public string Operador { get; set; }

        [SysParse(Inicio = 13, Fim = 19)]
        public int Sequencial { get; set; }

        [SysParse(Inicio = 19, Fim = 27)]
        public string Data { get; set; }

        [SysParse(Inicio = 27, Fim = 30)]
        public string CodigoDaFinalizadora { get; set; }

        [SysParse(Inicio = 30, Fim = 31)]
        public string TipoDeFinalizacao { get; set; }

        /// <summary>
        /// Valor spans 12 characters (31 to 43). ObterFinalizacoes fills it with the invoice total,
        /// passed through FormataDecimal with 2 decimals.
        /// </summary>
        [SysParse(Inicio = 31, Fim = 43)]
        public string Valor { get; set; }

        [SysParse(Inicio = 43, Fim = 58)]
        public string CodigoDoCliente { get; set; }

        [SysParse(Inicio = 58, Fim = 59)]
        public string TipoDePreco { get; set; }

        [SysParse(Inicio = 59, Fim = 65)]
        public string SequencialECF { get; set; }

        [SysParse(Inicio = 65, Fim = 73)]
        public string DataVencimento { get; set; }

        [SysParse(Inicio = 73, Fim = 88, Separacao = ' ')]
        public string TextoLivre { get; set; }

        [SysParse(Inicio = 88, Fim = 103, Separacao = ' ')]
        public string TextoLivre2 { get; set; }

        [SysParse(Inicio = 103, Fim = 118, Separacao = ' ')]
        public string TextoLivre3 { get; set; }

        [SysParse(Inicio = 118, Fim = 133, Separacao = ' ')]
        public string TextoLivre4 { get; set; }

        [SysParse(Inicio = 133, Fim = 136)]
        public string NumeroDoECF { get; set; }

        [SysParse(Inicio = 136, Fim = 140)]
        public string Hora { get; set; }

        [SysParse(Inicio = 140, Fim = 159)]
        public string NumeroCartaoFidelidade { get; set; }

        [SysParse(Inicio = 159, Fim = 163)]
        public string Agente { get; set; }

        [SysParse(Inicio = 163, Fim = 175)]
        public string DescontoMoeda { get; set; }

        [SysParse(Inicio = 175, Fim = 176)]
        public string SolicitouPlano { get; set; }

        [SysParse(Inicio = 176, Fim = 179)]
        public string EspecializacaoDaFinalizadora { get; set; }

        [SysParse(Inicio = 179, Fim = 182)]
        public string Reservado { get; set; }

        [SysParse(Inicio = 182, Fim = 197, Separacao = ' ')]
        public string EmiteCheque { get; set; }

        /// <summary>
        /// ValorRecebido starts out equal to Valor. On the first record after sorting, it may later
        /// be raised by the change amount.
        /// </summary>
        [SysParse(Inicio = 197, Fim = 209, Separacao = ' ')]
        public string ValorRecebido { get; set; }

        [SysParse(Inicio = 209, Fim = 221)]
        public string ValorDeTroco { get; set; }

        [SysParse(Inicio = 221, Fim = 222)]
        public string TipoDeTroco { get; set; }

        [SysParse(Inicio = 222, Fim = 223)]
        public string CMC7 { get; set; }

        [SysParse(Inicio = 223, Fim = 242)]
        public string NumeroDoCartao { get; set; }

        [SysParse(Inicio = 242, Fim = 244, Separacao = ' ')]
        public string PlanoDePagamento { get; set; }

        [SysParse(Inicio = 244, Fim = 254, Separacao = ' ')]
        public string NumeroDoValeCompra { get; set; }

        [SysParse(Inicio = 254, Fim = 258)]
        public string Autorizacao { get; set; }

        [SysParse(Inicio = 258, Fim = 264)]
        public string Operador2 { get; set; }

        [SysParse(Inicio = 264, Fim = 270)]
        public string Autorizacao2 { get; set; }

        [SysParse(Inicio = 270, Fim = 285, Separacao = ' ')]
        public string NumeroAutorizacao { get; set; }

        [SysParse(Inicio = 285, Fim = 289)]
        public string TipoParcelamento { get; set; }

        [SysParse(Inicio = 289, Fim = 294)]
        public string RedesAutorizadoras { get; set; }

        [SysParse(Inicio = 294, Fim = 297, Separacao = ' ')]
        public string NumeroDeParcelas { get; set; }

        [SysParse(Inicio = 297, Fim = 303)]
        public string NSUSitef { get; set; }

        [SysParse(Inicio = 303, Fim = 317, Separacao = ' ')]
        public string CPFCNPJ { get; set; }

        [SysParse(Inicio = 317, Fim = 322)]
        public string BandeiraDoCartao { get; set; }

        [SysParse(Inicio = 322, Fim = 328, Separacao = ' ')]
        public string BINDoCartao { get; set; }

        [SysParse(Inicio = 328, Fim = 334, Separacao = ' ')]
        public string PlanoDePagamento2 { get; set; }

        [SysParse(Inicio = 334, Fim = 349, Separacao = ' ')]
        public string NSUSitef2 { get; set; }


        /// <summary>
        /// The three Zenlenex id columns are 40 characters each, from 349 to 469. ObterFinalizacoes
        /// sets IdMovZenlenex and IdFaturaPagZenlenex but leaves IdEnvioZenlenex unset.
        /// </summary>
        [SysParse(Inicio = 349, Fim = 389, Separacao = ' ')]
        public string IdMovZenlenex { get; set; }

        [SysParse(Inicio = 389, Fim = 429, Separacao = ' ')]
        public string IdFaturaPagZenlenex { get; set; }

        [SysParse(Inicio = 429, Fim = 469, Separacao = ' ')]
        public string IdEnvioZenlenex { get; set; }

        /// <summary>
        /// Converts the payment section of the model into records, in three stages: it guards
        /// against missing data, builds one record per invoice, and then sorts the records and
        /// places change on the first.
        /// </summary>
        public ICollection<FinalizacaoSysModel> ObterFinalizacoes(ArqXmlZenlenex model)
        {
            List<FinalizacaoSysModel> finalizacoes = new List<FinalizacaoSysModel>();
            // Any missing link from model down to Pag yields an empty list rather than an
            // exception.
            if (model?.NFe?.InfNFe?.Pag is null)
                return finalizacoes;
            // Only models whose IndStatusFinal is exactly the string "2" produce records. Every
            // other status returns the empty list.
            if (model?.NFe.InfNFe.Ide.IndStatusFinal != "2")
                return finalizacoes;

            // Each distinct IdFaturaPag becomes one record. For example, DetPag ids A, A, B give
            // two records, and A's record combines both of its entries.
            foreach (var fatura in model.NFe.InfNFe.Pag.DetPag.Select(x => x.IdFaturaPag).Distinct())
            {
                // aggr is a deferred query that reruns on each Sum, Count, Max and FirstOrDefault
                // below. It is never empty, because fatura was taken from the same DetPag list.
                IEnumerable<DetPagZenlenexModel> aggr = model.NFe.InfNFe.Pag.DetPag.Where(x => x.IdFaturaPag == fatura);
                // The sums over VPag give the invoice total. NumeroDeParcelas is the number of
                // entries, and DataVencimento is the latest DVenc. Per-payment fields such as
                // IdPag, NumCartao and IndPag come from the first entry. IndPag "1" maps to "P"
                // and any other value to "V". The first entry's TPag maps as follows: 1 to DIN, 2
                // to CHQ, 3 to 5 to CAR, 10 to 13 to TKT, 14 and 15 to DUP, and anything else to
                // OUT. For example, TPag "04" gives CAR. CPFCNPJ falls back to CNPJ when CPF is
                // null.
                finalizacoes.Add(new FinalizacaoSysModel()
                {
                    TipoDoRegistro = "02",
                    CodigoDaLoja = model.NFe.InfNFe.Emit.IdLoja,
                    CodigoCaixa = model.NFe.InfNFe.Ide.NumCaixa,
                    Operador = model.NFe.InfNFe.Ide.IdOperador,
                    Sequencial = model.NFe.InfNFe.Ide.SequencialNumero,
                    Data = Converte.ToDate(model.NFe.InfNFe.Ide.DhEmi).ToString("ddMMyyyy"),
                    Valor = NumbersFunctions.FormataDecimal(aggr.Sum(x => Converte.ToDecimal(x.VPag)).ToString(), 2),
                    DescontoMoeda = NumbersFunctions.FormataDecimal("0", 2),
                    ValorRecebido = NumbersFunctions.FormataDecimal(aggr.Sum(x => Converte.ToDecimal(x.VPag)).ToString(), 2),
                    SequencialECF = model.NFe.InfNFe.Ide.NNF,
                    Hora = Converte.ToDate(model.NFe.InfNFe.Ide.DhEmi).ToString("HHmm"),
                    ValorDeTroco = NumbersFunctions.FormataDecimal("0", 2),
                    Agente = "0",
                    Autorizacao = model.NFe.InfNFe.Ide.IdOperador,
                    Autorizacao2 = model.NFe.InfNFe.Ide.IdOperador,
                    BandeiraDoCartao = "0",
                    BINDoCartao = "0",
                    CMC7 = "N",
                    CPFCNPJ = model.NFe.InfNFe.Dest.CPF ?? model.NFe.InfNFe.Dest.CNPJ,
                    CodigoDaFinalizadora = aggr.FirstOrDefault().IdPag,
                    NumeroDeParcelas = aggr.Count().ToString(),
                    CodigoDoCliente = model.NFe.InfNFe.Dest.IdCadastro,
                    DataVencimento = aggr.Max(x => Converte.ToDate(x.DVenc)).ToString("ddMMyyyy"),
                    TextoLivre = "",
                    TextoLivre2 = "",
                    TextoLivre3 = "",
                    TextoLivre4 = "",
                    EmiteCheque = "",
                    EspecializacaoDaFinalizadora = (Converte.ToInt(aggr.FirstOrDefault().TPag) == 01 ? "DIN" :
                                                Converte.ToInt(aggr.FirstOrDefault().TPag) == 02 ? "CHQ" :
                                                Converte.ToInt(aggr.FirstOrDefault().TPag) == 03 ? "CAR" :
                                                Converte.ToInt(aggr.FirstOrDefault().TPag) == 04 ? "CAR" :
                                                Converte.ToInt(aggr.FirstOrDefault().TPag) == 05 ? "CAR" :
                                                Converte.ToInt(aggr.FirstOrDefault().TPag) == 10 ? "TKT" :
                                                Converte.ToInt(aggr.FirstOrDefault().TPag) == 11 ? "TKT" :
                                                Converte.ToInt(aggr.FirstOrDefault().TPag) == 12 ? "TKT" :
                                                Converte.ToInt(aggr.FirstOrDefault().TPag) == 13 ? "TKT" :
                                                Converte.ToInt(aggr.FirstOrDefault().TPag) == 14 ? "DUP" :
                                                Converte.ToInt(aggr.FirstOrDefault().TPag) == 15 ? "DUP" :
                                                "OUT"),
                    NumeroAutorizacao = aggr.FirstOrDefault().Card?.cAut,
                    NumeroCartaoFidelidade = "0",
                    NumeroDoCartao = aggr.FirstOrDefault().NumCartao,
                    NumeroDoECF = model.NFe.InfNFe.Ide.NNF,
                    NumeroDoValeCompra = "",
                    Reservado = "",
                    SolicitouPlano = "N",
                    TipoParcelamento = "0200",
                    RedesAutorizadoras = "0",
                    PlanoDePagamento = "",
                    PlanoDePagamento2 = "",
                    Operador2 = model.NFe.InfNFe.Ide.IdOperador,
                    NSUSitef = "",
                    NSUSitef2 = "",
                    TipoDeTroco = "T",
                    TipoDePreco = "1",
                    TipoDeFinalizacao = aggr.FirstOrDefault().IndPag == "1" ? "P" : "V",
                    TPag = Converte.ToInt(aggr.FirstOrDefault().TPag),
                    IdMovZenlenex = model.NFe.InfNFe.Ide.IdMov,
                    IdFaturaPagZenlenex = fatura,
                });
            }


            // The sort uses the lowest TPag first. Ties are broken by ValorRecebido in descending
            // order, compared as strings. For example, records with TPag 1 and TPag 3 put the TPag
            // 1 record first, so it receives the change.
            var Prior = finalizacoes.OrderBy(n => n.TPag).ThenByDescending(n => n.ValorRecebido);
            // When no invoice produced a record, the change step is skipped.
            if (Prior.FirstOrDefault() != null)
            {

                // Change is applied only when the model has a DetTrocos list. Otherwise, the first
                // record keeps zero change and TipoDeTroco "T".
                if (model?.NFe?.InfNFe?.Pag?.Trocos?.DetTrocos != null)
                {

                    // troc totals the change entries whose tpTroco is 0, and troct totals those
                    // whose tpTroco is 2.
                    decimal troc = model.NFe.InfNFe.Pag.Trocos.DetTrocos.Where(x => Converte.ToInt(x.tpTroco) == 0).Sum(x => Converte.ToDecimal(x.vTroco));
                    decimal troct = model.NFe.InfNFe.Pag.Trocos.DetTrocos.Where(x => Converte.ToInt(x.tpTroco) == 2).Sum(x => Converte.ToDecimal(x.vTroco));
                    // A nonzero troct takes priority over troc. For example, troc 5 and troct 0
                    // give ValorDeTroco 5.00.
                    Prior.FirstOrDefault().ValorDeTroco = NumbersFunctions.FormataDecimal((troct == 0 ? troc : troct).ToString(), 2);
                    // The same change amount is added to the first record's received value. For
                    // example, a total of 100.00 with change 5 becomes 105.00, while Valor stays
                    // at 100.00.
                    Prior.FirstOrDefault().ValorRecebido = NumbersFunctions.FormataDecimal((Converte.ToDecimal(Prior.FirstOrDefault().ValorRecebido) + (troct == 0 ? troc : troct)).ToString(), 2);
                    // "C" marks change taken from the tpTroco 2 entries, and "T" marks the tpTroco
                    // 0 total or no change at all.
                    Prior.FirstOrDefault().TipoDeTroco = troct == 0 ? "T" : "C";
                }
            }

            // The records are returned in the sorted order, so callers receive them ordered by
            // payment type rather than by invoice.
            return Prior.ToList();

        }
    }
}
