/*
 * Maps a 34-position record that pairs a 14-wide product code with a 20-wide manufacturer
 * reference, both kept as raw strings.
 */
using Newtonsoft.Json;
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class ReferenciaDoFabricanteSysModel
    {
        [SysParse(Inicio = 0, Fim = 14)]
        public string CodigoDoProduto { get; set; }

        [SysParse(Inicio = 14, Fim = 34)]
        public string ReferenciaDoFabricante { get; set; }
    }
}
