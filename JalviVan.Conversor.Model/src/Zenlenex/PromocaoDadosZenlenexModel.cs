using System;
using JalviVan.Conversor.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Zenlenex
{
    /// <summary>
    /// Each property is bound by its ZenlenexParse column name, so renaming a C# property is
    /// harmless but changing the string breaks the binding.
    /// </summary>
    [ZenlenexParse("tbPromocaoDados")]
    public class PromocaoDadosZenlenexModel
    {
        [ZenlenexParse("pro_idPromocao")]
        public Guid IdPromocao { get; set; }

        [ZenlenexParse("pro_descPromocao")]
        public string DescPromocao { get; set; }

        [ZenlenexParse("pro_dInicio")]
        public DateTime DInicio { get; set; }

        [ZenlenexParse("pro_dFinal")]
        public DateTime DFinal { get; set; }

        /// <summary>
        /// Kept as ints, separate from the DateTime day range in DInicio and DFinal.
        /// </summary>
        [ZenlenexParse("pro_hInicio")]
        public int HInicio { get; set; }

        [ZenlenexParse("pro_hFinal")]
        public int HFinal { get; set; }

        [ZenlenexParse("pro_indStatus")]
        public int IndStatus { get; set; }

        /// <summary>
        /// Nullable, so an absent value stays null instead of becoming zero.
        /// </summary>
        [ZenlenexParse("pro_diasSemana")]
        public int? DiasSemana { get; set; }

        [ZenlenexParse("pro_vMinimo")]
        public decimal? VMinimo { get; set; }

    }
}
