/*
 * Carries the fields of one item-cancellation record as plain strings, so every value must arrive
 * already formatted as text. Unlike the other Sys models here, no property has a SysParse range,
 * and only TipoRegistro has a default; all other properties start null until assigned.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Sys
{
    public class CancelamentoDeItemSysModel
    {
        /// <summary>
        /// Preset to the record type code "06", so a new instance already identifies its kind
        /// without the caller setting it.
        /// </summary>
        public string TipoRegistro { get; set; } = "06";

        /// <summary>
        /// Store, register and sequence identifiers are strings, keeping any leading zeros the text
        /// carries.
        /// </summary>
        public string Loja { get; set; }
        public string NumeroDoCaixa { get; set; }
        public string SequencialInternoDoSistema { get; set; }
        public string CodigoDaSecao { get; set; }
        public string CodigoTributacao { get; set; }
        public string AliquotaDoICMS { get; set; }
        public string ReducaoDaBaseDeCalculoDoICMS { get; set; }
        public string DataVenda { get; set; }

        public string CodigoProduto { get; set; }
        /// <summary>
        /// Quantities and money values are strings too; no parsing or rounding happens in this
        /// class.
        /// </summary>
        public string Quantidade { get; set; }
        public string ValorUnitario { get; set; }
        public string Descontos { get; set; }
        public string ValorDosAcressimos { get; set; }
        public string CodigoDoFuncionario { get; set; }
        public string PercentualComissao { get; set; }
        public string CodigoDoFuncionarioPrevenda { get; set; }
        public string PercentualComissaoPrevenda { get; set; }
        public string CodigoDoFuncionarioVendedorNaProducao { get; set; }
        public string PercentualComissaoProducao { get; set; }
        public string TipoPreco { get; set; }
        public string ValorTotalDoItemVendido { get; set; }
        public string SequencialDoEquipamentoFiscalECF { get; set; }
        public string NumeroDoEquipamentoFiscalECF { get; set; }
        public string HoraDaTransacaoDeVenda { get; set; }
        public string PrecoDeVendaDoProduto { get; set; }
        public string TipoDeBonificacao { get; set; }
        public string FatorDeBonificacao { get; set; }
        public string PercentualDeReducaoDaBaseDeCalculoDaComissao { get; set; }
        public string CodigoDaImpressora { get; set; }
        /// <summary>
        /// TipoDeRegistro and TipoDeRegistro2 are separate from TipoRegistro above; setting one
        /// never changes the others.
        /// </summary>
        public string TipoDeRegistro { get; set; }
        public string Cancelamento { get; set; }
        public string TipoDeRegistro2 { get; set; }
        public string PrecoDeCusto { get; set; }
        public string Serie { get; set; }
        public string NumeroDoCartaoFidelidade { get; set; }
        public string SerieDoECF { get; set; }
        public string NumeroPrevenda { get; set; }
        public string IdentificacaoConsumidor { get; set; }
        public string Operador { get; set; }
        /// <summary>
        /// Properties ending in 2 are independent of their same-named counterparts, each holding
        /// its own value.
        /// </summary>
        public string CodigoDoFuncionario2 { get; set; }
        public string CodigoDoFuncionarioVendedorNaPrevenda { get; set; }
        public string CodigoDoFuncionarioVendedorNaProducao2 { get; set; }
        public string Autorizacao { get; set; }
        public string NumeroPrevenda2 { get; set; }
        public string NumeroNFCe { get; set; }
        public string SerieDaNFCe { get; set; }
        public string ChaveNFCe { get; set; }
        public string NumeroProtocoloNFCe { get; set; }
        public string CFOPDaNFCE { get; set; }
        public string TabelaA { get; set; }
        public string TabelaB { get; set; }
        public string CSTPIS { get; set; }
        public string CSTCOFINS { get; set; }
        public string AliquotaPIS { get; set; }
        public string AliquotaCOFINS { get; set; }
        public string CodigoNCM { get; set; }
        public string CodigoDaExcecaoDoIPINoNCM { get; set; }
        public string CodigoDaNatureza { get; set; }
        public string CodigoDoCSOSN { get; set; }
        public string DigestValue { get; set; }
        /// <summary>
        /// This name and the next contain the non-ASCII letter ã, so any lookup of these properties
        /// by name must use the exact accented spelling.
        /// </summary>
        public string DataEHoraDaEmissãoNFCe { get; set; }
        public string VersãoDaNFCe { get; set; }
        public string FormatoDoDANFE { get; set; }
        public string NomeDoConsumidor { get; set; }
        public string NumeroDoCCF { get; set; }
        public string CodigoDaImpressora2 { get; set; }
        public string CodigoDaNatureza6Digitos { get; set; }

        /// <summary>
        /// Leaves every property except TipoRegistro at null; callers fill fields individually with
        /// object initializers or setters.
        /// </summary>
        public CancelamentoDeItemSysModel() { }
    }
}
