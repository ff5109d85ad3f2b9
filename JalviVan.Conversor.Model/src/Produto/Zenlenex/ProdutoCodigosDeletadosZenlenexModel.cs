/*
 * Holds one tbProdutoCodigosDesativados row, with the same three columns as tbProdutoCodigos,
 * linking a product id to one of its codes.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;

    [ZenlenexParse("tbProdutoCodigosDesativados")]
    public class ProdutoCodigosDeletadosZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("pro_idProduto")]
        public string IdProduto { get; set; }
        [ZenlenexParse("pro_codProduto")]
        public string CodProduto { get; set; }
        [ZenlenexParse("pro_idCodigo")]
        public string IdCodigo { get; set; }
    }
}
