/*
 * Describes one cancelled-item record as a fixed-width text line and builds such records in two
 * ways. Each property's SysParse attribute gives its character span; the spans are contiguous,
 * each Fim equal to the next Inicio, from 0 to 723. Some spans also carry a Separacao character,
 * either '0' or ' '. ParseFromVendido copies a sold-item record and marks it as type "06".
 * ObterItensCancelados builds records from a parsed XML document: it checks the document first,
 * then turns each qualifying item into one record using document-level and item-level values.
 */
namespace JalviVan.Conversor.Model.Sys
{
    using Newtonsoft.Json;
    using static global::JalviVan.Conversor.Model.Zenlenex.XmlIntegracao;
    using global::JalviVan.Conversor.Model.Sys.Utils;
    using global::JalviVan.Conversor.Service.Extensions.Attributes;
    using global::JalviVan.Conversor.Utils;
    using Zenlenex_Framework.Util;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Positions in the attributes are character offsets into the record line; the width of a field
    /// is Fim minus Inicio, e.g. Loja spans 2 to 6, four characters.
    /// </summary>
    public class ItemCanceladoSysModel
    {
		/// <summary>
		/// Both factory paths in this class set this to "06", so records produced here always carry
		/// that type code.
		/// </summary>
		[SysParse(Inicio = 0, Fim = 2)]
		public string Tipo { get; set; }

		[SysParse(Inicio = 2, Fim = 6, Separacao = '0')]
		public string Loja { get; set; }

		[SysParse(Inicio = 6, Fim = 9)]
		public string CodigoDoCaixa { get; set; }

		[SysParse(Inicio = 9, Fim = 13)]
		public string Operador { get; set; }

		/// <summary>
		/// This is the only non-string field; ObterItensCancelados assigns SequencialNumero to it
		/// directly.
		/// </summary>
		[SysParse(Inicio = 13, Fim = 19)]
		public int Sequencial { get; set; }

		[SysParse(Inicio = 19, Fim = 21)]
		public string CodigoDaSecao { get; set; }

		[SysParse(Inicio = 21, Fim = 24)]
		public string CodigoDaTributacao { get; set; }

		[SysParse(Inicio = 24, Fim = 29)]
		public string ICMS { get; set; }

		[SysParse(Inicio = 29, Fim = 35)]
		public string ReducaoDaBase { get; set; }

		/// <summary>
		/// Eight characters wide, which matches the "ddMMyyyy" text ObterItensCancelados writes
		/// here.
		/// </summary>
		[SysParse(Inicio = 35, Fim = 43)]
		public string Data { get; set; }

		[SysParse(Inicio = 43, Fim = 57)]
		public string CodigoDoProduto { get; set; }

		[SysParse(Inicio = 57, Fim = 66)]
		public string Quantidade { get; set; }

		[SysParse(Inicio = 66, Fim = 78)]
		public string ValorUnitario { get; set; }

		[SysParse(Inicio = 78, Fim = 90)]
		public string Desconto { get; set; }

		[SysParse(Inicio = 90, Fim = 102)]
		public string Acrescimos { get; set; }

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

		[SysParse(Inicio = 130, Fim = 142)]
		public string Total { get; set; }

		[SysParse(Inicio = 142, Fim = 148)]
		public string SequencialECF { get; set; }

		[SysParse(Inicio = 148, Fim = 151)]
		public string NumeroECF { get; set; }

		/// <summary>
		/// Four characters wide, matching the "HHmm" text written from the same emission date as
		/// Data.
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

		[SysParse(Inicio = 193, Fim = 194)]
		public string TipoRegistro { get; set; }

		[SysParse(Inicio = 194, Fim = 206)]
		public string PrecoDeCusto { get; set; }

		[SysParse(Inicio = 206, Fim = 226, Separacao = ' ')]
		public string Serie { get; set; }

		[SysParse(Inicio = 226, Fim = 245, Separacao = ' ')]
		public string NumeroDoCartaoFidelidade { get; set; }

		[SysParse(Inicio = 245, Fim = 265)]
		public string SerieDoECF { get; set; }

		[SysParse(Inicio = 265, Fim = 274, Separacao = ' ')]
		public string Prevenda2 { get; set; }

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

		[SysParse(Inicio = 312, Fim = 318)]
		public string FuncionarioAutCancelamento { get; set; }

