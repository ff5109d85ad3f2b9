/*
 * One rule of a promotion in tbPromocaoRegras. It is keyed by pro_idPromocaoRegra, which items use
 * to point back to it, and it is tied to its promotion by pro_idPromocao.
 */
using System;
using JalviVan.Conversor.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Zenlenex
{
    [ZenlenexParse("tbPromocaoRegras")]
    public class PromocaoRegrasZenlenexModel
    {
        [ZenlenexParse("pro_idPromocaoRegra")]
        public Guid IdPromocaoRegra { get; set; }

        [ZenlenexParse("pro_idPromocao")]
        public Guid IdPromocao { get; set; }

        [ZenlenexParse("pro_tpPromocao")]
        public int TpPromocao { get; set; }

        /// <summary>
        /// The quantity and value are decimals, so their fractional digits are kept exactly.
        /// </summary>
        [ZenlenexParse("pro_qPromocao")]
        public decimal QPromocao { get; set; }

        [ZenlenexParse("pro_vPromocao")]
        public decimal VPromocao { get; set; }
    }
}
