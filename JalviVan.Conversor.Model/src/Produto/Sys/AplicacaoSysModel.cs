/*
 * Maps a record onto two string properties through SysParse ranges: Codigo covers Inicio 0 to Fim
 * 4, and Descricao continues from 4 to 104.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class AplicacaoSysModel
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
