/*
 * Has the same layout as AplicacaoSysModel: Codigo runs from Inicio 0 to 4, and Descricao runs
 * from 4 to 104, 100 positions wide.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class CaracteristicaSysModel
    {
        [SysParse(
            Inicio = 0,
            Fim = 4)]
        public string Codigo { get; set; }

        [SysParse(
            Inicio = 4,
            Fim = 104)]
        public string Descricao { get; set; }
    }
}
