/*
 * Builds one tbProdutoImpostos row from a source product. It uses the product's Tributacao text as
 * both description and key, and sets ICMS, IPI, CFOP and regime columns to fixed values. The PIS
 * and COFINS columns come from the source when present and from defaults when blank. Its IdImposto
 * is the string form of the same hash ProdutoDadosZenlenexModel stores as an int, which is how a
 * product row finds its tax row. Products with equal Tributacao text produce rows with equal
 * IdImposto.
 */
using JalviVan.Conversor.Extensions;
using JalviVan.Conversor.Extensions.Attributes;
using JalviVan.Conversor.Model.Produto.Sys;
using JalviVan.Conversor.Utils;

namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    [ZenlenexParse("tbProdutoImpostos")]
    public class ProdutoImpostosZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("pro_ipi_enq")]
        public string Ipi_Enq { get; set; }

        [ZenlenexParse("pro_ipi_perc")]
        public string Ipi_Perc { get; set; }

        [ZenlenexParse("pro_ipi_cst")]
        public string Ipi_Cst { get; set; }

        [ZenlenexParse("pro_ecf_aliq")]
        public string Ecf_Aliq { get; set; }

        [ZenlenexParse("pro_cofins_percVunidCofins")]
        public string Cofins_PercVunidCofins { get; set; }

        [ZenlenexParse("pro_cofins_cst")]
        public string Cofins_Cst { get; set; }

        [ZenlenexParse("pro_pis_percVunidPis")]
        public string Pis_PercVunidPis { get; set; }

        [ZenlenexParse("pro_pis_cst")]
        public string Pis_Cst { get; set; }

        [ZenlenexParse("pro_icms_pFCPST")]
        public string Icms_pFCPST { get; set; }

        [ZenlenexParse("pro_icms_pFCP")]
        public string Icms_pFCP { get; set; }

        [ZenlenexParse("pro_icms_pRedSn")]
        public string Icms_pRedSn { get; set; }

        [ZenlenexParse("pro_icms_pCredSn")]
        public string Icms_pCredSn { get; set; }

        [ZenlenexParse("pro_icms_pBcOp")]
        public string Icms_pBcOp { get; set; }

        [ZenlenexParse("pro_icms_motDesIcms")]
        public string Icms_motDesIcms { get; set; }

        [ZenlenexParse("pro_icms_pIcmsSt")]
        public string Icms_pIcmsSt { get; set; }

        [ZenlenexParse("pro_icms_pRedBcSt")]
        public string Icms_pRedBcSt { get; set; }

        [ZenlenexParse("pro_icms_pMvaVunidSt")]
        public string Icms_pMvaVunidSt { get; set; }

        [ZenlenexParse("pro_icms_modBcSt")]
        public string Icms_modBcSt { get; set; }

        [ZenlenexParse("pro_icms_pIcms")]
        public string Icms_pIcms { get; set; }

        [ZenlenexParse("pro_icms_pRedBc")]
        public string Icms_pRedBc { get; set; }

        [ZenlenexParse("pro_icms_modBc")]
        public string Icms_mobBc { get; set; }

        [ZenlenexParse("pro_icms_cst")]
        public string Icms_cst { get; set; }

        [ZenlenexParse("pro_cBenef")]
        public string CBenef { get; set; }

        [ZenlenexParse("pro_Cfop")]
        public string Cfop { get; set; }

        [ZenlenexParse("pro_idRegime")]
        public string IdRegime { get; set; }

        [ZenlenexParse("pro_descImposto")]
        public string DescImposto { get; set; }

        /// <summary>
        /// Text here, while the product side holds the same hash as int?.
        /// </summary>
        [ZenlenexParse("pro_idImposto")]
        public string IdImposto { get; set; }

        [ZenlenexParse("pro_somenteInsercao")]
        public string SomenteInsercao { get; set; }

        /// <summary>
        /// Converts implicitly, so assigning a ProdutoSysModel to this type runs the mapping below
        /// with no visible call.
        /// </summary>
        public static implicit operator ProdutoImpostosZenlenexModel(ProdutoSysModel x)
            => new ProdutoImpostosZenlenexModel()
            {
                IdImposto = NumbersFunctions.GetStableHash(x.Tributacao).ToString(),
                CBenef = x.CodigoDoBeneficioFiscal,
                DescImposto = x.Tributacao,
                SomenteInsercao = "1",
                Cfop = "5102",
                Cofins_Cst = (string.IsNullOrWhiteSpace(x.CSTPISCOFINSSaida) ? "99" : x.CSTPISCOFINSSaida),
                Cofins_PercVunidCofins = (string.IsNullOrWhiteSpace(x.AliquotaCOFINSSaida) ? "0.00" : x.AliquotaCOFINSSaida),
                Ecf_Aliq = "0.00",
                Icms_cst = "102",
                Icms_mobBc = "3",
                Icms_modBcSt = "4",
                Icms_motDesIcms = "0",
                Icms_pBcOp = "0.00",
                Icms_pCredSn = "0.00",
                Icms_pFCP = "0.00",
                Icms_pFCPST = "0.00",
                Icms_pIcms = "0.00",
                Icms_pIcmsSt = "0.00",
                Icms_pMvaVunidSt = "0.00",
                Icms_pRedBc = "0.00",
                Icms_pRedBcSt = "0.00",
                Icms_pRedSn = "0.00",
                IdRegime = "1",
                Ipi_Cst = "98",
                Ipi_Enq = "999",
                Ipi_Perc = "0.00",
                Pis_Cst = (string.IsNullOrWhiteSpace(x.CSTPISCOFINSSaida) ? "99" : x.CSTPISCOFINSSaida),
                Pis_PercVunidPis = (string.IsNullOrWhiteSpace(x.AliquotaPISSaida) ? "0.00" : x.AliquotaPISSaida)
            };
    }
}
