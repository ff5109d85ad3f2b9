/*
 * Maps a record to text fields by SysParse positions in which each Inicio is one past the previous
 * Fim and one-character fields have Inicio equal to Fim, as in the two tax models.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class PlanoDeContasSysModel
    {
        /// <summary>
        /// Read as inclusive ranges, CodigoDoPlano spans 13 characters, and the last field,
        /// CtaReferenciaReceita, spans 60 (92 to 151).
        /// </summary>
        [SysParse(Inicio = 1, Fim = 13)]
        public string CodigoDoPlano { set; get; }

        [SysParse(Inicio = 14, Fim = 17)]
        public string CodigoReduzido { set; get; }

        [SysParse(Inicio = 18, Fim = 18)]
        public string Categoria { set; get; }

        [SysParse(Inicio = 19, Fim = 48)]
        public string DescricaoDAConta { set; get; }

        [SysParse(Inicio = 49, Fim = 68)]
        public string CodigoPartida { set; get; }

        [SysParse(Inicio = 69, Fim = 69)]
        public string Tipo { set; get; }

        [SysParse(Inicio = 70, Fim = 89)]
        public string ContraPartida { set; get; }

        [SysParse(Inicio = 90, Fim = 91)]
        public string Natureza { set; get; }

        [SysParse(Inicio = 92, Fim = 151)]
        public string CtaReferenciaReceita { set; get; }
    }
}
