/*
 * Holds one tbCadastroDados registration row and offers three implicit conversions that build it
 * from client, supplier and employee records. Each source gets its own TpCadastro text: "30" for
 * clients, "40" for suppliers and "10" for employees. Each also gets its own IdCadastro scheme.
 * Client and supplier codes go through NumbersFunctions.SumValue with 3000000M and 2000000M
 * respectively, while employee codes only pass through Converte.ToInt. Any property a conversion
 * does not assign stays null.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;
    using Service.Extensions;
    using Sys;
    using Utils;

    [ZenlenexParse("tbCadastroDados")]
    public class CadastroDadosZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("cad_idCadastro")]
        public string IdCadastro { get; set; }
        [ZenlenexParse("cad_idPagamento")]
        public string IdPagamento { get; set; }
        [ZenlenexParse("cad_idRegime")]
        public string IdRegime { get; set; }
        [ZenlenexParse("cad_indStatus")]
        public string IndStatus { get; set; }
        [ZenlenexParse("cad_infAdic")]
        public string InfAdic { get; set; }
        [ZenlenexParse("cad_tel")]
        public string Tel { get; set; }
        [ZenlenexParse("cad_uf")]
        public string Uf { get; set; }
        [ZenlenexParse("cad_x005F_xMun")]
        public string Xmun { get; set; }
        [ZenlenexParse("cad_cMun")]
        public string Cmun { get; set; }
        [ZenlenexParse("cad_x005F_xBairro")]
        public string Xbairro { get; set; }
        [ZenlenexParse("cad_x005F_xCpl")]
        public string Xcpl { get; set; }
        [ZenlenexParse("cad_nro")]
        public string Nro { get; set; }
        [ZenlenexParse("cad_x005F_xLgr")]
        public string Xlgr { get; set; }
        [ZenlenexParse("cad_cep")]
        public string Cep { get; set; }
        [ZenlenexParse("cad_fant")]
        public string Fant { get; set; }
        [ZenlenexParse("cad_x005F_xNome")]
        public string XNome { get; set; }
        [ZenlenexParse("cad_ie")]
        public string Ie { get; set; }
        [ZenlenexParse("cad_indIEDest")]
        public string IndIEDest { get; set; }
        [ZenlenexParse("cad_doc")]
        public string Doc { get; set; }
        [ZenlenexParse("cad_tpCadastro")]
        public string TpCadastro { get; set; }
        /// <summary>
        /// There is no null check, so a null client throws NullReferenceException at the first
        /// property read. Ie and IndIEDest both receive CodigoIndicadorDaInscricaoEstadual.
        /// IdRegime and IdPagamento are fixed at "1", and Xlgr and InfAdic stay null.
        /// </summary>
        public static implicit operator CadastroDadosZenlenexModel(ClienteSysModel model)
                 => new CadastroDadosZenlenexModel
                 {
                     Cep = model.Cep,
                     Xcpl = model.ComprovanteDeEndereco,
                     Nro = model.NumeroDoEnderecoDoCliente,
                     Cmun = model.CodigoDoIbge,
                     Doc = model.CpfOuCnpj,
                     Fant = model.NomeFantasiaDoCliente,
                     IdCadastro = NumbersFunctions.SumValue(model.CodigoDoCliente,3000000M).ToString(),
                     Ie = model.CodigoIndicadorDaInscricaoEstadual,
                     Uf = model.Estado,
                     IndStatus = model.CodigoStatus,
                     XNome = model.NomeDaPessoaDeContato,
                     Xmun = model.Cidade,
                     IndIEDest = model.CodigoIndicadorDaInscricaoEstadual,
                     IdRegime = "1",
                     Tel = model.Telefone1,
                     TpCadastro = (30).ToString(),
                     IdPagamento = "1",
                     Xbairro = model.Bairro,
                 };

        /// <summary>
        /// A null supplier also throws NullReferenceException at the first property read. Cmun is
        /// set to null explicitly. IdRegime, IdPagamento, IndStatus, IndIEDest, Nro, Xlgr and
        /// InfAdic are never assigned, so they stay null too. Doc is filled from Cnpj.
        /// </summary>
        public static implicit operator CadastroDadosZenlenexModel(FornecedorSysModel model)
        => new CadastroDadosZenlenexModel
        {
            Cep = model.Cep,
            Cmun = null,
            Doc = model.Cnpj,
            Xcpl = model.Complemento,
            Fant = model.NomeFantasia,
            IdCadastro = NumbersFunctions.SumValue(model.CodigoDoFornecedor,2000000M).ToString(),
            Ie = model.Ie,
            Uf = model.Estado,
            XNome = model.NomeDoFornecedor,
            Xmun = model.Cidade,
            Tel = model.Telefone,
            Xbairro = model.Bairro,
            TpCadastro = (40).ToString()
        };
        /// <summary>
        /// All twenty properties are assigned. ApelidoFuncionario feeds both XNome and Fant, fixed
        /// texts fill IdPagamento and IdRegime ("1"), IndIEDest ("9") and IndStatus ("0"), and Doc
        /// and InfAdic get an empty string rather than null. IdCadastro uses the same
        /// Converte.ToInt expression as the tbCadastroLogins conversion, so for the same employee
        /// it matches that model's IdCadastro and IdLogin.
        /// </summary>
        public static implicit operator CadastroDadosZenlenexModel(FuncionarioSysModel model)
             => new CadastroDadosZenlenexModel
             {
                 IdPagamento = "1",
                 IdRegime = "1",
                 XNome = model.ApelidoFuncionario,
                 TpCadastro = 10.ToString(),
                 IdCadastro = Zenlenex_Framework.Util.Converte.ToInt(model.CodigoDoFuncionario).ToString(),
                 Fant = model.ApelidoFuncionario,
                 Cep = null,
                 Cmun = null,
                 Doc = "",
                 Ie = null,
                 IndIEDest = "9",
                 IndStatus = "0",
                 InfAdic = "",
                 Nro = null,
                 Tel = null,
                 Uf = null,
                 Xbairro = null,
                 Xcpl = null,
                 Xlgr = null,
                 Xmun = null,
             };
    }
}
