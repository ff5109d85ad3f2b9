/*
 * Links a product, by its long id, to a promotion rule. The class and its properties bind to
 * tbPromocaoItens through their ZenlenexParse names.
 */
using System;
using JalviVan.Conversor.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Zenlenex
{
    [ZenlenexParse("tbPromocaoItens")]
    public class PromocaoItensZenlenexModel
    {
        [ZenlenexParse("pro_idPromocaoItem")]
        public Guid IdPromocaoItem { get; set; }

        [ZenlenexParse("pro_idPromocaoRegra")]
        public Guid IdPromocaoRegra { get; set; }

        [ZenlenexParse("pro_idProduto")]
        public long IdProduto { get; set; }
    }
}
