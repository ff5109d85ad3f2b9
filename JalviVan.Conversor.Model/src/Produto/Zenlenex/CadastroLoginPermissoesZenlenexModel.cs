/*
 * Holds one tbCadastroLoginPermissoes row and builds it from an employee record by implicit
 * conversion, carrying the employee's discount limit as the permission value.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;
    using Service.Extensions;
    using Sys;
    using Zenlenex_Framework.Util;

    [ZenlenexParse("tbCadastroLoginPermissoes")]
    public class CadastroLoginPermissoesZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("cad_idLogin")]
        public int IdLogin { get; set; }
        [ZenlenexParse("cad_vPermissao")]
        public string VPermissao { get; set; }
        [ZenlenexParse("cad_codOpcao")]
        public string CodOpcao { get; set; }
        [ZenlenexParse("cad_idPermissao")]
        public string IdPermissao { get; set; }
        /// <summary>
        /// IdLogin is an int here, taken straight from Converte.ToInt of the employee code, the
        /// value the login model turns into text. IdPermissao stays null, and a null employee
        /// throws NullReferenceException.
        /// </summary>
        public static implicit operator CadastroLoginPermissoesZenlenexModel(FuncionarioSysModel model)
              => new CadastroLoginPermissoesZenlenexModel
              {
                  VPermissao = model.LimiteDeDesconto,
                  CodOpcao = model.ReferenciaCodPermissao,
                  IdLogin =Converte.ToInt(model.CodigoDoFuncionario),
                  IdPermissao = null
              };
    }
}
