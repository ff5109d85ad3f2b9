/*
 * Represents one tbProdutoPagamentos row as an id and description pair, both kept as text.
 */
using JalviVan.Conversor.Extensions;
using JalviVan.Conversor.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    [ZenlenexParse("tbProdutoPagamentos")]
    public class ProdutoPagamentosZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("pro_descPagamento")]
        public string DescPagamento { get; set; }

        [ZenlenexParse("pro_idPagamento")]
        public string IdPagamento { get; set; }
    }
}