		[SysParse(Inicio = 318, Fim = 328)]
		public string Prevenda3 { get; set; }

		[SysParse(Inicio = 328, Fim = 338)]
		public string NumeroNFCe { get; set; }

		[SysParse(Inicio = 338, Fim = 341)]
		public string SerieDoNFCe { get; set; }

		/// <summary>
		/// Fifty characters wide; ObterItensCancelados fills it only for document models 65 or 59
		/// and leaves it empty otherwise.
		/// </summary>
		[SysParse(Inicio = 341, Fim = 391)]
		public string ChaveNFCe { get; set; }

		[SysParse(Inicio = 391, Fim = 411)]
		public string NumeroProtocoloNFCe { get; set; }

		[SysParse(Inicio = 411, Fim = 415)]
		public string CFOPDaNFCe { get; set; }

		[SysParse(Inicio = 415, Fim = 416)]
		public string TabelaA { get; set; }

		[SysParse(Inicio = 416, Fim = 419)]
		public string TabelaB { get; set; }

		[SysParse(Inicio = 419, Fim = 422)]
		public string CSTPIS { get; set; }

		[SysParse(Inicio = 422, Fim = 425)]
		public string CSTCOFINS { get; set; }

		[SysParse(Inicio = 425, Fim = 430)]
		public string AliquotaPIS { get; set; }

		[SysParse(Inicio = 430, Fim = 435)]
		public string AliquotaCOFINS { get; set; }

		[SysParse(Inicio = 435, Fim = 443)]
		public string CodigoNCM { get; set; }

		[SysParse(Inicio = 443, Fim = 445)]
		public string CodigoDaExcecaoDoIPINoNcm { get; set; }

		[SysParse(Inicio = 445, Fim = 448)]
		public string CodigoNatureza { get; set; }

		[SysParse(Inicio = 448, Fim = 451)]
		public string CodigoCSOSN { get; set; }

		[SysParse(Inicio = 451, Fim = 479, Separacao = ' ')]
		public string DigestValue { get; set; }

		/// <summary>
		/// Twenty-five characters wide: the "yyyy-MM-ddTHH:mm:ss" text is 19 characters and the
		/// literal "-03:00" suffix adds 6.
		/// </summary>
		[SysParse(Inicio = 479, Fim = 504)]
		public string DataEHoraDeEmissaoNFCe { get; set; }

		[SysParse(Inicio = 504, Fim = 509, Separacao = ' ')]
		public string VersaoDaNFCe { get; set; }

		[SysParse(Inicio = 509, Fim = 510)]
		public string FormatoDaDanfe { get; set; }

		[SysParse(Inicio = 510, Fim = 570, Separacao = ' ')]
		public string NomeDoConsumidor { get; set; }

		[SysParse(Inicio = 570, Fim = 576)]
		public string NumeroDoCCF { get; set; }

		[SysParse(Inicio = 576, Fim = 577)]
		public string TipoVenda { get; set; }

		[SysParse(Inicio = 577, Fim = 583)]
		public string CodigoNaturaza6Digitos { get; set; }

		[SysParse(Inicio = 583, Fim = 603, Separacao = ' ')]
		public string CodigoAuxiliar { get; set; }

		[SysParse(Inicio = 603, Fim = 643, Separacao = ' ')]
		public string IdMovZenlenex { get; set; }

		[SysParse(Inicio = 643, Fim = 683, Separacao = ' ')]
		public string IdProdZenlenex { get; set; }

		/// <summary>
		/// This last span ends at 723, the full length of the record line.
		/// </summary>
		[SysParse(Inicio = 683, Fim = 723, Separacao = ' ')]
		public string IdEnvioZenlenex { get; set; }

		/// <summary>
		/// Copies a sold-item record into a cancelled one by serializing it and deserializing it as
		/// this type. Properties are matched by name. Properties with no counterpart in
		/// ItemVendidoSysModel keep their defaults, because Json.NET ignores missing members by
		/// default.
		/// </summary>
		public static ItemCanceladoSysModel ParseFromVendido(ItemVendidoSysModel item)
        {
            var retorno = JsonConvert.DeserializeObject<ItemCanceladoSysModel>(JsonConvert.SerializeObject(item));

            // Overwrites whatever Tipo the sold item carried, so the copy is always type "06".
            retorno.Tipo = "06";

            return retorno;
        }
    

