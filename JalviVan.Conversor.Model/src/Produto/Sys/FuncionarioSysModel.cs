/*
 * Maps a 162-character line to text fields by SysParse positions, back to back from 0, and carries
 * one extra value outside that layout. ReferenciaCodPermissao has no position and a private
 * setter, so it changes only through AlterarPermissao.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Produto.Sys
{
    public class FuncionarioSysModel
    {
        [SysParse(Inicio = 0, Fim = 4)]
        public string CodigoDoFuncionario { set; get; }

        [SysParse(Inicio = 4, Fim = 19)]
        public string ApelidoFuncionario { set; get; }

        [SysParse(Inicio = 19, Fim = 24)]
        public string Reservado { set; get; }

        [SysParse(Inicio = 24, Fim = 25)]
        public string CargoDoFuncionario { set; get; }

        [SysParse(Inicio = 25, Fim = 40)]
        public string PercentualDeComissao1 { set; get; }

        [SysParse(Inicio = 40, Fim = 55)]
        public string PercentualDeComissao2 { set; get; }

        [SysParse(Inicio = 55, Fim = 70)]
        public string PercentualDeComissao3 { set; get; }

        [SysParse(Inicio = 70, Fim = 100)]
        public string DescricaoDoFuncionario { set; get; }

        [SysParse(Inicio = 100, Fim = 101)]
        public string NivelDeAcesso { set; get; }

        [SysParse(Inicio = 101, Fim = 141)]
        public string SenhaDeAcesso { set; get; }

        /// <summary>
        /// CodigoDoFuncionario at the start is 4 characters wide; this second code is 6 (147 -
        /// 141).
        /// </summary>
        [SysParse(Inicio = 141, Fim = 147)]
        public string CodigoDoFuncionario2 { set; get; }

        [SysParse(Inicio = 147, Fim = 162)]
        public string LimiteDeDesconto { set; get; }

        public string ReferenciaCodPermissao { get; private set; }

        /// <summary>
        /// Stores whatever string it is given, null included, with no check.
        /// </summary>
        public void AlterarPermissao(string permissao) => ReferenciaCodPermissao = permissao;
    }
}
