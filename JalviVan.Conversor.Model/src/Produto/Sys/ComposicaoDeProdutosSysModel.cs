/*
 * Maps character positions of a 29-character text line onto string properties through SysParse
 * Inicio/Fim pairs. Each Fim equals the next Inicio, so the fields sit back to back and a field's
 * width is Fim minus Inicio. Every value stays as its raw text slice. A private nested class holds
 * a second, 84-character layout that restarts at position 0 with its own record-type character.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class ComposicaoDeProdutosSysModel
    {
        [SysParse(Inicio = 0, Fim = 1)]
        public string TipoRegistro { set; get; }

        [SysParse(Inicio = 1, Fim = 2)]
        public string Reservado { set; get; }

        /// <summary>
        /// 14 characters wide (16 - 2), placed after the two single-character fields.
        /// </summary>
        [SysParse(Inicio = 2, Fim = 16)]
        public string CodigoDoProduto { set; get; }

        [SysParse(Inicio = 16, Fim = 25)]
        public string Quantidade { set; get; }

        [SysParse(Inicio = 25, Fim = 26)]
        public string BaixaDeEstoque { set; get; }

        [SysParse(Inicio = 26, Fim = 27)]
        public string NivelCusto { set; get; }

        [SysParse(Inicio = 27, Fim = 28)]
        public string TipoDeComposicao { set; get; }

        [SysParse(Inicio = 28, Fim = 29)]
        public string TrabalhaComPrecoFixo { set; get; }

        /// <summary>
        /// Nested layout: a 14-character component code (1 to 15), a 9-character quantity, three
        /// 7-character factors (24 to 45) and three 13-character fixed prices (45 to 84).
        /// </summary>
        private class ComposicaoDeProdutosSysModel2
        {
            [SysParse(Inicio = 0, Fim = 1)]
            public string TipoDeRegistro { set; get; }

            [SysParse(Inicio = 1, Fim = 15)]
            public string CodigoDoProdutoComponente { set; get; }

            [SysParse(Inicio = 15, Fim = 24)]
            public string Quantidade { set; get; }

            [SysParse(Inicio = 24, Fim = 31)]
            public string Fator1 { set; get; }

            [SysParse(Inicio = 31, Fim = 38)]
            public string Fator2 { set; get; }

            [SysParse(Inicio = 38, Fim = 45)]
            public string Fator3 { set; get; }

            [SysParse(Inicio = 45, Fim = 58)]
            public string PrecoFixo1 { set; get; }

            [SysParse(Inicio = 58, Fim = 71)]
            public string PrecoFixo2 { set; get; }

            [SysParse(Inicio = 71, Fim = 84)]
            public string Precofixo3 { set; get; }
        }
    }
}