        /// <summary>
        /// Returns an empty list unless the document has an NFe, TpMov is not "91", IndStatusFinal
        /// is "3", and at least one Det entry has IndStatus "0"; otherwise it returns one record
        /// per such entry, in Det order.
        /// </summary>
        public ICollection<ItemCanceladoSysModel> ObterItensCancelados(ArqXmlZenlenex model)
        {
            List<ItemCanceladoSysModel> ret = new List<ItemCanceladoSysModel>();

            // A null model or a null NFe ends here with the empty list, before any nested member
            // is read.
            if (model?.NFe == null) return ret;

            // A document with TpMov "91" yields no records, even if it has items with IndStatus
            // "0".
            if (model?.NFe.InfNFe.Ide.TpMov == "91") return ret;

            // Only documents whose IndStatusFinal is exactly "3" go on to the item loop; any other
            // value, including null, returns the empty list.
            if (model?.NFe.InfNFe.Ide.IndStatusFinal != "3") return ret;
            

            // Items with any IndStatus other than "0" are skipped. In each record,
            // IdentificacaoConsumidor falls back to CNPJ only when CPF is null, so an empty CPF is
            // kept. CodigoAuxiliar takes CEAN if it is non-empty, else CEANTrib, else CProd. The
            // three Vendedor fields use Prod.IdVendedor, while FuncionarioAutCancelamento uses the
            // item's own IdVendedor.
            foreach (DetZenlenexModel item in model.NFe.InfNFe.Det.Where(x => x.IndStatus == "0"))
            {
                // Looked up once per item from its Imposto. It supplies CodigoDaTributacao, ICMS,
                // ReducaoDaBase, the PIS and COFINS CSTs and rates, and CodigoCSOSN, which takes
                // icms.CST.
                var icms = ItemVendidoFunctions.ObterICMS(item.Imposto);
                
                // Total is VProd minus VDesc plus VOutro, each converted with two decimals; for
                // example 10.00 - 1.50 + 0.25 gives 8.75, which is written as "8.75" before
                // FormataDecimal. ChaveNFCe upper-cases the InfNFe Id and removes "NFE" and "CFE",
                // so "NFe123" becomes "123". TipoVenda maps model 59 to "1", model 65 to "2", and
                // any other model to "0". Data, Hora and DataEHoraDeEmissaoNFCe all derive from
                // the same DhEmi value.
                ret.Add(new ItemCanceladoSysModel
                {
                    Tipo = "06",
                    Loja = model.NFe.InfNFe.Emit.IdLoja,
                    CodigoDoCaixa = model.NFe.InfNFe.Ide.NumCaixa,
                    Operador = model.NFe.InfNFe.Ide.IdOperador,
                    Sequencial = model.NFe.InfNFe.Ide.SequencialNumero,
                    CodigoDaSecao = "00",
                    CodigoDaTributacao = icms.Tributacao,
                    ICMS = NumbersFunctions.FormataDecimal(icms.pICMS, 2),
                    ReducaoDaBase = NumbersFunctions.FormataDecimal(icms.pRedBC, 3),
                    Data = Converte.ToDate(model.NFe.InfNFe.Ide.DhEmi, false).ToString("ddMMyyyy"),
                    CodigoDoProduto = item.Prod.IdProduto,
                    Quantidade = NumbersFunctions.FormataDecimal(item.Prod.QCom, 3),
                    ValorUnitario = NumbersFunctions.FormataDecimal(item.Prod.VUnCom, 2),
                    Desconto = NumbersFunctions.FormataDecimal(item.Prod.VDesc, 2),
                    Acrescimos = NumbersFunctions.FormataDecimal(item.Prod.VOutro, 2),
                    Vendedor = item.Prod.IdVendedor,
                    Comissao = NumbersFunctions.FormataDecimal("0", 2),
                    VendedorPrevenda = item.Prod.IdVendedor,
                    ComissaoPrevenda = NumbersFunctions.FormataDecimal("0", 2),
                    VendedorProducao = item.Prod.IdVendedor,
                    ComissaoProducao = NumbersFunctions.FormataDecimal("0", 2),
                    PrecoPraticado = "1",
                    Total = NumbersFunctions.FormataDecimal((Converte.CDecimal(item.Prod.VProd, 2) - Converte.CDecimal(item.Prod.VDesc, 2) + Converte.CDecimal(item.Prod.VOutro, 2)).ToString("F2"), 2),
                    SequencialECF = model.NFe.InfNFe.Ide.NNF,
                    Hora = Converte.ToDate(model.NFe.InfNFe.Ide.DhEmi, false).ToString("HHmm"),
                    PrecoVenda = NumbersFunctions.FormataDecimal(item.Prod.VUnCom, 2),
                    TipoBonificacao = "N",
                    Fator = NumbersFunctions.FormataDecimal("0", 4),
                    ReducaoComissao = NumbersFunctions.FormataDecimal("0", 4),
                    CodigoImpressora = "99",
                    ImpressoraNotaFiscalBaseadaNoCupomFiscal = "N",
                    Autorizacao = "0",
                    TipoRegistro = "1",
                    PrecoDeCusto = NumbersFunctions.FormataDecimal(item.Prod.VCusto, 2),
                    Serie = model.NFe.InfNFe.Ide.Serie,
                    NumeroDoCartaoFidelidade = "",
                    SerieDoECF = model.NFe.InfNFe.Ide.Serie,
                    Prevenda2 = "",
                    IdentificacaoConsumidor = model.NFe.InfNFe.Dest.CPF ?? model.NFe.InfNFe.Dest.CNPJ,
                    Operador2 = model.NFe.InfNFe.Ide.IdOperador,
                    Vendedor2 = "",
                    VendedorPrevenda2 = "",
                    VendedorProducao2 = "",
                    FuncionarioAutCancelamento = item.IdVendedor,
                    Prevenda3 = "",
                    NumeroNFCe = model.NFe.InfNFe.Ide.NNF,
                    SerieDoNFCe = model.NFe.InfNFe.Ide.Serie,
                    ChaveNFCe = Converte.ToInt(model.NFe.InfNFe.Ide.Mod) == 65 || Converte.ToInt(model.NFe.InfNFe.Ide.Mod) == 59
                        ? model.NFe.InfNFe.Id.ToUpper().Replace("NFE", "").Replace("CFE", "")
                        : "",
                    NumeroProtocoloNFCe = "",
                    CFOPDaNFCe = item.Prod.CFOP,
                    TabelaA = "0",
                    TabelaB = "0",
                    CSTPIS = icms.PisCST,
                    CSTCOFINS = icms.CofinsCST,
                    AliquotaPIS = NumbersFunctions.FormataDecimal(icms.pPis, 2),
                    AliquotaCOFINS = NumbersFunctions.FormataDecimal(icms.pCOFINS, 2),
                    CodigoNCM = item.Prod.NCM,
                    CodigoDaExcecaoDoIPINoNcm = "0",
                    CodigoNatureza = "0",
                    CodigoCSOSN = icms.CST,
                    DigestValue = "",
            
                    DataEHoraDeEmissaoNFCe = Converte.ToDate(model.NFe.InfNFe.Ide.DhEmi, false).ToString("yyyy-MM-dd'T'HH:mm:ss'-03:00'"),
                    VersaoDaNFCe = model.NFe.InfNFe.Ide.VerProc,
                    FormatoDaDanfe = "4",
                    NomeDoConsumidor = model.NFe.InfNFe.Dest.XNome,
                    NumeroDoCCF = "0",
            
                    TipoVenda = Converte.ToInt(model.NFe.InfNFe.Ide.Mod) == 59 ? "1"
                        : Converte.ToInt(model.NFe.InfNFe.Ide.Mod) == 65 ? "2"
                            : "0",
            
                    CodigoNaturaza6Digitos = "",
                    CodigoAuxiliar = !string.IsNullOrEmpty(item.Prod.CEAN) ? item.Prod.CEAN : !string.IsNullOrEmpty(item.Prod.CEANTrib) ? item.Prod.CEANTrib : item.Prod.CProd,
                    IdMovZenlenex = model.NFe.InfNFe.Ide.IdMov,
                    IdProdZenlenex = item.IdProd,
                });
            }
            // The list is built fresh on each call, so callers get an independent collection even
            // when it is empty.
            return ret;
        }
    }
}
