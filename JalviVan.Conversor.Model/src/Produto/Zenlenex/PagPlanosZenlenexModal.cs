/*
 * Holds one tbPagPlanos row describing a payment plan. It carries installment limits and dates, a
 * first-installment percentage, interest settings, and product-level surcharge and discount
 * figures. Every figure, percentages and money values included, is a plain string, so this model
 * neither parses nor checks them.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;

    [ZenlenexParse("tbPagPlanos")]
    public class PagPlanosZenlenexModal : PDVHelperModel
    {
        /// <summary>
        /// ParcMax and ParcVmin sit together as the installment limits, kept as text.
        /// </summary>
        [ZenlenexParse("pag_parcMax")]
        public string ParcMax { get; set; }
        
        [ZenlenexParse("pag_parcVmin")]
        public string ParcVmin { get; set; }

        [ZenlenexParse("pag_parcDia")]
        public string ParcDia { get; set; }

        [ZenlenexParse("pag_parcContVenc")]
        public string ParcContVenc { get; set; }

        [ZenlenexParse("pag_parcTpVenc")]
        public string ParcTpVenc { get; set; }

        [ZenlenexParse("pag_parcPrimDia")]
        public string ParcPrimDia { get; set; }

        [ZenlenexParse("pag_parcPrimPerc")]
        public string ParcPrimPerc { get; set; }

        [ZenlenexParse("pag_parcPjuros")]
        public string ParcPjuros { get; set; }

        [ZenlenexParse("pag_parcTpJuros")]
        public string ParcTpJuros { get; set; }

        /// <summary>
        /// The prod fields come in pairs, a P and a V variant for surcharge and another pair for
        /// discount, all kept as text.
        /// </summary>
        [ZenlenexParse("pag_prodPacresc")]
        public string ProdPacresc { get; set; }

        [ZenlenexParse("pag_prodVacresc")]
        public string ProdVacresc { get; set; }

        [ZenlenexParse("pag_prodPdesc")]
        public string ProdPdesc { get; set; }

        [ZenlenexParse("pag_prodVdesc")]
        public string ProdVdesc { get; set; }

        [ZenlenexParse("pag_descPlano")]
        public string DescPlano { get; set; }

        [ZenlenexParse("pag_idPlano")]
        public string IdPlano { get; set; }
}
}
