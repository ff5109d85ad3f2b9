/*
 * Builds a tbProdutoTabPrecos row from a source product. It uses the product's short description
 * as the table name and the product's integer code as the table id.
 */
using JalviVan.Conversor.Extensions;
using JalviVan.Conversor.Extensions.Attributes;
using JalviVan.Conversor.Model.Produto.Sys;
using Zenlenex_Framework.Util;

namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    [ZenlenexParse("tbProdutoTabPrecos")]
    public class ProdutoTabPrecosZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("pro_descTabPreco")]
        public string DescTabPreco { get; set; }

        [ZenlenexParse("pro_idTabPreco")]
        public string IdTabPreco { get; set; }

        public static implicit operator ProdutoTabPrecosZenlenexModel(ProdutoSysModel model)
            => new ProdutoTabPrecosZenlenexModel()
            {
                DescTabPreco = model.DescricaoReduzida,
                IdTabPreco = Converte.ToInt(model.Codigo).ToString()
            };
    }
}
