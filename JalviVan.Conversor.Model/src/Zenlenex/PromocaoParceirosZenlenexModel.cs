/*
 * One partner row of a promotion in tbPromocaoParceiros, tied to its promotion through
 * pro_idPromocao. The status and payment id are plain ints bound by their ZenlenexParse column
 * names.
 */
using System;
using JalviVan.Conversor.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Zenlenex
{
    [ZenlenexParse("tbPromocaoParceiros")]
    public class PromocaoParceirosZenlenexModel
    {
        [ZenlenexParse("pro_idPromocaoParceiro")]
        public Guid IdPromocaoParceiro { get; set; }

        [ZenlenexParse("pro_idPromocao")]
        public Guid IdPromocao { get; set; }

        [ZenlenexParse("pro_indStatus")]
        public int IndStatus { get; set; }

        [ZenlenexParse("pro_idPagamento")]
        public int IdPagamento { get; set; }
    }
}
