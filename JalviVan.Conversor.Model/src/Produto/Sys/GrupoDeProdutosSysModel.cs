/*
 * Maps a 35-character line by SysParse positions into a 2-character section code, a 3-character
 * code named CodigoDoProduto and a 30-character description.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class GrupoDeProdutosSysModel
    {
        [SysParse(Inicio = 0, Fim = 2)]
        public string CodigoDaSecao { set; get; }

        [SysParse(Inicio = 2, Fim = 5)]
        public string CodigoDoProduto { set; get; }

        [SysParse(Inicio = 5, Fim = 35)]
        public string Descricao { set; get; }
    }
}
