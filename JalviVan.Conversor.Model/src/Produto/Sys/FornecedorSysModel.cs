/*
 * Maps a 437-character line to text fields by SysParse positions, placed back to back from 0 so
 * each width is Fim minus Inicio. Names and descriptions appear twice at different widths:
 * DescricaoDoFornecedor is 40 characters and DescricaoDoFornecedor2 is 60; NomeFantasia is 15 and
 * NomeFantasia2 is 60.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class FornecedorSysModel
    {
        [SysParse(Inicio = 0, Fim = 4)]
        public string CodigoDoFornecedor { set; get; }

        [SysParse(Inicio = 4, Fim = 44)]
        public string DescricaoDoFornecedor { set; get; }

        [SysParse(Inicio = 44, Fim = 84)]
        public string Endereco { set; get; }

        [SysParse(Inicio = 84, Fim = 104)]
        public string Bairro { set; get; }

        [SysParse(Inicio = 104, Fim = 119)]
        public string Cidade { set; get; }

        [SysParse(Inicio = 119, Fim = 121)]
        public string Estado { set; get; }

        [SysParse(Inicio = 121, Fim = 136)]
        public string Telefone { set; get; }

        [SysParse(Inicio = 136, Fim = 151)]
        public string Fax { set; get; }

        [SysParse(Inicio = 151, Fim = 161)]
        public string Cep { set; get; }

        [SysParse(Inicio = 161, Fim = 176)]
        public string Contato { set; get; }

        [SysParse(Inicio = 176, Fim = 246)]
        public string Observacao { set; get; }

        [SysParse(Inicio = 246, Fim = 261)]
        public string NomeFantasia { set; get; }

        /// <summary>
        /// Only 6 characters wide (267 - 261), unlike the 40-character description at 4 to 44.
        /// </summary>
        [SysParse(Inicio = 261, Fim = 267)]
        public string NomeDoFornecedor { set; get; }

        [SysParse(Inicio = 267, Fim = 282)]
        public string Complemento { set; get; }

        /// <summary>
        /// 14 characters wide (296 - 282), followed by a 21-character Ie.
        /// </summary>
        [SysParse(Inicio = 282, Fim = 296)]
        public string Cnpj { set; get; }

        [SysParse(Inicio = 296, Fim = 317)]
        public string Ie { set; get; }

        [SysParse(Inicio = 317, Fim = 377)]
        public string DescricaoDoFornecedor2 { set; get; }

        [SysParse(Inicio = 377, Fim = 437)]
        public string NomeFantasia2 { set; get; }
    }
}
