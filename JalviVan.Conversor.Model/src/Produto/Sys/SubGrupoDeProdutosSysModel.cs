/*
 * Defines how one fixed-width text record of a product subgroup is cut into string fields by
 * SysParse start and end positions. No value is converted to a number here. Each Inicio equals the
 * previous field's Fim, so the six fields follow one another from position 0 to 46.
 */
namespace JalviVan.Conversor.Model.Produto.Sys
{
    using Service.Extensions.Attributes;

    public class SubGrupoDeProdutosSysModel
    {
        [SysParse(Inicio = 0, Fim = 2)]
        public string CodigoDaSecao { get; set; }
        [SysParse(Inicio = 2, Fim = 5)]
        public string CodigoDoGrupo { get; set; }
        [SysParse(Inicio = 5, Fim = 8)]
        public string CodigoDoSubGrupo { get; set; }
        [SysParse(Inicio = 8, Fim = 38)]
        public string Descricao { get; set; }
        [SysParse(Inicio = 38, Fim = 39)]
        public string ConferenciaDePeso { get; set; }
        [SysParse(Inicio = 39, Fim = 46)]
        public string MargemDeDivergenciaPermitida { get; set; }
    }
}
