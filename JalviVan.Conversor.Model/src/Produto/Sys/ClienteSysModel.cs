/*
 * Describes one client record as 117 string properties, each tagged with a SysParse range given by
 * Inicio and Fim. The ranges run back to back from Inicio 0 to Fim 2533: every Inicio equals the
 * Fim of the property before it, so the widths sum to 2533. Nothing here converts values, so
 * dates, amounts and flags all stay strings for whatever code reads the SysParse ranges. Changing
 * one width means shifting every later Inicio and Fim by the same amount to keep the chain
 * unbroken.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class ClienteSysModel
    {
        /// <summary>
        /// CodigoDoCliente opens the chain at Inicio 0, and its Fim of 15 is exactly where
        /// DescricaoDoCliente begins, giving a width of 15.
        /// </summary>
        [SysParse(
            Inicio = 0,
            Fim = 15)]
        public string CodigoDoCliente { get; set; }
        
        [SysParse(
            Inicio = 15,
            Fim = 55)]
        public string DescricaoDoCliente { get; set; }
        
        /// <summary>
        /// CpfOuCnpj spans 55 to 69, 14 positions, the same width that CartaoFidelidadeSysModel
        /// gives its CpfOuCgc.
        /// </summary>
        [SysParse(
            Inicio = 55,
            Fim = 69)]
        public string CpfOuCnpj { get; set; }
        
        [SysParse(
            Inicio = 69,
            Fim = 114)]
        public string Endereco { get; set; }
        
        [SysParse(
            Inicio = 114,
            Fim = 129)]
        public string Bairro { get; set; }
        
        [SysParse(
            Inicio = 129,
            Fim = 149)]
        public string Cidade { get; set; }
        
        /// <summary>
        /// Estado is 2 wide (149 to 151), and Cep right after it is 8 wide (151 to 159).
        /// </summary>
        [SysParse(
            Inicio = 149,
            Fim = 151)]
        public string Estado { get; set; }
        
        [SysParse(
            Inicio = 151,
            Fim = 159)]
        public string Cep { get; set; }
        
        [SysParse(
            Inicio = 159,
            Fim = 171)]
        public string Telefone1 { get; set; }
        
        /// <summary>
        /// LimiteDeCredito and LimiteDeCreditoAutorizado take 13 positions each (171 to 184, then
        /// 184 to 197). Desconto, Salario, SalarioConjugue, LimiteDeCredito2 and
        /// LimiteDeCreditoUtilizado2 also span 13.
        /// </summary>
        [SysParse(
            Inicio = 171,
            Fim = 184)]
        public string LimiteDeCredito { get; set; }
        
        [SysParse(
            Inicio = 184,
            Fim = 197)]
        public string LimiteDeCreditoAutorizado { get; set; }
        
        [SysParse(
            Inicio = 197,
            Fim = 199)]
        public string CodigoStatus { get; set; }
        
        [SysParse(
            Inicio = 199,
            Fim = 202)]
        public string TabelaDePrazo { get; set; }
        
        [SysParse(
            Inicio = 202,
            Fim = 205)]
        public string Prazo { get; set; }
        
        [SysParse(
            Inicio = 205,
            Fim = 230)]
        public string NomeFantasiaDoCliente { get; set; }
        
        [SysParse(
            Inicio = 230,
            Fim = 250)]
        public string RgOuIe { get; set; }
        
        /// <summary>
        /// DataDoCadastro, DataDeNascimento and DataDoBloqueio sit back to back at 8 positions
        /// each, from 250 to 274. This matches the width of DataEmissao in
        /// CartaoFidelidadeSysModel, and they likewise remain strings.
        /// </summary>
        [SysParse(
            Inicio = 250,
            Fim = 258)]
        public string DataDoCadastro { get; set; }
        
        [SysParse(
            Inicio = 258,
            Fim = 266)]
        public string DataDeNascimento { get; set; }
        
        [SysParse(
            Inicio = 266,
            Fim = 274)]
        public string DataDoBloqueio { get; set; }
        
        [SysParse(
            Inicio = 274,
            Fim = 304)]
        public string NomeDoPai { get; set; }
        
        [SysParse(
            Inicio = 304,
            Fim = 334)]
        public string NomeDaMae { get; set; }
        
        /// <summary>
        /// PessoaFisicaOuJuridica is the first one-wide range (334 to 335). A width change here
        /// moves every later offset, starting with Telefone2 at 335.
        /// </summary>
        [SysParse(
            Inicio = 334,
            Fim = 335)]
        public string PessoaFisicaOuJuridica { get; set; }
        
        [SysParse(
            Inicio = 335,
            Fim = 347)]
        public string Telefone2 { get; set; }
        
        [SysParse(
            Inicio = 347,
            Fim = 359)]
        public string Fax { get; set; }
        
        [SysParse(
            Inicio = 359,
            Fim = 374)]
        public string NomeDaPessoaDeContato { get; set; }
        
        [SysParse(
            Inicio = 374,
            Fim = 419)]
        public string EnderecoDeCobranca { get; set; }
        
        [SysParse(
            Inicio = 419,
            Fim = 434)]
        public string BairroDeCobranca { get; set; }
        
        /// <summary>
        /// CepDeCobranca spans 434 to 444, 10 positions, while Cep spans 8, so the range of one
        /// cannot be reused for the other.
        /// </summary>
        [SysParse(
            Inicio = 434,
            Fim = 444)]
        public string CepDeCobranca { get; set; }
        
        [SysParse(
            Inicio = 444,
            Fim = 464)]
        public string CidadeDeConranca { get; set; }
        
        [SysParse(
            Inicio = 464,
            Fim = 466)]
        public string EstadoDeCobranca { get; set; }
        
        [SysParse(
            Inicio = 466,
            Fim = 479)]
        public string Desconto { get; set; }
        
        /// <summary>
        /// Observacao and Restricoes are the widest fields at 255 positions each (479 to 734, then
        /// 734 to 989), and together they cover 510 of the 2533.
        /// </summary>
        [SysParse(
            Inicio = 479,
            Fim = 734)]
        public string Observacao { get; set; }
        
        [SysParse(
            Inicio = 734,
            Fim = 989)]
        public string Restricoes { get; set; }
        
        [SysParse(
            Inicio = 989,
            Fim = 999)]
        public string AdministradorDoCartaoCredito { get; set; }
        
        /// <summary>
        /// NumeroDoCartaoDeCredito spans 999 to 1019, 20 positions, and ValidadeDoCartaoDeCredito
        /// then takes 5 more, up to 1024.
        /// </summary>
        [SysParse(
            Inicio = 999,
            Fim = 1019)]
        public string NumeroDoCartaoDeCredito { get; set; }
        
        [SysParse(
            Inicio = 1019,
            Fim = 1024)]
        public string ValidadeDoCartaoDeCredito { get; set; }
        
        /// <summary>
        /// CorreioEletronico is 70 wide (1024 to 1094). It is followed by DataDaUltimaAlteracao at
        /// 8 and CNAE at 7, which reaches 1109.
        /// </summary>
        [SysParse(
            Inicio = 1024,
            Fim = 1094)]
        public string CorreioEletronico { get; set; }
        
        [SysParse(
            Inicio = 1094,
            Fim = 1102)]
        public string DataDaUltimaAlteracao { get; set; }
        
        [SysParse(
            Inicio = 1102,
            Fim = 1109)]
        public string CNAE { get; set; }
        
        /// <summary>
        /// Sexo and TipoDeResidencia each span one position, as do ComprovanteDeEndereco,
        /// ComprovanteDeRenda and ComprovanteDeRendaConj later on (1221 to 1224).
        /// </summary>
        [SysParse(
            Inicio = 1109,
            Fim = 1110)]
        public string Sexo { get; set; }
        
        [SysParse(
            Inicio = 1110,
            Fim = 1111)]
        public string TipoDeResidencia { get; set; }
        
        [SysParse(
            Inicio = 1111,
            Fim = 1121)]
        public string TempoDeResidencia { get; set; }
        
        [SysParse(
            Inicio = 1121,
            Fim = 1171)]
        public string Veiculo { get; set; }
        
        [SysParse(
            Inicio = 1171,
            Fim = 1221)]
        public string PontoDeReferencia { get; set; }
        
        [SysParse(
            Inicio = 1221,
            Fim = 1222)]
        public string ComprovanteDeEndereco { get; set; }
        
        [SysParse(
            Inicio = 1222,
            Fim = 1223)]
        public string ComprovanteDeRenda { get; set; }
        
        [SysParse(
            Inicio = 1223,
            Fim = 1224)]
        public string ComprovanteDeRendaConj { get; set; }
        
        /// <summary>
        /// From EmpresaDeTrabalho to Salario the ranges run from 1224 to 1389. Salario's 13
        /// positions end at 1389, where OutrasRendas begins with 40.
        /// </summary>
        [SysParse(
            Inicio = 1224,
            Fim = 1264)]
        public string EmpresaDeTrabalho { get; set; }
        
        [SysParse(
            Inicio = 1264,
            Fim = 1276)]
        public string TelefoneDeTrabalho { get; set; }
        
        [SysParse(
            Inicio = 1276,
            Fim = 1296)]
        public string CargoNaEmpresa { get; set; }
        
        [SysParse(
            Inicio = 1296,
            Fim = 1306)]
        public string TempoDeEmpresa { get; set; }
        
        [SysParse(
            Inicio = 1306,
            Fim = 1356)]
        public string EnderecoDeTrabalho { get; set; }
        
        [SysParse(
            Inicio = 1356,
            Fim = 1376)]
        public string NomeDoChefeDoTrabalho { get; set; }
        
        [SysParse(
            Inicio = 1376,
            Fim = 1389)]
        public string Salario { get; set; }
        
        [SysParse(
            Inicio = 1389,
            Fim = 1429)]
        public string OutrasRendas { get; set; }
        
        [SysParse(
            Inicio = 1429,
            Fim = 1430)]
        public string EstadoCivil { get; set; }
        
        /// <summary>
        /// The fields from NomeDoConjugue through SalarioConjugue cover 1430 to 1583, 153
        /// positions, and they start right after the one-wide EstadoCivil.
        /// </summary>
        [SysParse(
            Inicio = 1430,
            Fim = 1470)]
        public string NomeDoConjugue { get; set; }
        
        [SysParse(
            Inicio = 1470,
            Fim = 1478)]
        public string DataDeNascimentoDoConj { get; set; }
        
        [SysParse(
            Inicio = 1478,
            Fim = 1518)]
        public string NomeDaEmpresaOndeOConjTrabalha { get; set; }
        
        [SysParse(
            Inicio = 1518,
            Fim = 1530)]
        public string TelefoneDoTraConj { get; set; }
        
        [SysParse(
            Inicio = 1530,
            Fim = 1550)]
        public string CargoDoConjugue { get; set; }
        
        [SysParse(
            Inicio = 1550,
            Fim = 1570)]
        public string NomeDoChefeDoConjugue { get; set; }
        
        [SysParse(
            Inicio = 1570,
            Fim = 1583)]
        public string SalarioConjugue { get; set; }
        
        /// <summary>
        /// The two personal references repeat one pattern of name 40, telephone 12 and address 50.
        /// That is why ReferenciaPessoalNome1 at 1583 and ReferenciaPessoaNome2 at 1685 are 102
        /// apart.
        /// </summary>
        [SysParse(
            Inicio = 1583,
            Fim = 1623)]
        public string ReferenciaPessoalNome1 { get; set; }
        
        [SysParse(
            Inicio = 1623,
            Fim = 1635)]
        public string TelefoneDaReferencia1 { get; set; }
        
        [SysParse(
            Inicio = 1635,
            Fim = 1685)]
        public string EnderecoDaReferencia1 { get; set; }
        
        [SysParse(
            Inicio = 1685,
            Fim = 1725)]
        public string ReferenciaPessoaNome2 { get; set; }
        
        [SysParse(
            Inicio = 1725,
            Fim = 1737)]
        public string TelefoneDaReferencia2 { get; set; }
        
        [SysParse(
            Inicio = 1737,
            Fim = 1787)]
        public string EnderecoDaReferencia2 { get; set; }
        
        /// <summary>
        /// The two commercial references keep only name 40 and telephone 12, so the second pair
        /// starts 52 after the first, at 1839.
        /// </summary>
        [SysParse(
            Inicio = 1787,
            Fim = 1827)]
        public string NomeDaReferenciaComercial1 { get; set; }
        
        [SysParse(
            Inicio = 1827,
            Fim = 1839)]
        public string TelefoneDaReferenciaComercial1 { get; set; }
        
        [SysParse(
            Inicio = 1839,
            Fim = 1879)]
        public string NomeDaReferenciaComercial2 { get; set; }
        
        [SysParse(
            Inicio = 1879,
            Fim = 1891)]
        public string TelefoneDaReferenciaComercial2 { get; set; }
        
        /// <summary>
        /// Each bank reference is three 15-wide ranges plus a one-wide TipoDeContaBancaria, 46 in
        /// all. The second set therefore begins at 1937, 46 past 1891.
        /// </summary>
        [SysParse(
            Inicio = 1891,
            Fim = 1906)]
        public string ReferenciaBancaria1 { get; set; }
        
        [SysParse(
            Inicio = 1906,
            Fim = 1921)]
        public string ReferenciaBancariaAgencia1 { get; set; }
        
        [SysParse(
            Inicio = 1921,
            Fim = 1936)]
        public string ReferenciaBancariaConta1 { get; set; }
        
        [SysParse(
            Inicio = 1936,
            Fim = 1937)]
        public string TipoDeContaBancaria1 { get; set; }
        
        [SysParse(
            Inicio = 1937,
            Fim = 1952)]
        public string ReferenciaBancaria2 { get; set; }
        
        [SysParse(
            Inicio = 1952,
            Fim = 1967)]
        public string ReferenciaBancariaAgencia2 { get; set; }
        
        [SysParse(
            Inicio = 1967,
            Fim = 1982)]
        public string ReferenciaBancariaConta2 { get; set; }
        
        [SysParse(
            Inicio = 1982,
            Fim = 1983)]
        public string TipoDeContaBancaria2 { get; set; }
        
        [SysParse(
            Inicio = 1983,
            Fim = 2003)]
        public string Ticket { get; set; }
        
        /// <summary>
        /// Each dependent entry is 62 positions: NomeDoDependente1 40, DependenteGrauDeParentesco
        /// 10 and TelefoneDoDependente1 12. NomeDoDependente2 therefore starts at 2065, 62 after
        /// 2003.
        /// </summary>
        [SysParse(
            Inicio = 2003,
            Fim = 2043)]
        public string NomeDoDependente1 { get; set; }
        
        [SysParse(
            Inicio = 2043,
            Fim = 2053)]
        public string DependenteGrauDeParentesco { get; set; }
        
        [SysParse(
            Inicio = 2053,
            Fim = 2065)]
        public string TelefoneDoDependente1 { get; set; }
        
        [SysParse(
            Inicio = 2065,
            Fim = 2105)]
        public string NomeDoDependente2 { get; set; }
        
        [SysParse(
            Inicio = 2105,
            Fim = 2115)]
        public string DependenteGrauDeParentesco2 { get; set; }
        
        [SysParse(
            Inicio = 2115,
            Fim = 2127)]
        public string TelefoneDoDependente2 { get; set; }
        
        /// <summary>
        /// SituacaoNoSpc, NomeDaPessoaDeContatoNoSpc, SituacaoNoTeleCheque and
        /// NomeDaPessoaDeContatoNoTeleCheque are four 20-wide ranges from 2127 to 2207.
        /// ObserveDaSituacao follows them with 40.
        /// </summary>
        [SysParse(
            Inicio = 2127,
            Fim = 2147)]
        public string SituacaoNoSpc { get; set; }
        
        [SysParse(
            Inicio = 2147,
            Fim = 2167)]
        public string NomeDaPessoaDeContatoNoSpc { get; set; }
        
        [SysParse(
            Inicio = 2167,
            Fim = 2187)]
        public string SituacaoNoTeleCheque { get; set; }
        
        [SysParse(
            Inicio = 2187,
            Fim = 2207)]
        public string NomeDaPessoaDeContatoNoTeleCheque { get; set; }
        
        [SysParse(
            Inicio = 2207,
            Fim = 2247)]
        public string ObserveDaSituacao { get; set; }
        
        [SysParse(
            Inicio = 2247,
            Fim = 2248)]
        public string SituacaoDeAprovacaoDoCadastro { get; set; }
        
        [SysParse(
            Inicio = 2248,
            Fim = 2268)]
        public string PessoaQueAutorizouOCadastro { get; set; }
        
        /// <summary>
        /// DiaDeFechamentoDaFatura holds two positions (2268 to 2270), and TipoDePreco later holds
        /// one (2296 to 2297).
        /// </summary>
        [SysParse(
            Inicio = 2268,
            Fim = 2270)]
        public string DiaDeFechamentoDaFatura { get; set; }
        
        [SysParse(
            Inicio = 2270,
            Fim = 2290)]
        public string Naturalidade { get; set; }
        
        [SysParse(
            Inicio = 2290,
            Fim = 2296)]
        public string OrgaoExpedidorDaRg { get; set; }
        
        [SysParse(
            Inicio = 2296,
            Fim = 2297)]
        public string TipoDePreco { get; set; }
        
        [SysParse(
            Inicio = 2297,
            Fim = 2300)]
        public string RamoDaAtividade { get; set; }
        
        /// <summary>
        /// ComplementoBairro and ComplementoBairroEndCobranca are 5 each, the two Numero fields 6
        /// each and the two Complemento fields 12 each. Together they cover 2300 to 2346.
        /// </summary>
        [SysParse(
            Inicio = 2300,
            Fim = 2305)]
        public string ComplementoBairro { get; set; }
        
        [SysParse(
            Inicio = 2305,
            Fim = 2310)]
        public string ComplementoBairroEndCobranca { get; set; }
        
        [SysParse(
            Inicio = 2310,
            Fim = 2316)]
        public string NumeroDoEnderecoDoCliente { get; set; }
        
        [SysParse(
            Inicio = 2316,
            Fim = 2322)]
        public string NumeroDoEnderecoDeCobranca { get; set; }
        
        [SysParse(
            Inicio = 2322,
            Fim = 2334)]
        public string ComplementoDoEnderecoDoCliente { get; set; }
        
        [SysParse(
            Inicio = 2334,
            Fim = 2346)]
        public string ComplementoEnderecoDeCobranca { get; set; }
        
        /// <summary>
        /// Vendedor spans 4 positions (2346 to 2350) while Vendedor2 spans 6 (2382 to 2388), so
        /// their ranges differ in width as well as place.
        /// </summary>
        [SysParse(
            Inicio = 2346,
            Fim = 2350)]
        public string Vendedor { get; set; }
        
        [SysParse(
            Inicio = 2350,
            Fim = 2363)]
        public string LimiteDeCredito2 { get; set; }
        
        [SysParse(
            Inicio = 2363,
            Fim = 2376)]
        public string LimiteDeCreditoUtilizado2 { get; set; }
        
        [SysParse(
            Inicio = 2376,
            Fim = 2382)]
        public string CodigoInterno { get; set; }
        
        [SysParse(
            Inicio = 2382,
            Fim = 2388)]
        public string Vendedor2 { get; set; }
        
        /// <summary>
        /// DescricaoDoCliente2 and NomeFantasiaDoCliente2 are 60 wide each, against 40 for
        /// DescricaoDoCliente and 25 for NomeFantasiaDoCliente, so neither pair can share one
        /// range.
        /// </summary>
        [SysParse(
            Inicio = 2388,
            Fim = 2448)]
        public string DescricaoDoCliente2 { get; set; }        
        
        [SysParse(
            Inicio = 2448,
            Fim = 2508)]
        public string NomeFantasiaDoCliente2 { get; set; }
        
        [SysParse(
            Inicio = 2508,
            Fim = 2520)]
        public string SenhaDoCliente { get; set; }
        
        /// <summary>
        /// CodigoDoIbge takes 7 positions and CodigoDoPais 5, together covering 2520 to 2532.
        /// </summary>
        [SysParse(
            Inicio = 2520,
            Fim = 2527)]
        public string CodigoDoIbge { get; set; }
        
        [SysParse(
            Inicio = 2527,
            Fim = 2532)]
        public string CodigoDoPais { get; set; }
        
        /// <summary>
        /// CodigoIndicadorDaInscricaoEstadual ends the chain at Fim 2533, one past its Inicio, so
        /// any field added after it would start at 2533.
        /// </summary>
        [SysParse(
            Inicio = 2532,
            Fim = 2533)]
        public string CodigoIndicadorDaInscricaoEstadual { get; set; }        
    }
}
