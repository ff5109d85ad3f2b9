/*
 * Maps a record onto six string properties through SysParse ranges that run back to back from
 * Inicio 0 to Fim 88, with each Fim equal to the next Inicio.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class CartaoFidelidadeSysModel
    {
        [SysParse(
            Inicio = 0,
            Fim = 19)]
        public string Cartao { get; set; }

        [SysParse(
            Inicio = 19,
            Fim = 25)]
        public string Agente { get; set; }

        [SysParse(
            Inicio = 25,
            Fim = 65)]
        public string AgenteDescricao { get; set; }

        [SysParse(
            Inicio = 65,
            Fim = 66)]
        public string Status { get; set; }

        /// <summary>
        /// DataEmissao gets an 8-wide range (66 to 74) but stays a string, since nothing here
        /// parses it.
        /// </summary>
        [SysParse(
            Inicio = 66,
            Fim = 74)]
        public string DataEmissao { get; set; }

        [SysParse(
            Inicio = 74,
            Fim = 88)]
        public string CpfOuCgc { get; set; }
    }
}
