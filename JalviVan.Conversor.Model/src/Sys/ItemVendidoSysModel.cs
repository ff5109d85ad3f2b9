/*
 * Turns one parsed Zenlenex sale document into flat sale-item records, one per item line. Each
 * property carries a SysParse attribute whose Inicio and Fim mark its character range in a
 * 780-character record. The ranges run back to back from 0 to 780, so a field's width is Fim minus
 * Inicio. ObterItemVendido checks the document header, then builds a record for each kept item
 * line. Each record mixes shared header values (store, cashier, operator, date, invoice number)
 * with that item's product values and the tax values from ItemVendidoFunctions.ObterICMS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Newtonsoft.Json.Linq;
using JalviVan.Conversor.Model.Sys.Utils;
using static JalviVan.Conversor.Model.Zenlenex.XmlIntegracao;
using JalviVan.Conversor.Model.Sys;
using JalviVan.Conversor.Service.Extensions.Attributes;
using JalviVan.Conversor.Utils;
using Zenlenex_Framework.Util;

namespace JalviVan.Conversor.Model.Sys
{
    /// <summary>
    /// One instance is one record. ObterItemVendido reads no instance state and returns new
    /// instances, so any instance can call it.
    /// </summary>
    public class ItemVendidoSysModel
    {

        #region Propriedades
        /// <summary>
        /// Two characters wide; ObterItemVendido always sets "01".
        /// </summary>
        [SysParse(Inicio = 0, Fim = 2)]
        public string Tipo { get; set; }

        /// <summary>
        /// Four characters, from Emit.IdLoja, with Separacao '0' where most neighbouring fields
        /// have none.
        /// </summary>
        [SysParse(Inicio = 2, Fim = 6, Separacao = '0')]
        public string Loja { get; set; }

        [SysParse(Inicio = 6, Fim = 9)]
        public string CodigoDoCaixa { get; set; }

        [SysParse(Inicio = 9, Fim = 13)]
        public string Operador { get; set; }

        /// <summary>
        /// The only non-string property; it takes six characters and is copied from
        /// Ide.SequencialNumero.
        /// </summary>
        [SysParse(Inicio = 13, Fim = 19)]
        public int Sequencial { get; set; }

        [SysParse(Inicio = 19, Fim = 21)]
        public string CodigoDaSecao { get; set; }

        /// <summary>
        /// This field and the next two come from the same ObterICMS result. ICMS passes 2 as
        /// FormataDecimal's second argument and ReducaoDaBase passes 3.
        /// </summary>
        [SysParse(Inicio = 21, Fim = 24)]
        public string CodigoDaTributacao { get; set; }

        [SysParse(Inicio = 24, Fim = 29)]
        public string ICMS { get; set; }

        [SysParse(Inicio = 29, Fim = 35)]
        public string ReducaoDaBase { get; set; }

        /// <summary>
        /// Eight characters, filled from Ide.DhEmi in ddMMyyyy form, for example 05032024.
        /// </summary>
        [SysParse(Inicio = 35, Fim = 43)]
        public string Data { get; set; }

        [SysParse(Inicio = 43, Fim = 57)]
        public string CodigoDoProduto { get; set; }

        /// <summary>
        /// Nine characters, from Prod.QCom with 3 passed to FormataDecimal. QCom also serves as the
        /// divisor for ValorUnitario and PrecoVenda.
        /// </summary>
        [SysParse(Inicio = 57, Fim = 66)]
        public string Quantidade { get; set; }

        /// <summary>
        /// VProd divided by QCom, rounded to "F2" text and then formatted. For example, VProd 10.00
        /// over QCom 4.000 gives "2.50". PrecoVenda is computed the same way.
        /// </summary>
        [SysParse(Inicio = 66, Fim = 78)]
        public string ValorUnitario { get; set; }

        [SysParse(Inicio = 78, Fim = 90)]
        public string Desconto { get; set; }

        [SysParse(Inicio = 90, Fim = 102)]
        public string Acrescimos { get; set; }

        /// <summary>
        /// The same Prod.IdVendedor fills Vendedor, VendedorPrevenda and VendedorProducao. All
        /// three commission fields are formatted zeros.
        /// </summary>
        [SysParse(Inicio = 102, Fim = 106)]
        public string Vendedor { get; set; }

        [SysParse(Inicio = 106, Fim = 111)]
        public string Comissao { get; set; }

        [SysParse(Inicio = 111, Fim = 115)]
        public string VendedorPrevenda { get; set; }

        [SysParse(Inicio = 115, Fim = 120)]
        public string ComissaoPrevenda { get; set; }

        [SysParse(Inicio = 120, Fim = 124)]
        public string VendedorProducao { get; set; }

        [SysParse(Inicio = 124, Fim = 129)]
        public string ComissaoProducao { get; set; }

        [SysParse(Inicio = 129, Fim = 130)]
        public string PrecoPraticado { get; set; }

        /// <summary>
        /// VProd minus VDesc plus VOutro. For example, 10.00 - 1.00 + 0.50 gives "9.50" before
        /// FormataDecimal.
        /// </summary>
        [SysParse(Inicio = 130, Fim = 142)]
        public string Total { get; set; }

        /// <summary>
        /// Filled with Ide.NNF, the same value as NumeroNFCe. NumeroECF likewise repeats
        /// Ide.NumCaixa.
        /// </summary>
        [SysParse(Inicio = 142, Fim = 148)]
        public string SequencialECF { get; set; }

        [SysParse(Inicio = 148, Fim = 151)]
        public string NumeroECF { get; set; }

        /// <summary>
        /// Four characters in HHmm form, parsed again from the same DhEmi as Data.
        /// </summary>
        [SysParse(Inicio = 151, Fim = 155)]
        public string Hora { get; set; }

        [SysParse(Inicio = 155, Fim = 167)]
        public string PrecoVenda { get; set; }

        [SysParse(Inicio = 167, Fim = 168)]
        public string TipoBonificacao { get; set; }

        [SysParse(Inicio = 168, Fim = 177)]
        public string Fator { get; set; }

        [SysParse(Inicio = 177, Fim = 186)]
        public string ReducaoComissao { get; set; }

        [SysParse(Inicio = 186, Fim = 188)]
        public string CodigoImpressora { get; set; }

        [SysParse(Inicio = 188, Fim = 189)]
        public string ImpressoraNotaFiscalBaseadaNoCupomFiscal { get; set; }

        [SysParse(Inicio = 189, Fim = 193)]
        public string Autorizacao { get; set; }

        /// <summary>
        /// Computed from det.IndStatus. The loop only admits items whose IndStatus is "0", so this
        /// yields "1" whenever Converte.ToInt maps "0" to 0.
        /// </summary>
        [SysParse(Inicio = 193, Fim = 194)]
        public string TipoRegistro { get; set; }

        [SysParse(Inicio = 194, Fim = 206)]
        public string PrecoDeCusto { get; set; }

        /// <summary>
        /// From here on, text fields such as serie, loyalty card, consumer name and the Zenlenex
        /// ids use Separacao ' '. Numeric-looking fields keep no Separacao or use '0'.
        /// </summary>
        [SysParse(Inicio = 206, Fim = 226, Separacao = ' ')]
        public string Serie { get; set; }

        [SysParse(Inicio = 226, Fim = 245, Separacao = ' ')]
        public string NumeroDoCartaoFidelidade { get; set; }

        /// <summary>
        /// Receives the same Ide.Serie as Serie and SerieDoNFCe. Unlike Serie, it has no Separacao.
        /// </summary>
        [SysParse(Inicio = 245, Fim = 265)]
        public string SerieDoECF { get; set; }

        [SysParse(Inicio = 265, Fim = 274, Separacao = ' ')]
        public string Prevenda2 { get; set; }

        /// <summary>
        /// Takes Dest.CPF and falls back to Dest.CNPJ only when CPF is null; an empty CPF is kept
        /// as is.
        /// </summary>
        [SysParse(Inicio = 274, Fim = 288)]
        public string IdentificacaoConsumidor { get; set; }

        [SysParse(Inicio = 288, Fim = 294)]
        public string Operador2 { get; set; }

        [SysParse(Inicio = 294, Fim = 300)]
        public string Vendedor2 { get; set; }

        [SysParse(Inicio = 300, Fim = 306)]
        public string VendedorPrevenda2 { get; set; }

        [SysParse(Inicio = 306, Fim = 312)]
        public string VendedorProducao2 { get; set; }

        [SysParse(Inicio = 312, Fim = 322)]
        public string Prevenda3 { get; set; }

        [SysParse(Inicio = 322, Fim = 332)]
        public string NumeroNFCe { get; set; }

        [SysParse(Inicio = 332, Fim = 335)]
        public string SerieDoNFCe { get; set; }

        /// <summary>
        /// Fifty characters. For model 65 or 59 it is InfNFe.Id upper-cased with "NFE" and "CFE"
        /// removed, so "NFe3524..." becomes "3524...". Any other model gives "".
        /// </summary>
        [SysParse(Inicio = 335, Fim = 385)]
        public string ChaveNFCe { get; set; }

        [SysParse(Inicio = 385, Fim = 405)]
        public string NumeroProtocoloNFCe { get; set; }

        [SysParse(Inicio = 405, Fim = 409)]
        public string CFOPDaNFCe { get; set; }

        [SysParse(Inicio = 409, Fim = 410)]
        public string TabelaA { get; set; }

        [SysParse(Inicio = 410, Fim = 413)]
        public string TabelaB { get; set; }

        [SysParse(Inicio = 413, Fim = 416)]
        public string CSTPIS { get; set; }

        [SysParse(Inicio = 416, Fim = 419)]
        public string CSTCOFINS { get; set; }

        [SysParse(Inicio = 419, Fim = 424)]
        public string AliquotaPIS { get; set; }

        [SysParse(Inicio = 424, Fim = 429)]
        public string AliquotaCOFINS { get; set; }

        [SysParse(Inicio = 429, Fim = 437)]
        public string CodigoNCM { get; set; }

        [SysParse(Inicio = 437, Fim = 439)]
        public string CodigoDaExcecaoDoIPINoNcm { get; set; }

        [SysParse(Inicio = 439, Fim = 442)]
        public string CodigoNatureza { get; set; }

        /// <summary>
        /// Filled from tributoItem.CST, not from a separate CSOSN value.
        /// </summary>
        [SysParse(Inicio = 442, Fim = 445)]
        public string CodigoCSOSN { get; set; }

        [SysParse(Inicio = 445, Fim = 473, Separacao = ' ')]
        public string DigestValue { get; set; }

        /// <summary>
        /// Twenty-five characters, exactly the length of the pattern yyyy-MM-ddTHH:mm:ss-03:00. The
        /// -03:00 suffix is literal text and is not derived from DhEmi.
        /// </summary>
        [SysParse(Inicio = 473, Fim = 498)]
        public string DataEHoraDeEmissaoNFCe { get; set; }

        [SysParse(Inicio = 498, Fim = 503, Separacao = ' ')]
        public string VersaoDaNFCe { get; set; }

        [SysParse(Inicio = 503, Fim = 504)]
        public string FormatoDaDanfe { get; set; }

        /// <summary>
        /// Sixty characters from Dest.XNome, padded with ' '.
        /// </summary>
        [SysParse(Inicio = 504, Fim = 564, Separacao = ' ')]
        public string NomeDoConsumidor { get; set; }

        [SysParse(Inicio = 564, Fim = 570)]
        public string NumeroDoCCF { get; set; }

        /// <summary>
        /// Ide.Mod 59 gives "1", 65 gives "2", and anything else gives "0".
        /// </summary>
        [SysParse(Inicio = 570, Fim = 571)]
        public string TipoVenda { get; set; }

        [SysParse(Inicio = 571, Fim = 578)]
        public string CEST { get; set; }

        [SysParse(Inicio = 578, Fim = 592, Separacao = ' ')]
        public string Vasilhame { get; set; }

        /// <summary>
        /// Uses the first non-empty value of CEAN, then CEANTrib, then CProd. CProd is taken even
        /// if it is empty.
        /// </summary>
        [SysParse(Inicio = 592, Fim = 612, Separacao = ' ')]
        public string CodigoAuxiliar { get; set; }

        [SysParse(Inicio = 612, Fim = 617)]
        public string AliquotaFecop { get; set; }

        [SysParse(Inicio = 617, Fim = 623, Separacao = ' ')]
        public string CodigoNaturaza6Digitos { get; set; }

        [SysParse(Inicio = 623, Fim = 635)]
        public string ValorDoFecop { get; set; }

        [SysParse(Inicio = 635, Fim = 647)]
        public string ValorDesoneracao { get; set; }

        /// <summary>
        /// The last three fields occupy 647 to 780 and end the record. IdEnvioZenlenex is not
        /// assigned by ObterItemVendido.
        /// </summary>
        [SysParse(Inicio = 647, Fim = 700, Separacao = ' ')]
        public string IdMovZenlenex { get; set; }

        /// <summary>
        /// Copied from det.IdProd, while IdMovZenlenex comes from Ide.IdMov in the header.
        /// </summary>
        [SysParse(Inicio = 700, Fim = 740, Separacao = ' ')]
        public string IdProdZenlenex { get; set; }

        [SysParse(Inicio = 740, Fim = 780, Separacao = ' ')]
        public string IdEnvioZenlenex { get; set; }

        #endregion



        #region Metodos

        /// <summary>
        /// Returns a list, never null, that is empty when the document is rejected. Otherwise it
        /// holds one record per item line whose IndStatus is "0". Past the NFe null check, the code
        /// assumes InfNFe, Ide, Emit, Dest and Det are present.
        /// </summary>
        public ICollection<ItemVendidoSysModel> ObterItemVendido(ArqXmlZenlenex model)
        {

            List<ItemVendidoSysModel> listaDeItensVendidos = new List<ItemVendidoSysModel>();

            // A missing document or missing NFe returns the empty list instead of throwing.
            if (model?.NFe == null)
            {
                return listaDeItensVendidos;
            }

            // Documents whose TpMov is "91" produce no records.
            if (model?.NFe.InfNFe.Ide.TpMov == "91")
            {
                return listaDeItensVendidos;
            }

            // Only documents whose IndStatusFinal is exactly "2" go on to be converted; every
            // other value, including null, returns empty.
            if (model?.NFe.InfNFe.Ide.IndStatusFinal != "2")
            {
                return listaDeItensVendidos;
            }


            // Item lines with any IndStatus other than "0" are skipped and produce no record.
            foreach (DetZenlenexModel det in model.NFe.InfNFe.Det.Where(x => x.IndStatus == "0"))
            {
                // One tax lookup per item feeds CodigoDaTributacao, ICMS, ReducaoDaBase, both PIS
                // and COFINS fields, and CodigoCSOSN.
                TributosDoItemVendido tributoItem = ItemVendidoFunctions.ObterICMS(det.Imposto);

                // Header values are read again for every item, so all records from one document
                // share store, cashier, operator, date, time and invoice number. The unit price
                // and total divide and subtract amounts converted with Converte.CDecimal, so QCom
                // must convert to a nonzero value. Fixed literals such as "N", "99", "4" and
                // formatted zeros fill the fields the document does not supply.
                listaDeItensVendidos.Add(new ItemVendidoSysModel()
                {
                    Tipo = "01",
                    Loja = model.NFe.InfNFe.Emit.IdLoja,
                    CodigoDoCaixa = model.NFe.InfNFe.Ide.NumCaixa,
                    Operador = model.NFe.InfNFe.Ide.IdOperador,
                    Sequencial = model.NFe.InfNFe.Ide.SequencialNumero,
                    CodigoDaSecao = "00",
                    CodigoDaTributacao = tributoItem.Tributacao,
                    ICMS = NumbersFunctions.FormataDecimal(tributoItem.pICMS, 2),
                    ReducaoDaBase = NumbersFunctions.FormataDecimal(tributoItem.pRedBC, 3),
                    Data = Converte.ToDate(model.NFe.InfNFe.Ide.DhEmi, false).ToString("ddMMyyyy"),
                    CodigoDoProduto = det.Prod.IdProduto,
                    Quantidade = NumbersFunctions.FormataDecimal(det.Prod.QCom, 3),
                    ValorUnitario = NumbersFunctions.FormataDecimal(((Converte.CDecimal(det.Prod.VProd, 2)) / (Converte.CDecimal(det.Prod.QCom, 3))).ToString("F2"), 2),
                    Desconto = NumbersFunctions.FormataDecimal(det.Prod.VDesc, 2),
                    Acrescimos = NumbersFunctions.FormataDecimal(det.Prod.VOutro, 2),
                    Vendedor = det.Prod.IdVendedor,
                    Comissao = NumbersFunctions.FormataDecimal("0", 2),
                    VendedorPrevenda = det.Prod.IdVendedor,
                    ComissaoPrevenda = NumbersFunctions.FormataDecimal("0", 2),
                    VendedorProducao = det.Prod.IdVendedor,
                    ComissaoProducao = NumbersFunctions.FormataDecimal("0", 2),
                    PrecoPraticado = "1",
                    Total = NumbersFunctions.FormataDecimal(((Converte.CDecimal(det.Prod.VProd, 2)) - (Converte.CDecimal(det.Prod.VDesc, 2)) + (Converte.CDecimal(det.Prod.VOutro, 2))).ToString("F2"), 2),
                    SequencialECF = model.NFe.InfNFe.Ide.NNF,
                    NumeroECF = model.NFe.InfNFe.Ide.NumCaixa,
                    Hora = Converte.ToDate(model.NFe.InfNFe.Ide.DhEmi, false).ToString("HHmm"),
                    PrecoVenda = NumbersFunctions.FormataDecimal(((Converte.CDecimal(det.Prod.VProd, 2)) / (Converte.CDecimal(det.Prod.QCom, 3))).ToString("F2"), 2),
                    TipoBonificacao = "N",
                    Fator = NumbersFunctions.FormataDecimal("0", 4),
                    ReducaoComissao = NumbersFunctions.FormataDecimal("0", 4),
                    CodigoImpressora = "99",
                    ImpressoraNotaFiscalBaseadaNoCupomFiscal = "N",
                    Autorizacao = "0",
                    TipoRegistro = Converte.ToInt(det.IndStatus) == 0 ? "1" : "2",
                    PrecoDeCusto = NumbersFunctions.FormataDecimal(det.Prod.VCusto, 2),
                    Serie = model.NFe.InfNFe.Ide.Serie,
                    NumeroDoCartaoFidelidade = "",
                    SerieDoECF = model.NFe.InfNFe.Ide.Serie,
                    Prevenda2 = "",
                    IdentificacaoConsumidor = model.NFe.InfNFe.Dest.CPF ?? model.NFe.InfNFe.Dest.CNPJ,
                    Operador2 = model.NFe.InfNFe.Ide.IdOperador,
                    Vendedor2 = "",
                    VendedorPrevenda2 = "",
                    VendedorProducao2 = "",
                    Prevenda3 = "",
                    NumeroNFCe = model.NFe.InfNFe.Ide.NNF,
                    SerieDoNFCe = model.NFe.InfNFe.Ide.Serie,
                    ChaveNFCe = Converte.ToInt(model.NFe.InfNFe.Ide.Mod) == 65 || Converte.ToInt(model.NFe.InfNFe.Ide.Mod) == 59 ? model.NFe.InfNFe.Id.ToUpper().Replace("NFE", "").Replace("CFE", "") : "",
                    NumeroProtocoloNFCe = "",
                    CFOPDaNFCe = det.Prod.CFOP,
                    TabelaA = "0",
                    TabelaB = "0",
                    CSTPIS = tributoItem.PisCST,
                    CSTCOFINS = tributoItem.CofinsCST,
                    AliquotaPIS = NumbersFunctions.FormataDecimal(tributoItem.pPis, 2),
                    AliquotaCOFINS = NumbersFunctions.FormataDecimal(tributoItem.pCOFINS, 2),
                    CodigoNCM = det.Prod.NCM,
                    CodigoDaExcecaoDoIPINoNcm = "0",
                    CodigoNatureza = "0",
                    CodigoCSOSN = tributoItem.CST,
                    DigestValue = "",
                    DataEHoraDeEmissaoNFCe = Converte.ToDate(model.NFe.InfNFe.Ide.DhEmi, false).ToString("yyyy-MM-dd'T'HH:mm:ss'-03:00'"),
                    VersaoDaNFCe = model.NFe.InfNFe.Ide.VerProc,
                    FormatoDaDanfe = "4",
                    NomeDoConsumidor = model.NFe.InfNFe.Dest.XNome,
                    NumeroDoCCF = "0",
                    TipoVenda = Converte.ToInt(model.NFe.InfNFe.Ide.Mod) == 59 ? "1" : Converte.ToInt(model.NFe.InfNFe.Ide.Mod) == 65 ? "2" : "0",
                    CEST = det.Prod.Cest,
                    Vasilhame = "",
                    CodigoAuxiliar = !string.IsNullOrEmpty(det.Prod.CEAN) ? det.Prod.CEAN : !string.IsNullOrEmpty(det.Prod.CEANTrib) ? det.Prod.CEANTrib : det.Prod.CProd,
                    AliquotaFecop = NumbersFunctions.FormataDecimal("0", 2),
                    CodigoNaturaza6Digitos = "",
                    ValorDoFecop = NumbersFunctions.FormataDecimal("0", 2),
                    ValorDesoneracao = NumbersFunctions.FormataDecimal("0", 2),
                    IdMovZenlenex = model.NFe.InfNFe.Ide.IdMov,
                    IdProdZenlenex = det.IdProd


                });
            }
            // The records keep the document's item order, minus the items the IndStatus filter
            // drops.
            return listaDeItensVendidos;


        }

        #endregion

    }
}
