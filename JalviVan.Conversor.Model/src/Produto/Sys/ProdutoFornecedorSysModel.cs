/*
 * Maps a product–supplier record of 51 positions onto string properties by contiguous SysParse
 * ranges, kept as raw slices.
 */
using Newtonsoft.Json;
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class ProdutoFornecedorSysModel
    {
        [SysParse(Inicio = 0, Fim = 14)]
        public string CodigoDoProduto { get; set; }

        /// <summary>
        /// The supplier code is 4 wide, the same width as CodigoFornecedor in ProdutoSysModel (165
        /// to 169).
        /// </summary>
        [SysParse(Inicio = 14, Fim = 18)]
        public string CodigoDoFornecedor { get; set; }

        [SysParse(Inicio = 18, Fim = 38)]
        public string ReferenciaDoFornecedor { get; set; }

        [SysParse(Inicio = 38, Fim = 41)]
        public string Unidade { get; set; }

        [SysParse(Inicio = 41, Fim = 50)]
        public string ItensDeEmbalagem { get; set; }

        [SysParse(Inicio = 50, Fim = 51)]
        public string Nivel { get; set; }
    }
}
