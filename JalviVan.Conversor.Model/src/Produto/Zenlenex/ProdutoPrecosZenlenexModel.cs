/*
 * Derives a tbProdutoPrecos row from an already built ProdutoDadosZenlenexModel rather than from
 * the source product. The product row must therefore exist first, and its VCompra cost text
 * becomes the price.
 */
using JalviVan.Conversor.Extensions;
using JalviVan.Conversor.Extensions.Attributes;
using Zenlenex_Framework.Util;

namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    [ZenlenexParse("tbProdutoPrecos")]
    public class ProdutoPrecosZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("pro_idTabPreco")]
        public int IdTabPreco { get; set; }

        [ZenlenexParse("pro_idProduto")]
        public int IdProduto { get; set; }

        [ZenlenexParse("pro_vPreco")]
        public decimal VPreco { get; set; }

        [ZenlenexParse("pro_idPreco")]
        public string IdPreco { get; set; }

        /// <summary>
        /// Each product yields a single price in table 1 with a null IdPreco. The numeric value
        /// comes from Converte.ToDecimal applied to the untrimmed-at-source, trimmed-in-constructor
        /// VCompra text.
        /// </summary>
        public static implicit operator ProdutoPrecosZenlenexModel(ProdutoDadosZenlenexModel model)
            => new ProdutoPrecosZenlenexModel()
            {
                VPreco = Converte.ToDecimal(model.VCompra, 10),
                IdProduto = model.IdProduto,
                IdTabPreco = 1,
                IdPreco = null
            };
    }
}
