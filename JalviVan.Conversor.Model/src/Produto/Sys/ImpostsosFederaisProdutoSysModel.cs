/*
 * Maps three text fields by SysParse positions in the same style as ImpostosFederaesSysModel: a
 * product code at 1 to 14, then short fields at 15 and at 16 to 17.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class ImpostsosFederaisProdutoSysModel
    {
        [SysParse(Inicio = 1, Fim = 14)]
        public string CodigoDoProduto { set; get; }

        [SysParse(Inicio = 15, Fim = 15)]
        public string SiglaDoImposto { set; get; }

        [SysParse(Inicio = 16, Fim = 17)]
        public string CodigoDoImposto { set; get; }
    }
}
