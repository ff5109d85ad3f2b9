/*
 * Maps a 23-position record: a 3-wide code followed by a 20-wide description, both left as raw
 * strings.
 */
using Newtonsoft.Json;
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class RamoSysModel
    {
        [SysParse(Inicio = 0, Fim = 3)]
        public string Codigo { get; set; }

        [SysParse(Inicio = 3, Fim = 23)]
        public string Desccricao { get; set; }
    }
}
