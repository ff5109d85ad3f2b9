/*
 * Describes the header line of a PagueELeve promotion, which spans 0 to 108, and, in a nested
 * private class, the product lines that belong to it. Both layouts start with the same Tipo slice
 * at 0 to 2 and the promotion code at 2 to 8, so a header and its product lines share their first
 * 8 positions.
 */
using Newtonsoft.Json;
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class PromocaoPagueELeveSysModel
    {
        [SysParse(Inicio = 0, Fim = 2)]
        public string Tipo { get; set; }

        [SysParse(Inicio = 2, Fim = 8)]
        public string CodigoDaPromocao { get; set; }

        /// <summary>
        /// The description is the widest field, at 60 positions.
        /// </summary>
        [SysParse(Inicio = 8, Fim = 68)]
        public string DescricaoDaPromocao { get; set; }

        [SysParse(Inicio = 68, Fim = 76)]
        public string DataInicial { get; set; }

        [SysParse(Inicio = 76, Fim = 84)]
        public string DataFinal { get; set; }

        [SysParse(Inicio = 84, Fim = 93)]
        public string QuantidadePromocional { get; set; }

        /// <summary>
        /// ValorDoDesconto is 12 wide, and TipoDeDesconto, TipoDePreco and Status after it are one
        /// position each.
        /// </summary>
        [SysParse(Inicio = 93, Fim= 105)]
        public string ValorDoDesconto { get; set; }

        [SysParse(Inicio = 105, Fim = 106)]
        public string TipoDeDesconto { get; set; }

        [SysParse(Inicio = 106, Fim = 107)]
        public string TipoDePreco { get; set; }

        [SysParse(Inicio = 107, Fim = 108)]
        public string Status { get; set; }
        /// <summary>
        /// Product line of a promotion. The promotion code covers 2 to 8, as in the header.
        /// </summary>
        private class PromocaoPagELeveProdutosSysModel
        {
            [SysParse(Inicio = 0, Fim = 2)]
            public string Tipo { get; set; }

            [SysParse(Inicio = 2, Fim = 8)]
            public string CodigoDaPromocao { get; set; }

            /// <summary>
            /// The product code takes 14 positions, so a product line spans 22 positions.
            /// </summary>
            [SysParse(Inicio = 8, Fim = 22)]
            public string CodigoDoProduto { get; set; }
        }
    }
}
