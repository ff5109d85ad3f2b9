/*
 * Maps one discount-promotion record of 48 positions onto string properties. The two 8-wide dates
 * come first, then the type, then the 14-wide product code at 17 to 31.
 */
using Newtonsoft.Json;
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class PromocaoPorDescontoSysModel
    {
        [SysParse(Inicio = 0, Fim = 8)]
        public string DataInicial { get; set; }

        [SysParse(Inicio = 8, Fim = 16)]
        public string DataFinal { get; set; }

        [SysParse(Inicio = 16, Fim = 17)]
        public string TipoDaPromocao { get; set; }

        [SysParse(Inicio = 17, Fim = 31)]
        public string CodigoDoProduto { get; set; }

        [SysParse(Inicio = 31, Fim = 32)]
        public string ModalidadeDoDesconto { get; set; }

        /// <summary>
        /// The discount value is 13 wide and the installment count is 3 wide.
        /// </summary>
        [SysParse(Inicio = 32, Fim = 45)]
        public string ValorDoDesconto { get; set; }

        [SysParse(Inicio = 45, Fim = 48)]
        public string QuantidadeDeParcelas { get; set; }
    }
}
