/*
 * Maps a 42-position record: a 14-wide product code, a 20-wide serial slice and an 8-wide date
 * slice, each kept as a raw string.
 */
using Newtonsoft.Json;
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class SeriesDosProdutosSysModel
    {
        [SysParse(Inicio = 0, Fim = 14)]
        public string CodigoDoProduto { get; set; }

        [SysParse(Inicio = 14, Fim = 34)]
        public string Serie { get; set; }

        [SysParse(Inicio = 34, Fim = 42)]
        public string Data { get; set; }
    }
}
