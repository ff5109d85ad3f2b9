// Stand-in for the maker's framework Zenlenex_Framework: the error text, log flag, program
// folder and web-service password check that this program calls.
using System;
using System.IO;

namespace Zenlenex_Framework.Util
{
    public static class ErrosXml
    {
        public static string RetornaErro(int numero, string mensagem, bool erroSql)
            => erroSql ? $"Erro {numero} no banco de dados: {mensagem}" : mensagem;
    }

    public static class Log
    {
        public static bool HabilitarLog { get; set; }
    }

    public static class Funcoes
    {
        /// <summary>
        /// The program's folder, ending with a separator so that file names can be appended.
        /// </summary>
        public static string CurrentDirectory
        {
            get
            {
                var pasta = AppDomain.CurrentDomain.BaseDirectory;
                return pasta.EndsWith(Path.DirectorySeparatorChar.ToString()) ? pasta : pasta + Path.DirectorySeparatorChar;
            }
        }
    }

    /// <summary>
    /// Plain stand-in for the maker's sign-in check: the web-service password is the one set for
    /// this machine in the environment variable ZENLENEX_SENHA_WS; while none is set every password
    /// is refused.
    /// </summary>
    public static class clPropriedades
    {
        public static bool Registro_ValidarSenhaWS(string senha, string dominio)
        {
            var senhaDaMaquina = Environment.GetEnvironmentVariable("ZENLENEX_SENHA_WS");
            return !string.IsNullOrEmpty(senhaDaMaquina) && string.Equals(senha, senhaDaMaquina, StringComparison.Ordinal);
        }
    }
}
