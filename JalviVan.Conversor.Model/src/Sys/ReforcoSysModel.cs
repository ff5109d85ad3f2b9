/*
 * Describes a type "20" reforço record as SysParse positions and builds one record from each
 * session-value entry whose TpLancamento is 0, 2, 6 or 7. Sequencial continues a running number
 * supplied by the caller. SequencialCOO counts only the entries read in this call. Each record
 * also takes data from the session that has the same IdSessao.
 */
using System.Collections.Generic;
using JalviVan.Conversor.Service.Extensions.Attributes;
using JalviVan.Conversor.Utils;
using Zenlenex_Framework.Util;
using System.Linq;
using static JalviVan.Conversor.Model.Zenlenex.XmlIntegracao;

namespace JalviVan.Conversor.Model.Sys
{
    public class ReforcoSysModel
    {
        [SysParse(Inicio = 0, Fim = 2)]
        public string Tipo { get; set; }
        [SysParse(Inicio = 2, Fim = 6)]
        public string Loja { get; set; }
        [SysParse(Inicio = 6, Fim = 9)]
        public string CodigoDoCaixa { get; set; }
        [SysParse(Inicio = 9, Fim = 15)]
        public string Operador { get; set; }
        [SysParse(Inicio = 15, Fim = 16, Separacao = ' ')]
        public string TurnoOperador { get; set; }
        [SysParse(Inicio = 16, Fim = 22)]
        public int Sequencial { get; set; }
        [SysParse(Inicio = 22, Fim = 30, Separacao = ' ')]
        public string DataSangria { get; set; }
        [SysParse(Inicio = 30, Fim = 42)]
        public string ValorSangria { get; set; }
        [SysParse(Inicio = 42, Fim = 48)]
        public string SequencialCOO { get; set; }
        [SysParse(Inicio = 48, Fim = 51)]
        public string NumeroEquipamento { get; set; }
        [SysParse(Inicio = 51, Fim = 55)]
        public string Hora { get; set; }
        [SysParse(Inicio = 55, Fim = 58)]
        public string CodigoFinalizadora { get; set; }
        [SysParse(Inicio = 58, Fim = 64)]
        public string FuncionarioAutorizador { get; set; }
        [SysParse(Inicio = 64, Fim = 84)]
        public string IdSessaoValorId { get; set; }

        /// <summary>
        /// ultSequencial is passed by value and raised once per record, so a caller passing 10 with
        /// three matching entries gets Sequencial 11, 12 and 13. The caller must read the last
        /// record to learn the new value.
        /// </summary>
        public ICollection<ReforcoSysModel> ObterReforcos(ArqXmlZenlenex model, int ultSequencial)
        {
            var listaRetorno = new List<ReforcoSysModel>();

            if (model?.Root?.SessoesValores == null)
                return listaRetorno;

            // With no session values at all the call returns an empty list.
            if (!model.Root.SessoesValores.Any())
                return listaRetorno;

            // This counter restarts at 1 in every call and counts only entries that pass the
            // TpLancamento filter.
            var sequencialNaLeitura = 0;
            foreach (var reforco in model.Root.SessoesValores.Where(x =>
                x.TpLancamento.ToInt() == 0 ||
                x.TpLancamento.ToInt() == 2 ||
                x.TpLancamento.ToInt() == 6 ||
                x.TpLancamento.ToInt() == 7))
            {
                sequencialNaLeitura++;
                // Loja and the caixa are taken from the first session with the same IdSessao; with
                // no such session in this message they are left empty.
                var movSessao = model.Root.Sessoes.FirstOrDefault(x => x.IdSessao == reforco.IdSessao);
                // A VLanc whose ToDecimal(2) is zero is written as "0.01" instead of zero.
                // TurnoOperador is always "1".
                listaRetorno.Add(new ReforcoSysModel
                {
                    Tipo = "20",
                    Loja = movSessao?.IdLoja,
                    CodigoDoCaixa = movSessao?.NumCaixa,
                    Operador = reforco.IdOperador,
                    TurnoOperador = "1",
                    Sequencial = ++ultSequencial,
                    DataSangria = reforco.DInsert.ToDate().ToString("ddMMyyyy"),
                    ValorSangria = reforco.VLanc.ToDecimal(2) == 0 ? "0.01" : reforco.VLanc.FormataDecimal(2),
                    SequencialCOO = sequencialNaLeitura.ToString(),
                    NumeroEquipamento = movSessao?.NumCaixa,
                    Hora = reforco.DInsert.ToDate().ToString("HHmm"),
                    CodigoFinalizadora = reforco.IdPag,
                    FuncionarioAutorizador = reforco.IdInsert,
                    IdSessaoValorId = reforco.IdValor
                });
            }

            return listaRetorno;
        }
    }
}
