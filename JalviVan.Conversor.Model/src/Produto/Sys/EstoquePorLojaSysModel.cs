/*
 * Maps a 33-character line by SysParse positions into three back-to-back text fields: a
 * 4-character store code, a 14-character product code and a 15-character balance.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class EstoquePorLojaSysModel
    {
        [SysParse(Inicio = 0, Fim = 4)]
        public string CodigoDaLoja { set; get; }

        [SysParse(Inicio = 4, Fim = 18)]
        public string CodigoDoProduto { set; get; }

        [SysParse(Inicio = 18, Fim = 33)]
        public string SaldoDoEstque { set; get; }
    }
}
