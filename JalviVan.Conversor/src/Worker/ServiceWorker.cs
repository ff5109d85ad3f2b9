/*
 * Merges each incoming XML movement into per-day working files, one per record kind, and later
 * builds those files into a single movement text file that is uploaded over FTP. ProcessarArquivo
 * deserializes the XML and picks the day from the first date it finds. It then loads that day's
 * stored records through RegistroFunctions, swaps in the freshly converted ones and lets
 * ProcessarStatus turn cancelled sales into cancellation records and patch protocol data, before
 * saving everything and flagging the day as pending. GerarArquivoFinalAutomatico sleeps on every
 * path, so it suits a loop; it waits for the configured send time, calls GerarArquivoFinal for the
 * pending day and confirms the day only when that succeeds. The remaining methods hand conversion
 * work to the IConversorService chosen in the constructor and compress or record its output.
 */
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using JalviVan.Conversor.Data.Functions;
using JalviVan.Conversor.Model;
using JalviVan.Conversor.Model.Collections;
using JalviVan.Conversor.Model.Enum;
using JalviVan.Conversor.Model.Zenlenex;
using static JalviVan.Conversor.Model.Zenlenex.XmlIntegracao;
using JalviVan.Conversor.Model.Sys;
using JalviVan.Conversor.Service.Conversor;
using JalviVan.Conversor.Service.Conversor.Classes;
using static JalviVan.Conversor.Service.Functions.Conversores;
using JalviVan.Conversor.Service.Setup;
using JalviVan.Conversor.SysPDV.Plugin.Worker.Interfaces;
using JalviVan.Conversor.Utils;
using Zenlenex_Framework.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using static JalviVan.Conversor.Service.Setup.ServicesDelegate;

namespace JalviVan.Conversor.Worker
{
    public class ServiceWorker : IServiceWorker
    {
        /// <summary>
        /// Has no initializer and is read by both constructors before any caller can assign it, so
        /// the resolver is always invoked with the enum's default value.
        /// </summary>
        public EnumOrigemConversao _parceiro;

        private readonly IConversorService _conversorService;

        /// <summary>
        /// Gives access to the stored day files, keyed by date and kind name, plus configuration,
        /// pending-send state and history; every load and save in this class goes through it.
        /// </summary>
        private readonly RegistroFunctions _registro;
        public string _caminho = Settings.CaminhoPadrao;
        /// <summary>
        /// Builds the conversion service from SysPdvConversor, which ignores its argument and
        /// returns a new SysPDVConversor each time.
        /// </summary>
        public ServiceWorker()
        {
            // Cria o resolver para conversao
            var resolver = new ConversaoResolver(SysPdvConversor);
            this._conversorService = resolver(this._parceiro);

            this._registro = new RegistroFunctions();
        }

        /// <summary>
        /// The supplied resolver is invoked once, here, so assigning _parceiro afterwards does not
        /// change the service in use.
        /// </summary>
        public ServiceWorker(ConversaoResolver resolve)
        {
            this._conversorService = resolve(this._parceiro);

            this._registro = new RegistroFunctions();
        }

        public SysPDVConversor SysPdvConversor(EnumOrigemConversao tp)
            => new SysPDVConversor();

