/*
 * Describes a record as nineteen string properties whose SysParse ranges form one unbroken chain
 * from Inicio 1 to Fim 248, each Inicio equal to the previous Fim. No value is converted here: the
 * single-position flags stay strings, just like the descriptions. Widening any range means
 * shifting every later Inicio and Fim by the same amount.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class CfopSysModel
    {

        /// <summary>
        /// The first range begins at Inicio 1, so CodigoDoCfop spans 4 positions, up to 5.
        /// </summary>
        [SysParse(
            Inicio = 1,
            Fim = 5)]
        public string CodigoDoCfop { get; set; }

        /// <summary>
        /// Descricao is the widest range at 180 positions (5 to 185), and DescricaoReduzida follows
        /// it with 40 (185 to 225).
        /// </summary>
        [SysParse(
            Inicio = 5,
            Fim = 185)]
        public string Descricao { get; set; }

        [SysParse(
           Inicio = 185,
           Fim = 225)]
        public string DescricaoReduzida { get; set; }

        /// <summary>
        /// From 225 to 236 each of the eleven ranges is one wide (Fim minus Inicio is 1).
        /// TipoDeDocumentoFiscal and TipoDeOperacaoFiscal then take two each, up to 240.
        /// </summary>
        [SysParse(
           Inicio = 225,
           Fim = 226)]
        public string GeraEscritaFiscal { get; set; }

        [SysParse(
           Inicio = 226,
           Fim = 227)]
        public string GeraEstoque { get; set; }

        [SysParse(
           Inicio = 227,
           Fim = 228)]
        public string GeraFinanceiro { get; set; }

        [SysParse(
           Inicio = 228,
           Fim = 229)]
        public string GeraContabilidade { get; set; }

        [SysParse(
           Inicio = 229,
           Fim = 230)]
        public string GeraCreditoOuDebitoDeIcms { get; set; }

        [SysParse(
           Inicio = 230,
           Fim = 231)]
        public string GeraPendencia { get; set; }

        [SysParse(
           Inicio = 231,
           Fim = 232)]
        public string EntraNoFinanceiroLiquido { get; set; }

        [SysParse(
           Inicio = 232,
           Fim = 233)]
        public string BaixaPendencia { get; set; }

        [SysParse(
           Inicio = 233,
           Fim = 234)]
        public string GeraFatura { get; set; }

        [SysParse(
           Inicio = 234,
           Fim = 235)]
        public string GeraPlanoDeContas { get; set; }

        [SysParse(
           Inicio = 235,
           Fim = 236)]
        public string AtualizarCustos { get; set; }

        [SysParse(
           Inicio = 236,
           Fim = 238)]
        public string TipoDeDocumentoFiscal { get; set; }

        [SysParse(
           Inicio = 238,
           Fim = 240)]
        public string TipoDeOperacaoFiscal { get; set; }

        [SysParse(
           Inicio = 240,
           Fim = 241)]
        public string TransfereCreditoDeIcms { get; set; }

        [SysParse(
           Inicio = 241,
           Fim = 242)]
        public string StatusDoCfop { get; set; }

        /// <summary>
        /// TipoDeCfop closes the layout at Fim 248, six past its Inicio of 242.
        /// </summary>
        [SysParse(
           Inicio = 242,
           Fim = 248)]
        public string TipoDeCfop { get; set; }
    }
}
