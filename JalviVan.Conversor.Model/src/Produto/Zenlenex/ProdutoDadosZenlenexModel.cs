/*
 * Builds one tbProdutoDados row from a parsed source product, as the ZenlenexParse attributes map
 * each property to a column. The converting constructor trims the text fields and turns the code
 * and shelf-life days into integers. It fills every column the source does not supply with a fixed
 * value or null. The resulting row also feeds ProdutoPrecosZenlenexModel, which reads its VCompra
 * and IdProduto. Its IdImposto hash is the key that ties the product to a tbProdutoImpostos row.
 */
using JalviVan.Conversor.Extensions;
using JalviVan.Conversor.Extensions.Attributes;
using JalviVan.Conversor.Model.Produto.Sys;
using Zenlenex_Framework.Util;
using JalviVan.Conversor.Utils;

namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    /// <summary>
    /// Maps to the tbProdutoDados table; each ZenlenexParse name binds a property to a column
    /// there.
    /// </summary>
    [ZenlenexParse("tbProdutoDados")]
    public class ProdutoDadosZenlenexModel: PDVHelperModel
    {
        [ZenlenexParse("pro_idPagamento")]
        public int IdPagamento { get; set; }
        
        [ZenlenexParse("pro_idNcm")]
        public string IdNcm { get; set; }
        
        [ZenlenexParse("pro_descMarca")]
        public string DescMarca { get; set; }
        
        [ZenlenexParse("pro_idImposto")]
        public int? IdImposto { get; set; }
        
        [ZenlenexParse("pro_indStatus")]
        public int IndStatus { get; set; }
        
        [ZenlenexParse("pro_CODIF")]
        public string CODIF { get; set; }
        
        [ZenlenexParse("pro_pGNi")]
        public string PGNi { get; set; }
        
        [ZenlenexParse("pro_pGNn")]
        public string PGNn { get; set; }
        
        [ZenlenexParse("pro_pGLP")]
        public string PGLP { get; set; }
        
        [ZenlenexParse("pro_descANP")]
        public string DescANP { get; set; }
        
        [ZenlenexParse("pro_cProdANP")]
        public string CProdANP { get; set; }
        
        [ZenlenexParse("pro_infAdic")]
        public string InfAdic { get; set; }
        
        [ZenlenexParse("pro_dVal")]
        public int DVal { get; set; }
        
        [ZenlenexParse("pro_tpBalanca")]
        public string TpBalanca { get; set; }
        
        [ZenlenexParse("pro_vCompra")]
        public string VCompra { get; set; }
        
        [ZenlenexParse("pro_qSaldo")]
        public string QSaldo { get; set; }
        
        [ZenlenexParse("pro_vMinimo")]
        public int VMinimo { get; set; }
        
        /// <summary>
        /// Holds the NCM code under the column name pro_codigo, the same name
        /// ProdutoNcmsZenlenexModel.Codigo uses in tbProdutoNcms.
        /// </summary>
        [ZenlenexParse("pro_codigo")]
        public string CodNcm { get; set; }
        
        [ZenlenexParse("pro_urlImpressora")]
        public string UrlImpressora { get; set; }
        
        [ZenlenexParse("pro_descLocal")]
        public string DescLocal { get; set; }
        
        [ZenlenexParse("pro_descMedida")]
        public string DescMedida { get; set; }
        
        [ZenlenexParse("pro_descSubCategoria")]
        public string DescSubCategoria { get; set; }
        
        [ZenlenexParse("pro_idSubcategoria")]
        public string IdSubCategoria { get; set; }
        
        [ZenlenexParse("pro_descCategoria")]
        public string DescCategoria { get; set; }
        
        [ZenlenexParse("pro_idCategoria")]
        public string IdCategoria { get; set; }
        
        [ZenlenexParse("pro_descProduto")]
        public string DescProduto { get; set; }
        
        [ZenlenexParse("pro_origem")]
        public int Origem { get; set; }
        
        [ZenlenexParse("pro_descImposto")]
        public string DescImposto { get; set; }
        
        [ZenlenexParse("pro_idProduto")]
        public int IdProduto { get; set; }

        /// <summary>
        /// Leaves every property at its type default: null strings and zero integers, with
        /// IdImposto null.
        /// </summary>
        public ProdutoDadosZenlenexModel()
        {
        }

        /// <summary>
        /// Reads only Descricao, Codigo, UnidadeReferencia, PreccoDeCusto, DiasDeValidade,
        /// Tributacao, Balanca and CodigoNcm from the source; everything else is a constant.
        /// </summary>
        public ProdutoDadosZenlenexModel(ProdutoSysModel x)
        {
            // Descricao, UnidadeReferencia and PreccoDeCusto are null on a line too short to hold
            // them; they stay null here.
            DescProduto = x.Descricao?.Trim();
            CODIF = null;
            // The same Converte.ToInt call produces ProdutoTabPrecosZenlenexModel.IdTabPreco, so
            // both carry the same number for one source code.
            IdProduto = Converte.ToInt(x.Codigo);
            DescMedida = x.UnidadeReferencia?.Trim();
            // The cost price is kept as text here. ProdutoPrecosZenlenexModel later turns it into
            // the sale price for table 1.
            VCompra = x.PreccoDeCusto?.Trim();
            Origem = 0;
            PGNn = null;
            PGLP = null;
            CProdANP = null;
            DescANP = null;
            DescImposto = null;
            // Category, brand and subcategory get fixed placeholder descriptions while their ids
            // stay null, so every product lands under the same placeholder labels.
            DescCategoria = "Sem Categoria";
            DescLocal = "";
            DescMarca = "Sem Marca";
            DescSubCategoria = "Sem Subcategoria";
            IdCategoria = null;
            IdNcm = null;
            IdSubCategoria = null;
            InfAdic = "";
            PGNi = null;
            QSaldo = null;
            UrlImpressora = null;
            // Every product gets payment id 1, whatever the source holds.
            IdPagamento = 1;
            // DiasDeValidade goes through Converte.ToInt the same way as Codigo.
            DVal = Converte.ToInt(x.DiasDeValidade);
            // Must use the same hash as ProdutoImpostosZenlenexModel.IdImposto. Equal Tributacao
            // text gives equal ids, and that is what links a product to its tax row. Changing
            // either side alone breaks the link.
            IdImposto = NumbersFunctions.GetStableHash(x.Tributacao);
            VMinimo = 0;
            IndStatus = 0;
            // Only an exact uppercase "S" sets "3". "s", "N", an empty string or null all give
            // "0".
            TpBalanca = x.Balanca == "S" ? "3" : "0";
            // Copied as is, without the Trim applied to the other source texts.
            CodNcm = x.CodigoNcm;
        }
    }
}
