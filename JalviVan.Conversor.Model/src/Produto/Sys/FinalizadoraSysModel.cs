/*
 * Maps a 190-character line to string properties by SysParse positions. The fields are placed back
 * to back from 0, so each width is Fim minus Inicio. Most fields are one-character flags. Around
 * them sit a 3-character code and a 20-character description at the start, 15-character value
 * slots, two 3-character counts and four free-text groups. Every value stays as its raw text
 * slice.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class FinalizadoraSysModel
    {
        [SysParse(Inicio = 0, Fim = 3)]
        public string CodigoDaFinalizadora { set; get; }

        [SysParse(Inicio = 3, Fim = 23)]
        public string DescricaoDaFinalizadora { set; get; }

        [SysParse(Inicio = 23, Fim = 24)]
        public string Tipo { set; get; }

        [SysParse(Inicio = 24, Fim = 25)]
        public string ConsultaCliente { set; get; }

        [SysParse(Inicio = 25, Fim = 26)]
        public string VerificaLimiteDeCredito { set; get; }

        [SysParse(Inicio = 26, Fim = 27)]
        public string AtualizaLimiteDeCredito { set; get; }

        /// <summary>
        /// This is one of four 15-character value slots, along with TrocoMaximo (50 to 65),
        /// ValorMinimo (77 to 92) and ValorMaximo (92 to 107).
        /// </summary>
        [SysParse(Inicio = 27, Fim = 42)]
        public string PontoDeSangria { set; get; }

        [SysParse(Inicio = 42, Fim = 43)]
        public string PermiteTroco { set; get; }

        [SysParse(Inicio = 43, Fim = 44)]
        public string SolicitarQuantidade { set; get; }

        /// <summary>
        /// 3 characters wide (47 - 44); Prazo at 66 to 69 has the same width.
        /// </summary>
        [SysParse(Inicio = 44, Fim = 47)]
        public string NumeroDeAutenticacoes { set; get; }

        [SysParse(Inicio = 47, Fim = 48)]
        public string ImprimeDocumento { set; get; }

        [SysParse(Inicio = 48, Fim = 49)]
        public string PermiteRecebimento { set; get; }

        [SysParse(Inicio = 49, Fim = 50)]
        public string PermitePagamento { set; get; }

        [SysParse(Inicio = 50, Fim = 65)]
        public string TrocoMaximo { set; get; }

        [SysParse(Inicio = 65, Fim = 66)]
        public string GeraContaCorrente { set; get; }

        [SysParse(Inicio = 66, Fim = 69)]
        public string Prazo { set; get; }

        [SysParse(Inicio = 69, Fim = 70)]
        public string PermiteEncerrarVendaNoPreco1 { set; get; }

        [SysParse(Inicio = 70, Fim = 71)]
        public string PermiteEncerrarVendaNoPreco2 { set; get; }

        [SysParse(Inicio = 71, Fim = 72)]
        public string PermiteEncerrarVendaNoPreco3 { set; get; }

        [SysParse(Inicio = 72, Fim = 73)]
        public string SolicitarPlanoDePagamento { set; get; }

        [SysParse(Inicio = 73, Fim = 74)]
        public string PermiteTroca { set; get; }

        [SysParse(Inicio = 74, Fim = 75)]
        public string ImprimeCheque { set; get; }

        [SysParse(Inicio = 75, Fim = 76)]
        public string SangriaAutomatica { set; get; }

        [SysParse(Inicio = 76, Fim = 77)]
        public string ChequeBomPara { set; get; }

        [SysParse(Inicio = 77, Fim = 92)]
        public string ValorMinimo { set; get; }

        [SysParse(Inicio = 92, Fim = 107)]
        public string ValorMaximo { set; get; }

        [SysParse(Inicio = 107, Fim = 108)]
        public string Impreime2ViaDocumento { set; get; }

        /// <summary>
        /// Free-text groups 1 to 3 repeat a 19-character pattern: 15-character text, 1-character
        /// type, 2-character size and 1-character required flag. For example, group 2 runs from 127
        /// to 146.
        /// </summary>
        [SysParse(Inicio = 108, Fim = 123)]
        public string TextoLivre1 { set; get; }

        [SysParse(Inicio = 123, Fim = 124)]
        public string TipoTextoLivre1 { set; get; }

        [SysParse(Inicio = 124, Fim = 126)]
        public string TamanhoTextoLivre1 { set; get; }

        [SysParse(Inicio = 126, Fim = 127)]
        public string TextoLivre1Obrigatorio { set; get; }

        [SysParse(Inicio = 127, Fim = 142)]
        public string TextoLivre2 { set; get; }

        [SysParse(Inicio = 142, Fim = 143)]
        public string TipoTextoLivre2 { set; get; }

        [SysParse(Inicio = 143, Fim = 145)]
        public string TamanhoTextoLivro2 { set; get; }

        [SysParse(Inicio = 145, Fim = 146)]
        public string TextoLivre2Obrigatorio { set; get; }

        [SysParse(Inicio = 146, Fim = 161)]
        public string TextoLivre3 { set; get; }

        [SysParse(Inicio = 161, Fim = 162)]
        public string TipoTextoLivre3 { set; get; }

        [SysParse(Inicio = 162, Fim = 164)]
        public string TamanhoTextoLivre3 { set; get; }

        [SysParse(Inicio = 164, Fim = 165)]
        public string TextoLivre3Obrigatorio { set; get; }

        /// <summary>
        /// The fourth group keeps the 15, 1, 2, 1 widths but maps them differently. The slot after
        /// the text is TextoLivre4Obrigatorio, then comes TamanhoTextoLivre4, and the last slot,
        /// 183 to 184, is TextoLivreObrigatorio. There is no type field here, so go by positions
        /// rather than by the pattern of groups 1 to 3.
        /// </summary>
        [SysParse(Inicio = 165, Fim = 180)]
        public string TextoLivre4 { set; get; }

        [SysParse(Inicio = 180, Fim = 181)]
        public string TextoLivre4Obrigatorio { set; get; }

        [SysParse(Inicio = 181, Fim = 183)]
        public string TamanhoTextoLivre4 { set; get; }

        [SysParse(Inicio = 183, Fim = 184)]
        public string TextoLivreObrigatorio { set; get; }

        /// <summary>
        /// The line ends with a 1-character flag, a 2-character code, a 1-character flag and a
        /// 2-character NumeroDoEcf that closes it at 190.
        /// </summary>
        [SysParse(Inicio = 184, Fim = 185)]
        public string GeraContasAReceber { set; get; }

        [SysParse(Inicio = 185, Fim = 187)]
        public string GeraCodigoDaAdministradora { set; get; }

        [SysParse(Inicio = 187, Fim = 188)]
        public string EspecieDaFinalizadora { set; get; }

        [SysParse(Inicio = 188, Fim = 190)]
        public string NumeroDoEcf { set; get; }
    }
}