        /// <summary>
        /// Pulls nNF, serie, mod, DigestValue and nProt out of the serialized XML by tag name and
        /// converts the first three with Converte.ToInt; the two strings are returned as found, and
        /// callers treat null or empty as absent.
        /// </summary>
        public (int nNF, int serie, int modelo, string digestValue, string protocolo) RetornaDadosXml(XElement arquivo)
        {
            var txtarquivo = arquivo.ToString();
            var nNF = ZenlenexXml.RetTag(txtarquivo, "nNF");
            var serie = ZenlenexXml.RetTag(txtarquivo, "serie");
            var modelo = ZenlenexXml.RetTag(txtarquivo, "mod");
            var digestValue = ZenlenexXml.RetTag(txtarquivo, "DigestValue");
            var protocolo = ZenlenexXml.RetTag(txtarquivo, "nProt");

            return (Converte.ToInt(nNF), Converte.ToInt(serie), Converte.ToInt(modelo), digestValue, protocolo);
        }
        /// <summary>
        /// Applies status entries to the day's lists in place: codes in the first set turn a sale
        /// into a cancellation, codes in the second only refresh protocol and digest on its sold
        /// items, and any other code is ignored. Records are matched to a status by IdMovZenlenex
        /// against IdMov, both compared as upper-cased strings, so letter case does not prevent a
        /// match.
        /// </summary>
        public void ProcessarStatus(ArqXmlZenlenex model, List<ItemVendidoSysModel> itens, List<FinalizacaoSysModel> finalizacoes, List<ItemCanceladoSysModel> itensCanc, List<CancelamentoVendaSysModel> cancelamentos)
        {
            // No root or no status list means there is nothing to apply, and every list is left
            // untouched.
            if (model?.Root?.MovStatus == null)
                return;

            foreach (var status in model?.Root?.MovStatus)
            {
                if (new[]
                {
                    1034, 1035, 1041, 1052,
                    2034, 2041, 2042, 2043, 2052,
                    4012,
                    7041, 7042,
                    8041,
                    9141
                }.Contains(status.TpStatus))
                {
                    // The XML attached to the status supplies the digest and protocol that
                    // override the stored values below, but only when they are present.
                    var (nNF, serie, modelo, digestValue, protocolo) = RetornaDadosXml(status.ArqXml);

                    // Each sold item of the movement is copied into the cancelled-items list with
                    // the status's IdInsert in FuncionarioAutCancelamento; the sold items
                    // themselves are removed further down.
                    foreach (var itemVendidoSysModel in itens.Where(x => x.IdMovZenlenex.ParseString().ToUpper() == status.IdMov.ParseString().ToUpper()))
                    {
                        var cancelado = ItemCanceladoSysModel.ParseFromVendido(itemVendidoSysModel);
                        cancelado.FuncionarioAutCancelamento = status.IdInsert;

                        itensCanc.Add(cancelado);
                    }
                    
                    // This query is deferred and reads itensCanc, so it also sees cancelled items
                    // stored earlier for the same movement, and a status whose sale had no sold
                    // items can still yield a cancellation. Each FirstOrDefault below re-runs it
                    // against the list as it then stands.
                    var itensCanceladosTemp = itensCanc.Where(x => x.IdMovZenlenex.ParseString().ToUpper() == status.IdMov.ParseString().ToUpper());
                    // An empty match skips only this status; the MovStatus entries after it are
                    // still processed.
                    if (!itensCanceladosTemp.Any()) continue;
                    // The movement's finalizations and sold items leave their lists, so the sale
                    // survives only as cancelled items plus the cancellation record added next.
                    finalizacoes.RemoveAll(x => x.IdMovZenlenex.ParseString().ToUpper() == status.IdMov.ParseString().ToUpper());
                    itens.RemoveAll(x => x.IdMovZenlenex.ParseString().ToUpper() == status.IdMov.ParseString().ToUpper());

                    // One cancellation record per status, copied from the first matching cancelled
                    // item. Sequencial is read before Add, so with an empty list the first record
                    // gets "0", the next "1", and so on. A digest or protocol from the status XML
                    // wins over the stored one only when it is non-empty.
                    cancelamentos.Add(new CancelamentoVendaSysModel
                    {
                        Loja = itensCanceladosTemp.FirstOrDefault().Loja,
                        ChaveDaNota = itensCanceladosTemp.FirstOrDefault().ChaveNFCe,
                        CodigoImpressora = itensCanceladosTemp.FirstOrDefault().CodigoImpressora,
                        DataHoraEmissao = itensCanceladosTemp.FirstOrDefault().DataEHoraDeEmissaoNFCe,
                        DataVenda = itensCanceladosTemp.FirstOrDefault().Data,
                        DigestValue = string.IsNullOrEmpty(digestValue) ? itensCanceladosTemp.FirstOrDefault().DigestValue : digestValue,
                        FormatoDANFE = itensCanceladosTemp.FirstOrDefault().FormatoDaDanfe,
                        Funcionario = status.IdInsert,
                        NumeroDaNota = itensCanceladosTemp.FirstOrDefault().NumeroECF,
                        Operador = itensCanceladosTemp.FirstOrDefault().Operador,
                        Operador2 = itensCanceladosTemp.FirstOrDefault().Operador2,
                        ProtocoloDaNota = string.IsNullOrEmpty(protocolo) ? itensCanceladosTemp.FirstOrDefault().NumeroProtocoloNFCe : protocolo,
                        SerieDaNota = itensCanceladosTemp.FirstOrDefault().SerieDoECF,
                        Caixa = itensCanceladosTemp.FirstOrDefault().CodigoDoCaixa,
                        Sequencial = cancelamentos.Count.ToString(),
                        SequencialVenda = itensCanceladosTemp.FirstOrDefault().Sequencial.ToString(),
                        Tipo = "13",
                        VersaoNFCe = itensCanceladosTemp.FirstOrDefault().VersaoDaNFCe
                    });

                    continue;
                }

                if (new[]
               {
                    1032, 2032, 2035, 2037, 4011,7032, 8032, 9132
                }.Contains(status.TpStatus))
                {
                    // For these codes the sale stays in place; only its protocol and digest are
                    // refreshed from the status XML.
                    var (nNF, serie, modelo, digestValue, protocolo) = RetornaDadosXml(status.ArqXml);
                    var itensVendidos = itens.Where(x => x.IdMovZenlenex.ParseString().ToUpper() == status.IdMov.ParseString().ToUpper());
                    foreach (var item in itensVendidos)
                    {
                        // An empty value from the XML keeps what the item already had, so a status
                        // without those tags changes nothing.
                        item.NumeroProtocoloNFCe = string.IsNullOrEmpty(protocolo) ? item.NumeroProtocoloNFCe : protocolo;
                        item.DigestValue = string.IsNullOrEmpty(digestValue) ? item.DigestValue : digestValue;
                    }
                    continue;
                }



            }


        }

