/*
 * Maps a 45-character line by SysParse positions into four back-to-back text fields: a
 * 14-character product code, a 15-character balance, and two 8-character fields named for dates.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class EstoqueSysModel
    {
        [SysParse(Inicio = 0, Fim = 14)]
        public string CodigoDoProduto { set; get; }

        [SysParse(Inicio = 14, Fim = 29)]
        public string SaldoDoEStoque { set; get; }

        [SysParse(Inicio = 29, Fim = 37)]
        public string DataDaUltimaEntrada { set; get; }

        [SysParse(Inicio = 37, Fim = 45)]
        public string DataDaUltimaSaida { set; get; }
    }
}
