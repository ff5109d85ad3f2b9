/*
 * Holds one tbProdutoCodigos row linking a product id to a product code, with IdCodigo as the
 * row's own id. Every column is a string.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;

    [ZenlenexParse("tbProdutoCodigos")]
    public class ProdutoCodigosZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("pro_idProduto")]
        public string IdProduto { get; set; }
        [ZenlenexParse("pro_codProduto")]
        public string CodProduto { get; set; }
        [ZenlenexParse("pro_idCodigo")]
        public string IdCodigo { get; set; }
    }
}
