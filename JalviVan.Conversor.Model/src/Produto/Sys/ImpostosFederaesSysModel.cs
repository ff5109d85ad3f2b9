/*
 * Maps a text record to string properties by SysParse positions that follow a different pattern
 * from the back-to-back models beside it. Here each Inicio is one past the previous Fim, and
 * one-character fields have Inicio equal to Fim.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class ImpostosFederaesSysModel
    {
        /// <summary>
        /// Read as inclusive ranges, Codigo is 1 character and Descricao is 20 (2 to 21); the last
        /// field ends at 103.
        /// </summary>
        [SysParse(Inicio = 1, Fim = 1)]
        public string Codigo { set; get; }

        [SysParse(Inicio = 2, Fim = 21)]
        public string Descricao { set; get; }

        [SysParse(Inicio = 22, Fim = 22)]
        public string Incidencia { set; get; }

        [SysParse(Inicio = 23, Fim = 30)]
        public string Aliquota { set; get; }

        [SysParse(Inicio = 31, Fim = 38)]
        public string Retencao { set; get; }

        [SysParse(Inicio = 39, Fim = 88)]
        public string Observacao { set; get; }

        [SysParse(Inicio = 89, Fim = 89)]
        public string TipoDeImposto { set; get; }

        [SysParse(Inicio = 90, Fim = 97)]
        public string AliquotaSai { set; get; }

        [SysParse(Inicio = 98, Fim = 99)]
        public string CstEnt { set; get; }

        [SysParse(Inicio = 100, Fim = 101)]
        public string CstSai { set; get; }

        [SysParse(Inicio = 102, Fim = 103)]
        public string CodigoDoImposto { set; get; }
    }
}
