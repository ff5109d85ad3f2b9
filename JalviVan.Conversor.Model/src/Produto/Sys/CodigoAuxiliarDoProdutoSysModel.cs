/*
 * Describes a record as thirteen string properties whose SysParse ranges run back to back from
 * Inicio 0 to Fim 93. CodigoProduto (14), CodigoAuxiliar (20) and FatorMultiplicador (13) come
 * first. Three price groups then repeat one 15-wide pattern: a one-wide Modalidade, a one-wide
 * Tipo and a 13-wide ValorPercentual.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class CodigoAuxiliarDoProdutoSysModel
    {
        [SysParse(
            Inicio = 0,
            Fim = 14)]
        public string CodigoProduto { get; set; }

        [SysParse(
            Inicio = 14,
            Fim = 34)]
        public string CodigoAuxiliar { get; set; }

        [SysParse(
            Inicio = 34,
            Fim = 47)]
        public string FatorMultiplicador { get; set; }

        [SysParse(
            Inicio = 47,
            Fim = 48)]
        public string ModalidadeParaPreco1 { get; set; }

        [SysParse(
            Inicio = 48,
            Fim = 49)]
        public string TipoParaPreco1 { get; set; }

        [SysParse(
            Inicio = 49,
            Fim = 62)]
        public string ValorPercentualParaPreco1 { get; set; }

        /// <summary>
        /// ModalidadeParaPreco2 starts at 62, exactly 15 after ModalidadeParaPreco1 at 47, and
        /// ModalidadeParaPreco3 at 77 keeps the same step.
        /// </summary>
        [SysParse(
            Inicio = 62,
            Fim = 63)]
        public string ModalidadeParaPreco2 { get; set; }

        [SysParse(
            Inicio = 63,
            Fim = 64)]
        public string TipoParaPreco2 { get; set; }

        [SysParse(
            Inicio = 64,
            Fim = 77)]
        public string ValorPercentualParaPreco2 { get; set; }

        [SysParse(
            Inicio = 77,
            Fim = 78)]
        public string ModalidadeParaPreco3 { get; set; }

        [SysParse(
            Inicio = 78,
            Fim = 79)]
        public string TipoParaPreco3 { get; set; }

        [SysParse(
            Inicio = 79,
            Fim = 92)]
        public string ValorPercentualParaPreco3 { get; set; }

        /// <summary>
        /// EanTributado is a single position that closes the layout at 93.
        /// </summary>
        [SysParse(
            Inicio = 92,
            Fim = 93)]
        public string EanTributado { get; set; }
    }
}
