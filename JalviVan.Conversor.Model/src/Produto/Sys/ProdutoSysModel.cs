/*
 * Maps the main fixed-width product record onto one string property per field, each placed by a
 * SysParse Inicio/Fim pair. The pairs cover 0 to 648 with no gap or overlap, and each Fim equals
 * the next Inicio. A field's width is therefore Fim minus Inicio, and changing one width means
 * moving every later pair. Values are kept as raw slices, so no numbers, dates or flags are parsed
 * in this class. Product codes use 14 positions, the same width as the product code in the other
 * record types of this namespace.
 */
using Newtonsoft.Json;
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class ProdutoSysModel
    {
        /// <summary>
        /// Codigo takes 14 positions, and the same 14-wide width reappears in
        /// CodigoDoProdutoTipoVasilhame at 536 to 550.
        /// </summary>
        [SysParse(Inicio = 0, Fim = 14)]
        public string Codigo { get; set; }

        /// <summary>
        /// Descricao is 45 wide (14 to 59) and DescricaoReduzida is 20 wide (59 to 79).
        /// </summary>
        [SysParse(Inicio = 14, Fim = 59)]
        public string Descricao { get; set; }

        [SysParse(Inicio = 59, Fim = 79)]
        public string DescricaoReduzida { get; set; }

        /// <summary>
        /// The section code is 2 wide, the same width as CodigoDaSecao in SecaoSysModel.
        /// </summary>
        [SysParse(Inicio = 79, Fim = 81)]
        public string CodigoDaSecao { get; set; }

        [SysParse(Inicio = 81, Fim = 82)]
        public string IdentificaSeoprodutoPagaComissao { get; set; }

        [SysParse(Inicio = 82, Fim = 85)]
        public string Tributacao { get; set; }

        [SysParse(Inicio = 85, Fim = 86)]
        public string PesoVariavel { get; set; }

        [SysParse(Inicio = 86, Fim = 88)]
        public string CodigoDoLocalParaImpressao { get; set; }

        /// <summary>
        /// The three commission slices and DescontoMaximo are 5 wide each and run from 88 to 108.
        /// </summary>
        [SysParse(Inicio = 88, Fim = 93)]
        public string Comissao1 { get; set; }

        [SysParse(Inicio = 93, Fim = 98)]
        public string Comissao2 { get; set; }

        [SysParse(Inicio = 98, Fim = 103)]
        public string Comissao3 { get; set; }

        [SysParse(Inicio = 103, Fim = 108)]
        public string DescontoMaximo { get; set; }

        /// <summary>
        /// Price slices are 13 wide. PrecoVenda1 and PrecoOferta1 sit at 108 to 134, while the
        /// second and third price pairs only begin at 169, after the stock limits and the supplier
        /// code.
        /// </summary>
        [SysParse(Inicio = 108, Fim = 121)]
        public string PrecoVenda1 { get; set; }

        [SysParse(Inicio = 121, Fim = 134)]
        public string PrecoOferta1 { get; set; }

        [SysParse(Inicio = 134, Fim = 137)]
        public string DiasDeValidade { get; set; }

        [SysParse(Inicio = 137, Fim = 138)]
        public string PrecoDeValidade { get; set; }

        [SysParse(Inicio = 138, Fim = 139)]
        public string ListaParaFrenteDeLoja { get; set; }

        /// <summary>
        /// Minimum and maximum stock are 13 wide each and cover 139 to 165.
        /// </summary>
        [SysParse(Inicio = 139, Fim = 152)]
        public string EstoqueMinimo { get; set; }

        [SysParse(Inicio = 152, Fim = 165)]
        public string EstoqueMaximo { get; set; }

        [SysParse(Inicio = 165, Fim = 169)]
        public string CodigoFornecedor { get; set; }

        [SysParse(Inicio = 169, Fim = 182)]
        public string PrecoDeVenda2 { get; set; }

        [SysParse(Inicio = 182, Fim = 195)]
        public string PrecoDeOferta2 { get; set; }

        [SysParse(Inicio = 195, Fim = 208)]
        public string PrecoDeVenda3 { get; set; }

        [SysParse(Inicio = 208, Fim = 221)]
        public string PrecoDeOferta3 { get; set; }

        [SysParse(Inicio = 221, Fim = 222)]
        public string TabelaA { get; set; }

        [SysParse(Inicio = 222, Fim = 223)]
        public string TipoDeBonificacao { get; set; }

        [SysParse(Inicio = 223, Fim = 236)]
        public string FatorDeBonificacao { get; set; }

        /// <summary>
        /// DataAlteracao, DataDeInclusao and DataSaidaDeLinha are each 8 wide.
        /// </summary>
        [SysParse(Inicio = 236, Fim = 244)]
        public string DataAlteracao { get; set; }

        [SysParse(Inicio = 244, Fim = 245)]
        public string QuantidadeDeEtiquetas { get; set; }

        [SysParse(Inicio = 245, Fim = 248)]
        public string UnidadeDeVenda { get; set; }

        [SysParse(Inicio = 248, Fim = 249)]
        public string IdentificacaoDeProdutoAlterado { get; set; }

        [SysParse(Inicio = 249, Fim = 262)]
        public string PreccoDeCusto { get; set; }

        [SysParse(Inicio = 262, Fim = 263)]
        public string ControlaNumeroDeSerie { get; set; }

        [SysParse(Inicio = 263, Fim = 264)]
        public string ControlaEstoque { get; set; }

        [SysParse(Inicio = 264, Fim = 265)]
        public string Desconto { get; set; }

        [SysParse(Inicio = 265, Fim = 266)]
        public string Especializacao { get; set; }

        [SysParse(Inicio = 266, Fim = 267)]
        public string Composicao { get; set; }

        [SysParse(Inicio = 267, Fim = 268)]
        public string Balanca { get; set; }

        [SysParse(Inicio = 268, Fim = 269)]
        public string Validade { get; set; }

        /// <summary>
        /// The three sales-margin slices are 7 wide each and run from 269 to 290.
        /// </summary>
        [SysParse(Inicio = 269, Fim = 276)]
        public string MargemVenda01 { get; set; }

        [SysParse(Inicio = 276, Fim = 283)]
        public string MargemVenda02 { get; set; }

        [SysParse(Inicio = 283, Fim = 290)]
        public string MargemVenda03 { get; set; }

        [SysParse(Inicio = 290, Fim = 291)]
        public string MixDeProduto { get; set; }

        [SysParse(Inicio = 291, Fim = 299)]
        public string DataDeInclusao { get; set; }

        [SysParse(Inicio = 299, Fim = 307)]
        public string DataSaidaDeLinha { get; set; }

        /// <summary>
        /// The three RejustePreco slices are 8 wide each and cover 307 to 331.
        /// </summary>
        [SysParse(Inicio = 307, Fim = 315)]
        public string RejustePreco01 { get; set; }

        [SysParse(Inicio = 315, Fim = 323)]
        public string RejustePreco02 { get; set; }

        [SysParse(Inicio = 323, Fim = 331)]
        public string RejustePreco03 { get; set; }

        [SysParse(Inicio = 331, Fim = 332)]
        public string DecricaoVariavel { get; set; }

        [SysParse(Inicio = 332, Fim = 352)]
        public string Endereco { get; set; }

        /// <summary>
        /// QuantidadeTipo2 and QuantidadeTipo3 take 9 positions each, from 352 to 370.
        /// </summary>
        [SysParse(Inicio = 352, Fim = 361)]
        public string QuantidadeTipo2 { get; set; }

        [SysParse(Inicio = 361, Fim = 370)]
        public string QuantidadeTipo3 { get; set; }

        [SysParse(Inicio = 370, Fim = 373)]
        public string CodigoDoGrupo { get; set; }

        [SysParse(Inicio = 373, Fim = 376)]
        public string CodigoDoSubgrupo { get; set; }

        /// <summary>
        /// ItensDaEmbalagem (376 to 389) and ItensDeEmbalagem (587 to 600) are separate properties
        /// over separate 13-wide slices. The one-letter difference in their names is the only thing
        /// that tells them apart in code.
        /// </summary>
        [SysParse(Inicio = 376, Fim = 389)]
        public string ItensDaEmbalagem { get; set; }

        [SysParse(Inicio = 389, Fim = 398)]
        public string QuantidadeMaximaOferta { get; set; }

        [SysParse(Inicio = 398, Fim = 407)]
        public string PesoBruto { get; set; }

        [SysParse(Inicio = 407, Fim = 416)]
        public string PesoLiquido { get; set; }

        [SysParse(Inicio = 416, Fim = 419)]
        public string UnidadeTributada { get; set; }

        [SysParse(Inicio = 419, Fim = 432)]
        public string MedidaTributada { get; set; }

        [SysParse(Inicio = 432, Fim = 435)]
        public string CodigoDoGenero { get; set; }

        [SysParse(Inicio = 435, Fim = 470)]
        public string ComplementoDaDescricaoDoProduto { get; set; }

        /// <summary>
        /// Reservado (470 to 490) and Reservado2 (493 to 496) have their own SysParse ranges like
        /// every other field, and UnidadeDeCompra sits between them.
        /// </summary>
        [SysParse(Inicio = 470, Fim = 490)]
        public string Reservado { get; set; }

        [SysParse(Inicio = 490, Fim = 493)]
        public string UnidadeDeCompra { get; set; }

        [SysParse(Inicio = 493, Fim = 496)]
        public string Reservado2 { get; set; }

        [SysParse(Inicio = 496, Fim = 499)]
        public string Natureza { get; set; }

        /// <summary>
        /// CodigoNcm is 8 wide and the NCM exception code is 2 wide, together covering 499 to 509.
        /// </summary>
        [SysParse(Inicio = 499, Fim = 507)]
        public string CodigoNcm { get; set; }

        [SysParse(Inicio = 507, Fim = 509)]
        public string CodigoExcecaoNCM { get; set; }

        [SysParse(Inicio = 509, Fim = 512)]
        public string UnidadeReferencia { get; set; }

        [SysParse(Inicio = 512, Fim = 525)]
        public string MedidaReferencia { get; set; }

        /// <summary>
        /// CEST takes 7 positions, from 525 to 532.
        /// </summary>
        [SysParse(Inicio = 525, Fim = 532)]
        public string CEST { get; set; }

        [SysParse(Inicio = 532, Fim = 533)]
        public string Finalidade { get; set; }

        [SysParse(Inicio = 533, Fim = 534)]
        public string IndicadorParaArredondarOuTruncar { get; set; }

        [SysParse(Inicio = 534, Fim = 535)]
        public string IndiceDeProducaoDoProduto { get; set; }

        [SysParse(Inicio = 535, Fim = 536)]
        public string ProdutoTipoVasilhame { get; set; }

        [SysParse(Inicio = 536, Fim = 550)]
        public string CodigoDoProdutoTipoVasilhame { get; set; }

        [SysParse(Inicio = 550, Fim = 551)]
        public string EmissaoDeComprovanteDeEntrega { get; set; }

        /// <summary>
        /// The two PIS/COFINS CST slices are 2 wide each. The four rate slices after them are 8
        /// wide each and cover 555 to 587.
        /// </summary>
        [SysParse(Inicio = 551, Fim = 553)]
        public string CSTPISCOFINSEntrada { get; set; }

        [SysParse(Inicio = 553, Fim = 555)]
        public string CSTPISCOFINSSaida { get; set; }

        [SysParse(Inicio = 555, Fim = 563)]
        public string AliquotaPISEntrada { get; set; }

        [SysParse(Inicio = 563, Fim = 571)]
        public string AliquotaPISSaida { get; set; }

        [SysParse(Inicio = 571, Fim = 579)]
        public string AliquotaCOFINSEntrada { get; set; }

        [SysParse(Inicio = 579, Fim = 587)]
        public string AliquotaCOFINSSaida { get; set; }

        [SysParse(Inicio = 587, Fim = 600)]
        public string ItensDeEmbalagem { get; set; }

        [SysParse(Inicio = 600, Fim = 601)]
        public string ConferenciaDePeso { get; set; }

        [SysParse(Inicio = 601, Fim = 608)]
        public string MargemDeDivergenciaPermitida { get; set; }

        /// <summary>
        /// The two ICMS origin slices are 15 wide each and cover 608 to 638.
        /// </summary>
        [SysParse(Inicio = 608, Fim = 623)]
        public string AliquotaDoICMSDeOrigem { get; set; }

        [SysParse(Inicio = 623, Fim = 638)]
        public string PercentualDeReducaoDoICMSDeOrigem { get; set; }

        [SysParse(Inicio = 638, Fim = 646)]
        public string CodigoDoBeneficioFiscal { get; set; }

        [SysParse(Inicio = 646, Fim = 647)]
        public string DestacaDesoneracaoDoICMS { get; set; }

        /// <summary>
        /// The last field is a single position, so the record spans 648 positions in total.
        /// </summary>
        [SysParse(Inicio = 647, Fim = 648)]
        public string DestacaICMSSTOrigem { get; set; }
    }
}