        /// <summary>
        /// Merges one XML movement into the stored files of its day and returns the receipt built
        /// by Recebimento.CriarRetorno. Each kind repeats the same steps: load the stored lines,
        /// convert the new file, tag new records with this call's send id, parse the stored lines,
        /// drop stored records of the same movement, append the new ones and release the
        /// temporaries. Sending the same movement twice therefore replaces its records instead of
        /// duplicating them.
        /// </summary>
        public byte[] ProcessarArquivo(XElement elements)
        {
            try
            {
                var arq = XmlFunctions.LoadFromXMLString<ArqXmlZenlenex>(elements.ToString());

                // The day is the first date that exists, in this order: NFe emission, first
                // Sessoes insert, first SessoesValores insert, then the first status's DhEmi and
                // DInsert. That day selects which stored files are read and written.
                var vdate = arq?.NFe?.InfNFe?.Ide.DhEmi
                    ?? arq?.Root?.Sessoes?.FirstOrDefault()?.DInsert
                    ?? arq?.Root?.SessoesValores?.FirstOrDefault()?.DInsert
                    ?? arq?.Root?.MovStatus?.FirstOrDefault()?.DhEmi
                    ?? arq?.Root?.MovStatus?.FirstOrDefault()?.DInsert;

                // With no date nothing is loaded or saved, and the receipt is built from a fixed
                // Guid instead of a fresh one.
                if (vdate == null)
                    return Recebimento.CriarRetorno(Converte.ToGuid("00000000-0000-0000-0000-000000000001").Value);

                /// Apenas uma Guid para salvar para a referência de IdEnvioZenlenex;
                var idEnvio = Guid.NewGuid();

                #region Carrega todos as vendas desse arquivo.
                // Every load and save here uses the same day plus a kind name; these names must
                // match the ones GerarArquivoFinal reads.
                var _todos = this._registro.CarregarArquivo(Converte.ToDate(vdate.ToString()), "itens");
                /// Transforma o objeto de Origem em um objeto de Destino.
                var arqvendas = this._conversorService.ConverterItemVendido(arq).Item1;
                // Only the newly converted records get this call's id; stored records keep the id
                // they were saved with.
                arqvendas.ForEach(x => x.IdEnvioZenlenex = idEnvio.ToString());
                var vendas = SysPdv.ObterConversao<ItemVendidoSysModel>(_todos, true).ToList();
                // Matching uses the NFe's IdMov; when the file has no NFe that value is null and
                // only stored records whose IdMovZenlenex is null are removed.
                vendas.RemoveAll(x => x.IdMovZenlenex == arq?.NFe?.InfNFe?.Ide.IdMov);
                vendas.AddRange(arqvendas);
                _todos.Clear();
                System.GC.Collect();
                #endregion
                #region Canceladas
                var _itensCanc = this._registro.CarregarArquivo(Converte.ToDate(vdate.ToString()), "itencancs");
                var canceladositens = this._conversorService.ConverterItemCancelado(arq).Item1;
                canceladositens.ForEach(x => x.IdEnvioZenlenex = idEnvio.ToString());
                var itensCanc = SysPdv.ObterConversao<ItemCanceladoSysModel>(_itensCanc, true).ToList();
                itensCanc.RemoveAll(x => x.IdMovZenlenex == arq?.NFe?.InfNFe?.Ide.IdMov);
                itensCanc.AddRange(canceladositens);
                _itensCanc.Clear();
                // AddRange has already copied the references into itensCanc, so clearing the
                // converted list leaves the merged one intact.
                canceladositens.Clear();
                System.GC.Collect();
                #endregion
                #region Item de Troca
                var _trocas = this._registro.CarregarArquivo(Converte.ToDate(vdate.ToString()), "troca");
                var trocasarq = this._conversorService.ConverterItemTroca(arq).Item1;
                trocasarq.ForEach(x => x.IdEnvioZenlenex = idEnvio.ToString());
                var trocas = SysPdv.ObterConversao<ItemTrocaSysModel>(_trocas, true).ToList();
                trocas.RemoveAll(x => x.IdMovZenlenex == arq?.NFe?.InfNFe?.Ide.IdMov);
                trocas.AddRange(trocasarq);
                _trocas.Clear();
                trocasarq.Clear();
                System.GC.Collect();
                #endregion
                #region Finalizações
                var _fins = this._registro.CarregarArquivo(Converte.ToDate(vdate.ToString()), "fin");
                var finsarq = this._conversorService.ConverterFinalizacao(arq).Item1;
                finsarq.ForEach(x => x.IdEnvioZenlenex = idEnvio.ToString());
                var fins = SysPdv.ObterConversao<FinalizacaoSysModel>(_fins, true).ToList();
                fins.RemoveAll(x => x.IdMovZenlenex == arq?.NFe?.InfNFe?.Ide.IdMov);
                fins.AddRange(finsarq);
                _fins.Clear();
                finsarq.Clear();
                System.GC.Collect();
                #endregion

                #region Planos Recebimento
                var _plans = this._registro.CarregarArquivo(Converte.ToDate(vdate.ToString()), "planosrec");
                var plansarq = this._conversorService.ConverterPlanoRecebimento(arq).Item1;
                plansarq.ForEach(x => x.IdEnvioZenlenex = idEnvio.ToString());
                var plans = SysPdv.ObterConversao<PlanoRecebimentoSysModel>(_plans, true).ToList();
                plans.RemoveAll(x => x.IdMovZenlenex == arq?.NFe?.InfNFe?.Ide.IdMov);
                plans.AddRange(plansarq);
                _plans.Clear();
                plansarq.Clear();
                System.GC.Collect();
                #endregion
                #region Sangrias D180
                var _sangrias = this._registro.CarregarArquivo(Converte.ToDate(vdate.ToString()), "sangria");
                // Sangrias get the count of stored lines passed to the converter, are not stamped
                // with the send id, and are replaced by matching IdSessaoValorId instead of by
                // movement id.
                var arqSangria = this._conversorService.ConverterSangrias(arq, _sangrias.Count).Item1;
                var sangrias = SysPdv.ObterConversao<SangriaSysModel>(_sangrias, true).ToList();
                sangrias.RemoveAll(x => arqSangria.Select(y => y.IdSessaoValorId).Contains(x.IdSessaoValorId));
                sangrias.AddRange(arqSangria);
                _sangrias.Clear();
                arqSangria.Clear();
                System.GC.Collect();
                #endregion
                #region Reforco D181
                var _reforcos = this._registro.CarregarArquivo(Converte.ToDate(vdate.ToString()), "reforco");
                // Same merge as the sangrias: stored count passed in, replacement by
                // IdSessaoValorId, no send id.
                var arqReforco = this._conversorService.ConverterReforcos(arq, _reforcos.Count).Item1;
                var reforcos = SysPdv.ObterConversao<ReforcoSysModel>(_reforcos, true).ToList();
                reforcos.RemoveAll(x => arqReforco.Select(y => y.IdSessaoValorId).Contains(x.IdSessaoValorId));
                reforcos.AddRange(arqReforco);
                _reforcos.Clear();
                arqReforco.Clear();
                System.GC.Collect();
                #endregion
                #region Cancelamentos
                // Cancellations are only loaded here; no converter produces them from the file, so
                // new ones arrive solely through ProcessarStatus.
                var _cancs = this._registro.CarregarArquivo(Converte.ToDate(vdate.ToString()), "canc");
                var cancs = SysPdv.ObterConversao<CancelamentoVendaSysModel>(_cancs, true).ToList();
                _cancs.Clear();
                System.GC.Collect();
                #endregion
                /// Processar Status das vendas, ou seja, verificar se nenhuma daquelas finalizadas possuem alguma alteração, como cancelamento antes da conclusão 
                /// da venda ou correção de dados da NFCe..
                this.ProcessarStatus(arq, vendas, fins, itensCanc, cancs);

                // Saving has to follow ProcessarStatus, which has moved cancelled sales out of
                // vendas and fins into itensCanc and cancs; each list is written back whole, one
                // line per record.
                this._registro.SalvarArquivo(Converte.ToDate(vdate.ToString()), "itens", string.Join(Environment.NewLine, vendas.ToList().Select(x => SysPdv.EfetuarMontagem(x, true))));
                this._registro.SalvarArquivo(Converte.ToDate(vdate.ToString()), "itencancs", string.Join(Environment.NewLine, itensCanc.ToList().Select(x => SysPdv.EfetuarMontagem(x, true))));
                this._registro.SalvarArquivo(Converte.ToDate(vdate.ToString()), "troca", string.Join(Environment.NewLine, trocas.ToList().Select(x => SysPdv.EfetuarMontagem(x, true))));
                this._registro.SalvarArquivo(Converte.ToDate(vdate.ToString()), "planosrec", string.Join(Environment.NewLine, plans.ToList().Select(x => SysPdv.EfetuarMontagem(x, true))));
                this._registro.SalvarArquivo(Converte.ToDate(vdate.ToString()), "fin", string.Join(Environment.NewLine, fins.ToList().Select(x => SysPdv.EfetuarMontagem(x, true))));
                this._registro.SalvarArquivo(Converte.ToDate(vdate.ToString()), "sangria", string.Join(Environment.NewLine, sangrias.ToList().Select(x => SysPdv.EfetuarMontagem(x, true))));
                this._registro.SalvarArquivo(Converte.ToDate(vdate.ToString()), "reforco", string.Join(Environment.NewLine, reforcos.ToList().Select(x => SysPdv.EfetuarMontagem(x, true))));
                this._registro.SalvarArquivo(Converte.ToDate(vdate.ToString()), "canc", string.Join(Environment.NewLine, cancs.ToList().Select(x => SysPdv.EfetuarMontagem(x, true))));

                vendas.Clear();
                fins.Clear();
                trocas.Clear();
                itensCanc.Clear();
                cancs.Clear();

                plans.Clear();
                sangrias.Clear();
                reforcos.Clear();

                System.GC.Collect();
                // Marks the day as waiting to be sent; RetornaPendenciaEnvio later hands it to
                // GerarArquivoFinalAutomatico.
                this._registro.AtualizarPendenciaEnvio(Converte.ToDate(vdate.ToString()));
                return Recebimento.CriarRetorno(idEnvio);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Performs one scheduling step and ends in a sleep on every path. A configured time of
        /// 00:00 means no sending and a 30 second pause; otherwise the pending day is sent once its
        /// configured time has passed, and until then the method waits a minute.
        /// </summary>
        public void GerarArquivoFinalAutomatico()
        {
            var config = this._registro.LerConfiguracoes();

            if (config.DataEnvioArquivo.Hour == 0 && config.DataEnvioArquivo.Minute == 0)
            {
                Thread.Sleep(30000);
                return;
            }

            var date = this._registro.RetornaPendenciaEnvio();
            if (!date.HasValue)
            {
                Thread.Sleep(Converte.ToInt(new TimeSpan(0, 1, 0).TotalMilliseconds));
                return;
            }

            // The pending day is combined with the configured hour and minute: with a send time of
            // 22:00 the day becomes due at 22:00 of that same day, and a day left pending from
            // earlier is already past due and goes out on the next call.
            var data = new DateTime(date.Value.Year, date.Value.Month, date.Value.Day, config.DataEnvioArquivo.Hour, config.DataEnvioArquivo.Minute, 0);

            if (data > DateTime.Now)
            {
                Thread.Sleep(Converte.ToInt(new TimeSpan(0, 1, 0).TotalMilliseconds));
                return;
            }

            try
            {
                // The work runs on a fresh ServiceWorker built with the default constructor, not
                // on this instance's service.
                var w = new ServiceWorker();
                w.GerarArquivoFinal(data, true);
                // Reached only when generation and upload succeed; an exception skips this call
                // and is discarded, so the day stays pending and is retried on a later call.
                this._registro.ConfirmarEnvio(data);
            }
            catch (Exception)
            {
            }

            Thread.Sleep(Converte.ToInt(new TimeSpan(0, 1, 0).TotalMilliseconds));

        }


        /// <summary>
        /// Builds the final movement file for a day from its stored kind files and uploads it;
        /// returns the uploaded text's length in characters, or 0 when the day holds no records.
        /// </summary>
        public int GerarArquivoFinal(DateTime dataArquivo, bool colocarDataNoArquivo)
        {
            var _todos = this._registro.CarregarArquivo(Converte.ToDate(dataArquivo.ToString()), "itens");
            var _itensCanc = this._registro.CarregarArquivo(Converte.ToDate(dataArquivo.ToString()), "itencancs");
            var _trocas = this._registro.CarregarArquivo(Converte.ToDate(dataArquivo.ToString()), "troca");
            var _fins = this._registro.CarregarArquivo(Converte.ToDate(dataArquivo.ToString()), "fin");
            var _plans = this._registro.CarregarArquivo(Converte.ToDate(dataArquivo.ToString()), "planosrec");
            var _sangrias = this._registro.CarregarArquivo(Converte.ToDate(dataArquivo.ToString()), "sangria");
            var _reforcos = this._registro.CarregarArquivo(Converte.ToDate(dataArquivo.ToString()), "reforco");
            var _cancs = this._registro.CarregarArquivo(Converte.ToDate(dataArquivo.ToString()), "canc");

            // Each kind is parsed and its raw lines released before the next one.
            var vendas = SysPdv.ObterConversao<ItemVendidoSysModel>(_todos, true).ToList();
            _todos.Clear();
            System.GC.Collect();
            var itensCanc = SysPdv.ObterConversao<ItemCanceladoSysModel>(_itensCanc, true).ToList();
            _itensCanc.Clear();
            System.GC.Collect();
            var trocas = SysPdv.ObterConversao<ItemTrocaSysModel>(_trocas, true).ToList();
            _trocas.Clear();
            System.GC.Collect();
            var fins = SysPdv.ObterConversao<FinalizacaoSysModel>(_fins, true).ToList();
            _fins.Clear();
            System.GC.Collect();
            var plans = SysPdv.ObterConversao<PlanoRecebimentoSysModel>(_plans, true).ToList();
            _plans.Clear();
            System.GC.Collect();

            var sangrias = SysPdv.ObterConversao<SangriaSysModel>(_sangrias, true).ToList();
            _sangrias.Clear();
            System.GC.Collect();
            var reforcos = SysPdv.ObterConversao<ReforcoSysModel>(_reforcos, true).ToList();
            _reforcos.Clear();
            System.GC.Collect();
            var cancs = SysPdv.ObterConversao<CancelamentoVendaSysModel>(_cancs, true).ToList();
            _cancs.Clear();
            System.GC.Collect();

            // The header's Loja comes from the first record of the first non-empty list in this
            // order, with "1" when every list is empty.
            var loja = vendas.FirstOrDefault()?.Loja
                       ?? fins.FirstOrDefault()?.CodigoDaLoja
                       ?? trocas.FirstOrDefault()?.Loja
                       ?? itensCanc.FirstOrDefault()?.Loja
                       ?? cancs.FirstOrDefault()?.Loja
                       ?? plans.FirstOrDefault()?.CodigoDaLoja
                       ?? sangrias.FirstOrDefault()?.Loja
                       ?? reforcos.FirstOrDefault()?.Loja
                       ?? "1";

            // Each CodigoCaixa with finalizations but no ReforcoSysModel gets a generated one of
            // 0.01. Its finalizer, date, hour and Loja come from the first finalization of the
            // whole day, not of that caixa. Sequencial continues after the list: with 3 stored
            // records, two missing caixas get 4 and 5.
            foreach (var caixa in fins.Select(x => x.CodigoCaixa).Distinct())
            {
                if (!reforcos.Any(x => x.CodigoDoCaixa == caixa))
                {
                    reforcos.Add(new ReforcoSysModel
                    {
                        CodigoDoCaixa = caixa,
                        CodigoFinalizadora = fins.FirstOrDefault().CodigoDaFinalizadora,
                        DataSangria = fins.FirstOrDefault().Data.ToDate().ToString("ddMMyyyy"),
                        FuncionarioAutorizador = "1",
                        Hora = fins.FirstOrDefault().Hora.ToDate().ToString("HHmm"),
                        Loja = fins.FirstOrDefault().CodigoDaLoja,
                        NumeroEquipamento = caixa,
                        Operador = "1",
                        Sequencial = reforcos.Count + 1,
                        SequencialCOO = "1",
                        Tipo = "20",
                        TurnoOperador = "1",
                        ValorSangria = NumbersFunctions.FormataDecimal("0.01", 2)
                    });
                }
            }


            // Layout: a header with Loja and day, then sales, finalizations, trocas, cancelled
            // items, planos, cancellations, sangrias and reforços, closed by a fixed trailer line.
            var final = new List<string>();
            final.Add(SysPdv.EfetuarMontagem(new CabecalhoSysModel(Converte.ToInt(loja), Converte.ToDate(dataArquivo.ToString()))));
            final.AddRange(vendas.ToList().Select(x => SysPdv.EfetuarMontagem(x)).ToList());
            final.AddRange(fins.ToList().Select(x => SysPdv.EfetuarMontagem(x)).ToList());
            final.AddRange(trocas.ToList().Select(x => SysPdv.EfetuarMontagem(x)).ToList());
            final.AddRange(itensCanc.ToList().Select(x => SysPdv.EfetuarMontagem(x)).ToList());
            final.AddRange(plans.ToList().Select(x => SysPdv.EfetuarMontagem(x)).ToList());
            final.AddRange(cancs.ToList().Select(x => SysPdv.EfetuarMontagem(x)).ToList());
            final.AddRange(sangrias.ToList().Select(x => SysPdv.EfetuarMontagem(x)).ToList());
            final.AddRange(reforcos.ToList().Select(x => SysPdv.EfetuarMontagem(x)).ToList());
            final.Add("99V19.0.0");

            // Only header and trailer means no records, so nothing is saved or uploaded.
            if (final.Count == 2)
                return 0;

            var _f = string.Join(Environment.NewLine, final);

            // A local copy is stored under the "final" kind before the upload is attempted.
            this._registro.SalvarArquivo(dataArquivo, "final", _f);
            System.GC.Collect();

            var config = this._registro.LerConfiguracoes();
            // With colocarDataNoArquivo the name becomes SYSPMOV plus the day as ddMMyyyy and the
            // current time as ddMMyyyyHHmmss, otherwise just SYSPMOV. A failed upload throws,
            // which keeps the day pending when called from GerarArquivoFinalAutomatico.
            if (!this.SalvarVenda(_f, "SYSPMOV" + (colocarDataNoArquivo ? "-" + dataArquivo.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("ddMMyyyyHHmmss") : ""), "txt", config.BackupFTPEnvio))
                throw new Exception("Falha ao enviar o movimento ao FTP");

            return _f.Length;
        }

        /// <summary>
        /// Converts from the FTP source, compresses the first item of the result and writes it as
        /// output plus ".zip".
        /// </summary>
        public void GerarArquivoConversao(string ftp, string usuario, string senha, string domain, string output)
        {
            /// Apenas gerar o arquivo em memória, comprimir e escrever em disco.

            FileFunctions.Salvar(Zip.ComprimirArquivo(this._conversorService.Converter(ftp, usuario, senha, domain).Item1.ToBytes()), $"{output}.zip");


        }

        public void GerarArquivoConversao(string path, string output)
        {
            /// Apenas gerar o arquivo em memória, comprimir e escrever em disco.

            FileFunctions.Salvar(Zip.ComprimirArquivo(this._conversorService.Converter(path).ToBytes()), $"{output}.zip");


        }

        /// <summary>
        /// Reads the configuration on each call and passes its FTP address, user, password and
        /// CanalDeEscrita with the content to the conversion service, returning the service's
        /// result unchanged.
        /// </summary>
        public bool SalvarVenda(string content, string nome, string ext, bool backup)
        {
            var config = this._registro.LerConfiguracoes();

            return this._conversorService.SalvarVenda(config.FTP, config.Usuario,
                                                        config.Senha, config.CanalDeEscrita, content, nome, ext, backup);
        }

        /// <summary>
        /// A null first item from the conversion comes back as null bytes alongside the conversion
        /// log instead of being compressed.
        /// </summary>
        public (byte[], LogConversoesCollection) GerarArquivoConversao(string ftp, string usuario, string senha, string domain)
        {
            var result = this._conversorService.Converter(ftp, usuario, senha, domain);

            if (result.Item1 == null)
                return (null, result.Item2);

            return (Zip.ComprimirArquivo(result.Item1.ToBytes()), result.Item2);
        }

        /// <summary>
        /// The path form produces no log, so the second item is always null.
        /// </summary>
        public (byte[], LogConversoesCollection) GerarArquivoConversao(string path)
        {
            return (Zip.ComprimirArquivo(this._conversorService.Converter(path).ToBytes()), null);
        }

        /// <summary>
        /// Converts and saves through the service, then records the returned result in the history.
        /// </summary>
        public void Converter(string ftp, string usuario, string senha, string domain, string connection)
            => this._registro.SalvarHistorico(this._conversorService.ConverterESalvar(ftp, usuario, senha, domain, connection));


    }
}
