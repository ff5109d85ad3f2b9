/*
 * Persists the converter's state as files beside the executing assembly: a JSON configuration, a
 * JSON index of integration entries with one per movement day, text files named from each entry's
 * reference, and a JSON conversion history. The integration methods that take a date first call
 * RefreshArquivoIntegracao, which reloads the index from disk and adds a whole-day entry when none
 * covers that date, so the lookup that follows finds it. The index stays in ArquivoIntegracao
 * between calls, and AtualizarPendenciaEnvio and ConfirmarEnvio work on that copy without
 * rereading it. The history is read, extended and rewritten as a whole on each save.
 */
using Newtonsoft.Json;
using JalviVan.Conversor.Model;
using JalviVan.Conversor.Model.Collections;
using JalviVan.Conversor.Model.Config;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JalviVan.Conversor.Data.Functions
{
    public class RegistroFunctions
    {
        #region Propriedades

        /// <summary>
        /// This resolves to the folder holding the assembly file, not the process working
        /// directory, and every path below is built from it.
        /// </summary>
        public static string CurrentDirectory => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        public string CaminhoDirIntegracao => Path.Combine(CurrentDirectory, "integracao-plugin");
        public string CaminhoArqIntegracao => Path.Combine(CaminhoDirIntegracao, "zenlenex-pdv-integration.json");
        public string CaminhoArqConversor => Path.Combine(CurrentDirectory, "ConversorConfig.json");
        private string CaminhoDirConversoes => Path.Combine(CurrentDirectory, "conversoes-systosaurus");
        private string CaminhoArqConversoes => Path.Combine(CaminhoDirConversoes, "conversoes.json");

        /// <summary>
        /// This is set only by Carregar and stays 0 until Carregar runs.
        /// </summary>
        public int IntervaloConversao { get; private set; }

        #endregion Propriedades

        #region Configuração

        /// <summary>
        /// Only the file's existence is checked, so a file with unreadable content still counts as
        /// configured while LerConfiguracoes returns null for it.
        /// </summary>
        public bool EstaConfigurado => File.Exists(CaminhoArqConversor);

        /// <summary>
        /// An existing file is never overwritten here; to replace the settings, call
        /// ConcluirConfiguracoes.
        /// </summary>
        public void SalvarConfiguracoes(ConfigModel model)
        {
            if (this.EstaConfigurado)
                return;

            using (StreamWriter sw = new StreamWriter(CaminhoArqConversor, false))
                sw.Write(JsonConvert.SerializeObject(model));
        }

        /// <summary>
        /// The delete must come first, because SalvarConfiguracoes returns without writing while
        /// the file exists.
        /// </summary>
        public void ConcluirConfiguracoes(ConfigModel model)
        {
            this.RemoverConfigurações();
            this.SalvarConfiguracoes(model);
        }

        public void RemoverConfigurações()
        {
            if (!this.EstaConfigurado)
                return;

            File.Delete(CaminhoArqConversor);
        }

        #endregion Configuração

        #region Arquivo de Integração

        /// <summary>
        /// Each read replaces this object, and it stays null until the first read.
        /// </summary>
        public IntegracaoListModel ArquivoIntegracao { get; private set; }

        /// <summary>
        /// The match compares only the date parts, so any time of day finds the entry. A new
        /// entry's reference is the date as yyyyMMdd, a hyphen and the first 8 characters of a new
        /// GUID, and its range runs from midnight to one millisecond before the next midnight.
        /// </summary>
        protected void RefreshArquivoIntegracao(DateTime dhMovimento)
        {
            this.LerArquivoIntegracao();
            if (!this.ArquivoIntegracao.Arquivos.Where(x => x.DataInicial.Date <= dhMovimento.Date && x.DataFinal.Date >= dhMovimento.Date).Any())
            {
                this.ArquivoIntegracao.Arquivos.Add(new IntegracaoModel()
                {
                    Referencia = dhMovimento.ToString("yyyyMMdd") + "-" + Guid.NewGuid().ToString().Substring(0, 8),
                    DataInicial = dhMovimento.Date,
                    DataFinal = dhMovimento.Date.AddDays(1).AddMilliseconds(-1),
                    Pendente = false
                });

                this.SalvarArquivoIntegracao();
            }
        }

        /// <summary>
        /// When the file is missing, the index is left as an empty model. Only the first line is
        /// parsed, which works because SalvarArquivoIntegracao writes the JSON without indentation,
        /// on one line.
        /// </summary>
        private void LerArquivoIntegracao()
        {
            this.ArquivoIntegracao = new IntegracaoListModel();

            if (File.Exists(CaminhoArqIntegracao))
            {
                using (StreamReader sr = new StreamReader(new FileStream(CaminhoArqIntegracao, FileMode.Open, FileAccess.Read, FileShare.Read)))
                {
                    this.ArquivoIntegracao = JsonConvert.DeserializeObject<IntegracaoListModel>(sr.ReadLine());
                }
            }
        }

        /// <summary>
        /// Each call resets DataUltimoRecebimento to now, so the one-hour wait in
        /// RetornaPendenciaEnvio restarts with every receipt. A date with no entry changes and
        /// saves nothing.
        /// </summary>
        public void AtualizarPendenciaEnvio(DateTime dhMovimento)
        {
            var arquivo = this.ArquivoIntegracao.Arquivos.FirstOrDefault(x => x.DataInicial.Date <= dhMovimento.Date && x.DataFinal.Date >= dhMovimento.Date);
            if (arquivo != null)
            {
                arquivo.DataUltimoRecebimento = DateTime.Now;
                arquivo.Pendente = true;
                this.SalvarArquivoIntegracao();
            }
        }

        /// <summary>
        /// This clears the flag but leaves the last receipt time as it was.
        /// </summary>
        public void ConfirmarEnvio(DateTime dhMovimento)
        {
            var arquivo = this.ArquivoIntegracao.Arquivos.FirstOrDefault(x => x.DataInicial.Date <= dhMovimento.Date && x.DataFinal.Date >= dhMovimento.Date);
            if (arquivo != null)
            {
                arquivo.Pendente = false;
                this.SalvarArquivoIntegracao();
            }
        }

        /// <summary>
        /// Among the entries that qualify, the one whose day starts earliest is chosen, and its
        /// DataInicial is returned; with none, the result is null.
        /// </summary>
        public DateTime? RetornaPendenciaEnvio()
        {
            #region Nova Leitura do Arquivo para verificar se é necessário disparar alarme para o usuario

            this.LerArquivoIntegracao();

            #endregion

            // A day counts as pending only after an hour without a new receipt; e.g. last received
            // 10:00 surfaces at 10:00:01-past-11:00.
            var datasPendencia = this.ArquivoIntegracao.Arquivos.Where(x => x.Pendente && x.DataUltimoRecebimento.AddHours(1) < DateTime.Now);

            return datasPendencia.OrderBy(x => x.DataInicial).FirstOrDefault()?.DataInicial;
        }

        /// <summary>
        /// The directory is created here because a save can come before anything else has made it.
        /// The index file is overwritten in full.
        /// </summary>
        private void SalvarArquivoIntegracao()
        {
            if (!Directory.Exists(this.CaminhoDirIntegracao))
                Directory.CreateDirectory(this.CaminhoDirIntegracao);

            using (StreamWriter sw = new StreamWriter(CaminhoArqIntegracao, false))
                sw.Write(JsonConvert.SerializeObject(this.ArquivoIntegracao));
        }

        public List<string> CarregarArquivosPendentes()
        {
            return new List<string>();
        }

        /// <summary>
        /// This reads the file named from the day's reference, a hyphen and the suffix. A missing
        /// file is first created empty, so a new day gives an empty list instead of an error.
        /// </summary>
        public List<string> CarregarArquivo(DateTime dhMovimento, string sufixo)
        {
            this.RefreshArquivoIntegracao(dhMovimento);

            var arquivo = this.ArquivoIntegracao.Arquivos.Where(x => x.DataInicial.Date <= dhMovimento.Date && x.DataFinal.Date >= dhMovimento.Date);

            if (!arquivo.Any())
                throw new Exception("Arquivo do Dia não foi Identificado!");

            string caminho = Path.Combine(this.CaminhoDirIntegracao, arquivo.First().Referencia + "-" + sufixo + ".txt");

            if (!File.Exists(caminho))
            {
                using (StreamWriter sw = new StreamWriter(caminho, false))
                    sw.Write("");
            }

            var linhas = new List<string>();

            using (StreamReader sr = new StreamReader(new FileStream(caminho, FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                while (!sr.EndOfStream)
                    linhas.Add(sr.ReadLine());
            }

            return linhas;
        }

        /// <summary>
        /// The index is parsed again from disk right after the refresh has saved it. Unlike
        /// SalvarArquivo, this writes to the reference name with no suffix and replaces that file's
        /// whole content with the sale text.
        /// </summary>
        public void Atualizar(DateTime dhMovimento, string venda)
        {
            this.RefreshArquivoIntegracao(dhMovimento);

            this.ArquivoIntegracao = JsonConvert.DeserializeObject<IntegracaoListModel>(File.ReadAllText(CaminhoArqIntegracao));

            var arquivo = this.ArquivoIntegracao.Arquivos.Where(x => x.DataInicial.Date <= dhMovimento.Date && x.DataFinal.Date >= dhMovimento.Date);

            if (!arquivo.Any())
                throw new Exception("Arquivo do Dia não foi Identificado!");

            // A blank reference ends the call without writing anything.
            if (string.IsNullOrWhiteSpace(arquivo.FirstOrDefault().Referencia))
                return;

            using (StreamWriter sw = new StreamWriter(Path.Combine(this.CaminhoDirIntegracao, arquivo.FirstOrDefault().Referencia + ".txt"), false))
                sw.Write(venda);
        }

        /// <summary>
        /// The target name is the same one CarregarArquivo reads, so content saved here for a date
        /// and suffix is what that method returns later; each call overwrites the file.
        /// </summary>
        public void SalvarArquivo(DateTime dhMovimento, string sufixo, string conteudo)
        {
            this.RefreshArquivoIntegracao(dhMovimento);

            this.ArquivoIntegracao = JsonConvert.DeserializeObject<IntegracaoListModel>(File.ReadAllText(CaminhoArqIntegracao));

            var arquivo = this.ArquivoIntegracao.Arquivos.Where(x => x.DataInicial.Date <= dhMovimento.Date && x.DataFinal.Date >= dhMovimento.Date);

            if (!arquivo.Any())
                throw new Exception("Arquivo do Dia não foi Identificado!");

            if (string.IsNullOrWhiteSpace(arquivo.FirstOrDefault().Referencia))
                return;

            using (StreamWriter sw = new StreamWriter(Path.Combine(this.CaminhoDirIntegracao, arquivo.FirstOrDefault().Referencia + "-" + sufixo + ".txt"), false))
                sw.Write(conteudo);
        }

        #endregion Arquivo de Integração

        #region Back-End Operations


        /// <summary>
        /// This needs a readable configuration: when LerConfiguracoes returns null, reading
        /// SegundosIntervalo throws.
        /// </summary>
        public void Carregar()
        {
            var carregado = LerConfiguracoes();

            IntervaloConversao = carregado.SegundosIntervalo;
        }
        
        /// <summary>
        /// With no history, there is no prompt and nothing happens. Only the history file is
        /// deleted; its folder stays.
        /// </summary>
        public void LimparHistorico()
        {
            if (!TemConversoes)
                return;
            // Answering No cancels only this operation.
            if(MessageBox.Show("Se continuar, não terá mais nenhum registro das conversões que fez, tem certeza que deseja continuar?","Alerta",MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                File.Delete(CaminhoArqConversoes);
                MessageBox.Show("Histórico de conversões limpo");
            }
        }

        /// <summary>
        /// Null is returned both when the file is missing and when its JSON does not parse, so
        /// callers have to handle null.
        /// </summary>
        public ConfigModel LerConfiguracoes()
        {
            if (!this.EstaConfigurado)
                return null;

            using (StreamReader reader = new StreamReader(CaminhoArqConversor))
            {
                var leitura = reader.ReadToEnd();

                try
                {
                    return JsonConvert.DeserializeObject<ConfigModel>(leitura);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public void SalvarHistorico(LogConversoesCollection collection)
        {
            if (!Directory.Exists(CaminhoDirConversoes))
                Directory.CreateDirectory(CaminhoDirConversoes);

            // This stamp replaces any date the caller set on the collection.
            collection.Data = DateTime.Now;

            // The history is read before the file is deleted, so the saved file holds the earlier
            // entries and this collection.
            var logs = this.ObterConversoes();

            if (File.Exists(CaminhoArqConversoes))
                File.Delete(CaminhoArqConversoes);

            logs.Add(collection);

            using (var writer = new StreamWriter(CaminhoArqConversoes, false))
                writer.Write(JsonConvert.SerializeObject(logs));
        }

        /// <summary>
        /// Each check reads and parses the history file from disk.
        /// </summary>
        public bool TemConversoes => this.ObterConversoes() != null && this.ObterConversoes().Any();

        /// <summary>
        /// A missing folder or file gives a new empty list; otherwise the result is whatever the
        /// file's JSON deserializes to.
        /// </summary>
        public ICollection<LogConversoesCollection> ObterConversoes()
        {
            if (!Directory.Exists(CaminhoDirConversoes))
                return new List<LogConversoesCollection>();

            if (!File.Exists(CaminhoArqConversoes))
                return new List<LogConversoesCollection>();

            using (var reader = new StreamReader(CaminhoArqConversoes))
                return JsonConvert.DeserializeObject<ICollection<LogConversoesCollection>>(reader.ReadToEnd());
        }

        #endregion Back-End Operations
    }
}
