/*
 * Represents one tbProdutoNcms row. An implicit conversion lets a bare NCM code string become a
 * row with only Codigo set, leaving the tax percentages, description and id null.
 */
using JalviVan.Conversor.Extensions;
using JalviVan.Conversor.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    [ZenlenexParse("tbProdutoNcms")]
    public class ProdutoNcmsZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("pro_pTribImp")]
        public string PTribImp { get; set; }

        [ZenlenexParse("pro_pTribNac")]
        public string PTribNac { get; set; }

        [ZenlenexParse("pro_descNcm")]
        public string DescNcm { get; set; }

        [ZenlenexParse("pro_codigo")]
        public string Codigo { get; set; }

        [ZenlenexParse("pro_idNcm")]
        public string IdNcm { get; set; }

        /// <summary>
        /// Any string, including null, converts without checks, so a null code yields a row whose
        /// Codigo is null.
        /// </summary>
        public static implicit operator ProdutoNcmsZenlenexModel(string codigo)
            => new ProdutoNcmsZenlenexModel()
            {
                Codigo = codigo
            };
    }
}
