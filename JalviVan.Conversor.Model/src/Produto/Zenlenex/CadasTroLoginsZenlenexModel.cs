/*
 * Holds one row of the tbCadastroLogins table and builds it from an employee record through an
 * implicit conversion, so a FuncionarioSysModel can be assigned wherever this type is expected.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;
    using Service.Extensions;
    using Sys;
    using Zenlenex_Framework.Util;

    [ZenlenexParse("tbCadastroLogins")]
    public class CadasTroLoginsZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("cad_lembrete")]
        public string Lembrete { get; set; }
        [ZenlenexParse("cad_senha")]
        public string Senha { get; set; }
        [ZenlenexParse("cad_login")]
        public string Login { get; set; }
        [ZenlenexParse("cad_idCadastro")]
        public string IdCadastro { get; set; }
        [ZenlenexParse("cad_idLogin")]
        public string IdLogin { get; set; }
        /// <summary>
        /// A null employee gives an instance whose properties are all null. Otherwise IdCadastro
        /// and IdLogin come from the same Converte.ToInt expression, so they always carry equal
        /// text, and Lembrete stays null.
        /// </summary>
        public static implicit operator CadasTroLoginsZenlenexModel(FuncionarioSysModel model)
             => model == null ? new CadasTroLoginsZenlenexModel() : new CadasTroLoginsZenlenexModel
             {
                 IdCadastro = Converte.ToInt(model.CodigoDoFuncionario).ToString(),
                 IdLogin = Converte.ToInt(model.CodigoDoFuncionario).ToString(),
                 Lembrete = null,
                 Login = model.ApelidoFuncionario,
                 Senha = model.SenhaDeAcesso
             };
    }
}
