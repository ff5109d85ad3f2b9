/*
 * Maps text lines onto string properties through SysParse Inicio/Fim pairs and keeps three layouts
 * together: the outer 39-character one and two private nested ones of 160 and 79 characters. Each
 * nested layout restarts at position 0 with its own one-character Tipo, so it describes a whole
 * line of its own. Within each layout every Fim equals the next Inicio, so a field's width is Fim
 * minus Inicio. All values stay as raw text.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class ContasAReceberSysModel
    {
        [SysParse(Inicio = 0, Fim = 1)]
        public string Tipo { set; get; }

        /// <summary>
        /// The reserved slots cover positions 1 to 14 in widths 4, 3, 3 and 3, which puts
        /// TipoDeJuros at 14.
        /// </summary>
        [SysParse(Inicio = 1, Fim = 5)]
        public string Reservado1 { set; get; }

        [SysParse(Inicio = 5, Fim = 8)]
        public string Reservado2 { set; get; }

        [SysParse(Inicio = 8, Fim = 11)]
        public string Reservado3 { set; get; }

        [SysParse(Inicio = 11, Fim = 14)]
        public string Reservado4 { set; get; }

        [SysParse(Inicio = 14, Fim = 15)]
        public string TipoDeJuros { set; get; }

        /// <summary>
        /// The three 8-character percentages end the outer layout at 39.
        /// </summary>
        [SysParse(Inicio = 15, Fim = 23)]
        public string PercentualJuros { set; get; }

        [SysParse(Inicio = 23, Fim = 31)]
        public string PercentualMulta { set; get; }

        [SysParse(Inicio = 31, Fim = 39)]
        public string PercentualDesconto { set; get; }

        /// <summary>
        /// Layout of a 160-character line: short codes, three 8-character fields named for dates
        /// (35 to 59), three 12-character amounts (59 to 95), a 45-character Observacao, and a
        /// 6-character Sequencial at the end.
        /// </summary>
        private class ContasAReceberTitulosSysModel
        {
            [SysParse(Inicio = 0, Fim = 1)]
            public string Tipo { set; get; }

            [SysParse(Inicio = 1, Fim = 5)]
            public string Loja { set; get; }

            [SysParse(Inicio = 5, Fim = 15)]
            public string Documento { set; get; }

            [SysParse(Inicio = 15, Fim = 16)]
            public string TipoDePagamento { set; get; }

            [SysParse(Inicio = 16, Fim = 20)]
            public string Agente { set; get; }

            [SysParse(Inicio = 20, Fim = 35)]
            public string Cliente { set; get; }

            [SysParse(Inicio = 35, Fim = 43)]
            public string Emissao { set; get; }

            [SysParse(Inicio = 43, Fim = 51)]
            public string Vencimento { set; get; }

            [SysParse(Inicio = 51, Fim = 59)]
            public string Pagamento { set; get; }

            [SysParse(Inicio = 59, Fim = 71)]
            public string ValorNominal { set; get; }

            [SysParse(Inicio = 71, Fim = 83)]
            public string TotalRecebido { set; get; }

            [SysParse(Inicio = 83, Fim = 95)]
            public string ValorDevido { set; get; }

            [SysParse(Inicio = 95, Fim = 140)]
            public string Observacao { set; get; }

            [SysParse(Inicio = 140, Fim = 146)]
            public string CodAuxiliar { set; get; }

            [SysParse(Inicio = 146, Fim = 154)]
            public string DataCalculo { set; get; }

            [SysParse(Inicio = 154, Fim = 160)]
            public string Sequencial { set; get; }
        }

        /// <summary>
        /// Layout of a 79-character line: an 8-character Data, four 12-character amounts from 9 to
        /// 57, a 4-character DiasDeAtraso, a further 12-character amount, and a 6-character
        /// Sequencial, the same width as in the title layout.
        /// </summary>
        private class ContasAReceberPagamentoSysModel
        {
            [SysParse(Inicio = 0, Fim = 1)]
            public string Tipo { set; get; }

            [SysParse(Inicio = 1, Fim = 9)]
            public string Data { set; get; }

            [SysParse(Inicio = 9, Fim = 21)]
            public string ValorRecebido { set; get; }

            [SysParse(Inicio = 21, Fim = 33)]
            public string ValorJuros { set; get; }

            [SysParse(Inicio = 33, Fim = 45)]
            public string ValorMora { set; get; }

            [SysParse(Inicio = 45, Fim = 57)]
            public string ValorDesconto { set; get; }

            [SysParse(Inicio = 57, Fim = 61)]
            public string DiasDeAtraso { set; get; }

            [SysParse(Inicio = 61, Fim = 73)]
            public string ValorDevidoPagamento { set; get; }

            [SysParse(Inicio = 73, Fim = 79)]
            public string Sequencial { set; get; }
        }
    }
}
