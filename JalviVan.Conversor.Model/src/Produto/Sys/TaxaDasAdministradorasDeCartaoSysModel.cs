/*
 * Maps a fixed-width record of card administrator fees into three string fields by SysParse
 * positions.
 */
namespace JalviVan.Conversor.Model.Produto.Sys
{
    using Service.Extensions.Attributes;

    public class TaxaDasAdministradorasDeCartaoSysModel
    {
        [SysParse(Inicio = 0, Fim = 3)]
        public string CodigoDaFinalizadora { get; set; }
       [SysParse(Inicio = 3, Fim = 5)]
        public string CodigoDoPlano { get; set; }
        /// <summary>
        /// The rate stays text; positions 5 to 20 are not read as a number in this model.
        /// </summary>
        [SysParse(Inicio = 5, Fim = 20)]
        public string PercentualDaTaxa { get; set; }
    }
}
