/*
 * Maps a 32-position record: a 2-wide section code, matching CodigoDaSecao in ProdutoSysModel,
 * followed by a 30-wide description.
 */
using Newtonsoft.Json;
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class SecaoSysModel
    {
        [SysParse(Inicio = 0, Fim = 2)]
        public string CodigoDaSecao { get; set; }

        [SysParse(Inicio = 2, Fim = 32)]
        public string DescricaoDaSecao { get; set; }
    }
}
