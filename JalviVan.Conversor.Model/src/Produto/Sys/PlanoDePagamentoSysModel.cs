/*
 * Describes one fixed-width payment-plan record as a flat set of string properties, each tagged
 * with a SysParse pair whose Inicio and Fim bound its slice. The pairs run from 0 to 169 with no
 * gap or overlap, and every Fim equals the next Inicio, so resizing one field means shifting every
 * pair after it. Values stay as raw strings, since nothing in this class converts, pads or trims
 * them.
 */
using Newtonsoft.Json;
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class PlanoDePagamentoSysModel
    {
        [SysParse(Inicio = 0, Fim = 2)]
        public string Codigo { get; set; }

        [SysParse(Inicio = 2, Fim = 22)]
        public string Descricao { get; set; }

        /// <summary>
        /// Fator, Entrada, ValorMinimoDoPlano and ValorDeAcrescimos each take 15 positions: 22 to
        /// 37, 37 to 52, 61 to 76 and 76 to 91.
        /// </summary>
        [SysParse(Inicio = 22, Fim = 37)]
        public string Fator { get; set; }

        [SysParse(Inicio = 37, Fim = 52)]
        public string Entrada { get; set; }

        /// <summary>
        /// Three 3-wide slices follow one another here, covering 52 to 61.
        /// </summary>
        [SysParse(Inicio = 52, Fim = 55)]
        public string IntervaloDaPrimeiraParcela { get; set; }

        [SysParse(Inicio = 55, Fim = 58)]
        public string NumeroDeParcelas { get; set; }

        [SysParse(Inicio = 58, Fim = 61)]
        public string IntervaloEntreAsParcelas { get; set; }

        [SysParse(Inicio = 61, Fim = 76)]
        public string ValorMinimoDoPlano { get; set; }

        [SysParse(Inicio = 76, Fim = 91)]
        public string ValorDeAcrescimos { get; set; }

        /// <summary>
        /// Four free-text groups follow, each 19 wide: text 15, mask 1, size 2 and required flag 1.
        /// Group n starts at 91 + 19 × (n − 1), so group 3 starts at 91 + 38 = 129, which matches
        /// TextoLivre3.
        /// </summary>
        [SysParse(Inicio = 91, Fim = 106)]
        public string TextoLivre1 { get; set; }

        [SysParse(Inicio = 106, Fim = 107)]
        public string MascaraTexto1 { get; set; }

        [SysParse(Inicio = 107, Fim = 109)]
        public string TamanhoTexto1 { get; set; }

        [SysParse(Inicio = 109, Fim = 110)]
        public string ObrigatorioTexto1 { get; set; }

        [SysParse(Inicio = 110, Fim = 125)]
        public string TextoLivre2 { get; set; }

        [SysParse(Inicio = 125, Fim = 126)]
        public string MascaraTexto2 { get; set; }

        [SysParse(Inicio = 126, Fim = 128)]
        public string TamanhoTexto2 { get; set; }

        [SysParse(Inicio = 128, Fim = 129)]
        public string ObrigatorioTexto2 { get; set; }

        [SysParse(Inicio = 129, Fim = 144)]
        public string TextoLivre3 { get; set; }

        [SysParse(Inicio = 144, Fim = 145)]
        public string MascaraTexto3 { get; set; }

        [SysParse(Inicio = 145, Fim = 147)]
        public string TamanhoTexto3 { get; set; }

        [SysParse(Inicio = 147, Fim = 148)]
        public string ObrigatorioTexto3 { get; set; }

        [SysParse(Inicio = 148, Fim = 163)]
        public string TextoLivre4 { get; set; }

        [SysParse(Inicio = 163, Fim = 164)]
        public string MascaraTexto4 { get; set; }

        [SysParse(Inicio = 164, Fim = 166)]
        public string TamanhoTexto4 { get; set; }

        [SysParse(Inicio = 166, Fim = 167)]
        public string ObrigatorioTexto4 { get; set; }

        /// <summary>
        /// The last two fields are one position each, so a full record spans 169 positions.
        /// </summary>
        [SysParse(Inicio = 167, Fim = 168)]
        public string ImprimeDocumento { get; set; }

        [SysParse(Inicio = 168, Fim = 169)]
        public string PrazoCliente { get; set; }

    }
}
