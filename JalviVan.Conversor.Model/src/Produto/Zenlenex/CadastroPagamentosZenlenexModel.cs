/*
 * Holds one tbCadastroPagamentos row: a payment condition's id and description, and the
 * price-table id linked to it. All three are strings, and the class has no conversion logic.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;

    [ZenlenexParse("tbCadastroPagamentos")]
    public class CadastroPagamentosZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("cad_descPagamento")]
        public string DescPagamento { get; set; }
        [ZenlenexParse("cad_idTabPreco")]
        public string IdTabPreco { get; set; }
        [ZenlenexParse("cad_idPagamento")]
        public string IdPagamento { get; set; }
    }
}
