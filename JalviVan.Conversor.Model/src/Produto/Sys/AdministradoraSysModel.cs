/*
 * Tags a two-character administradora code and a description with SysParse start and end
 * positions.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;
namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class AdministradoraSysModel
    {
        [SysParse(Inicio = 0, Fim = 2)]
        public string CodigoDaAdministradora { get; set; }
        [SysParse(Inicio = 2, Fim = 37)]
        public string Descricao { get; set; }
    }
}
