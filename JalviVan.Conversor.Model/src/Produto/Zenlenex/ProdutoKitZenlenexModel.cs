/*
 * Represents one tbProdutoKits row that ties a product id to a kit product id. The quantities,
 * limits and group description are kept as plain text, and the type has no conversion logic of its
 * own.
 */
using JalviVan.Conversor.Extensions;
using JalviVan.Conversor.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    [ZenlenexParse("tbProdutoKits")]
    public class ProdutoKitZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("pro_idProduto")]
        public int IdProduto { get; set; }

        [ZenlenexParse("pro_idProdutoKit")]
        public int IdProdutoKit { get; set; }

        [ZenlenexParse("pro_qtd")]
        public string Qtd { get; set; }

        [ZenlenexParse("pro_adMov")]
        public string AdMov { get; set; }

        [ZenlenexParse("pro_qtdMin")]
        public string QtdMin { get; set; }

        [ZenlenexParse("pro_qtdMax")]
        public string QtdMax { get; set; }

        [ZenlenexParse("pro_descGrupo")]
        public string DescGrupo { get; set; }
    }
}
