/*
 * Loads a file into the PDV database through stored procedures and then processes it, with fluent
 * setters that must run first. Callers set the connection with AdicionarConexao and the file with
 * AdicionarArquivo, then call SalvarCarga. SalvarCarga stores the file and keeps the returned sync
 * id in xIdSync. ProcessarCarga sends that id to a second procedure, so it needs a successful
 * SalvarCarga on the same instance first. Database errors are turned into result tuples through
 * ErrosXml.RetornaErro, while a missing input throws.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Linq;
using JalviVan.Conversor.Data.Database;
using Zenlenex_Framework.Util;
using System.Data.SqlClient;

namespace JalviVan.Conversor.Data.Functions
{
    public class PdvData
    {
        private String Connection { get; set; }
        private Byte[] Arquivo { get; set; }
        /// <summary>
        /// Filled from the output id of config_logSyncV2; ProcessarCarga refuses to run while it is
        /// null or Guid.Empty.
        /// </summary>
        private Guid? xIdSync { get; set; }

        /// <summary>
        /// ToString is called on data, so a null argument throws before Arquivo changes.
        /// </summary>
        public PdvData AdicionarArquivo(Object data)
        {
            // UTF-8 keeps accented letters as they are in the text.
            this.Arquivo = Encoding.UTF8.GetBytes(data.ToString());
            return this;
        }

        /// <summary>
        /// Holds the outcome of the last SalvarCarga; when Executou is false, Mensagem holds the
        /// text built by ErrosXml.RetornaErro instead of the procedure's output.
        /// </summary>
        public (Boolean Executou, String Mensagem) RetIntegracao { get; set; }

        public PdvData AdicionarConexao(String conn)
        {
            this.Connection = conn;
            return this;
        }

        /// <summary>
        /// A missing connection or file throws, while database failures are caught into
        /// RetIntegracao; the instance is returned in every case so calls can chain.
        /// </summary>
        public PdvData SalvarCarga(int xTpSync = 0)
        {
            if(String.IsNullOrEmpty(this.Connection))
            {
                throw new Exception("Você deve informar uma conexão");
            }

            // Arquivo is null until AdicionarArquivo runs.
            if(this.Arquivo == null || !this.Arquivo.Any())
            {
                throw new Exception("Você deve enviar um arquivo");
            }

            String retorno;
            var _db = new dbPDVDataContextDataContext(this.Connection);
            // Zero removes the command time limit, so a large file is not cut off mid-procedure.
            _db.CommandTimeout = 0;
            try
            {
                String xRetOracle = String.Empty;
                Guid? xIdRetOracle = new Guid?();

                // The two ref arguments come back as outputs: xRetOracle becomes the message and
                // xIdRetOracle the id kept for ProcessarCarga.
                _db.config_logSyncV2('S', default(Guid?), xTpSync, default(DateTime?), default(int?),
                    default(int?), Arquivo, null, 0, 1, 1, ref xRetOracle, ref xIdRetOracle);

                retorno = xRetOracle;

                // If the procedure leaves this null, a later ProcessarCarga throws "Conversão não
                // encontrada".
                this.xIdSync = xIdRetOracle;

                this.RetIntegracao = (true, retorno);

                return this;
            }
            catch (SqlException e)
            {
                // SQL errors pass their server error number and true, while other exceptions below
                // pass 0 and false.
                retorno = ErrosXml.RetornaErro(e.Number, e.Message, true);
                this.RetIntegracao = (false, retorno);
                return this;
            }
            catch (Exception ex)
            {
                retorno = ErrosXml.RetornaErro(0, ex.Message, false);
                this.RetIntegracao = (false, retorno);
                return this;
            }
        }

        /// <summary>
        /// Sets each login to its own value, so no data changes but the update runs over every row;
        /// errors return the raw exception message, not ErrosXml output.
        /// </summary>
        public (Boolean Success, String Message) AtualizarLogins() 
        {
            try
            {
                var _db = new dbPDVDataContextDataContext(this.Connection);

                _db.ExecuteQuery<Boolean>(@"update tbCadastroLogins set cad_login = cad_login");

                return (true, "Cadastros de logins atualizados");
            }
            catch (Exception ex)
            {
                return (false, ex.Message);
            }
        }

        /// <summary>
        /// Unlike SalvarCarga, the result is returned directly and RetIntegracao is left untouched.
        /// </summary>
        public (Boolean Success, String Message) ProcessarCarga()
        {
            if (String.IsNullOrEmpty(this.Connection))
            {
                throw new Exception("Você deve informar uma conexão");
            }

            if (this.xIdSync == null || this.xIdSync == Guid.Empty)
            {
                throw new Exception("Conversão não encontrada");
            }

            String retorno;
            var _db = new dbPDVDataContextDataContext(this.Connection);
            _db.CommandTimeout = 0;
            try
            {
                String xRetOracle = String.Empty;
                Guid? xIdRetOracle = new Guid?();

                // Sends the id saved by SalvarCarga; the output id from this call is discarded and
                // only the message is returned.
                _db.is_ArqSync(this.xIdSync, 1, 1, ref xRetOracle, ref xIdRetOracle);

                retorno = xRetOracle;
                
                return (true, retorno);
            }
            catch (SqlException e)
            {
                retorno = ErrosXml.RetornaErro(e.Number, e.Message, true);
                return (false, retorno);
            }
            catch (Exception ex)
            {
                retorno = ErrosXml.RetornaErro(0, ex.Message, false);
                return (false, retorno);
            }
        }

    }
}
