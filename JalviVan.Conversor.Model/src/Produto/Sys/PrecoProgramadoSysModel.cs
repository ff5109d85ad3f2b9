/*
 * Maps one fixed-width scheduled-price record of 78 positions onto string properties through
 * contiguous SysParse ranges, where each Fim matches the next Inicio.
 */
using Newtonsoft.Json;
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class PrecoProgramadoSysModel
    {
        [SysParse(Inicio = 0, Fim = 14)]
        public string CodigoProduto { get; set; }

        [SysParse(Inicio = 14, Fim = 15)]
        public string TipoDePreco { get; set; }

        /// <summary>
        /// The three date slices are 8 wide each and run from 15 to 39.
        /// </summary>
        [SysParse(Inicio = 15, Fim = 23)]
        public string DataInicialDeVigencia { get; set; }

        [SysParse(Inicio = 23, Fim = 31)]
        public string DataFinalDeVigencia { get; set; }

        [SysParse(Inicio = 31, Fim = 39)]
        public string DataDeProgramacao { get; set; }

        /// <summary>
        /// Each of the three price slices is 13 wide, the same width as the price fields in
        /// ProdutoSysModel.
        /// </summary>
        [SysParse(Inicio = 39, Fim = 52)]
        public string PercoDeOfertaProgramado { get; set; }

        [SysParse(Inicio = 52, Fim = 65)]
        public string PrecoDeVendaAtual { get; set; }

        [SysParse(Inicio = 65, Fim = 78)]
        public string PrecoDeOfertaAtual { get; set; }

    }
}
