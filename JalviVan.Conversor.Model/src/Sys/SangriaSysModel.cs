/*
 * Describes a type "19" sangria record as SysParse positions and builds one record from each
 * session-value entry whose TpLancamento is 1, 3, 4 or 5. It uses the same layout as the reforço
 * record. Sequencial continues from the caller's last number. SequencialCOO counts from 1 within
 * this call. Unlike the reforço record, the value is copied as formatted, even when it is zero.
 */
using System.Collections.Generic;
using JalviVan.Conversor.Service.Extensions.Attributes;
using JalviVan.Conversor.Utils;
using Zenlenex_Framework.Util;
using System.Linq;
using static JalviVan.Conversor.Model.Zenlenex.XmlIntegracao;

namespace JalviVan.Conversor.Model.Sys
{
    public class SangriaSysModel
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
        /// ultSequencial is a by-value copy; passing 5 with two matching entries gives Sequencial 6
        /// and 7, and the caller's variable stays 5.
        /// </summary>
        public ICollection<SangriaSysModel> ObterSangrias(ArqXmlZenlenex model, int ultSequencial)
        {
            var listaRetorno = new List<SangriaSysModel>();

            // Returns an empty list when the message or its session values are missing, or when
            // the list is empty.
            if (model?.Root?.SessoesValores == null)
                return listaRetorno;

            if (!model.Root.SessoesValores.Any())
                return listaRetorno;

            // Counts only the filtered entries, so the first sangria in each call gets
            // SequencialCOO "1".
            var sequencialNaLeitura = 0;
            foreach (var sang in model.Root.SessoesValores.Where(x =>
                x.TpLancamento.ToInt() == 1 ||
                x.TpLancamento.ToInt() == 3 ||
                x.TpLancamento.ToInt() == 4 ||
                x.TpLancamento.ToInt() == 5))
            {
                sequencialNaLeitura++;
                // The store and caixa come from the matching session; with no such session in this
                // message they are left empty.
                var movSessao = model.Root.Sessoes.FirstOrDefault(x => x.IdSessao == sang.IdSessao);
                // TurnoOperador is fixed at "1", and the caixa number fills both CodigoDoCaixa and
                // NumeroEquipamento.
                listaRetorno.Add(new SangriaSysModel
                {
                    Tipo = "19",
                    Loja = movSessao?.IdLoja,
                    CodigoDoCaixa = movSessao?.NumCaixa,
                    Operador = sang.IdOperador,
                    TurnoOperador = "1",
                    Sequencial = ++ultSequencial,
                    DataSangria = sang.DInsert.ToDate().ToString("ddMMyyyy"),
                    ValorSangria = sang.VLanc.FormataDecimal(2),
                    SequencialCOO = sequencialNaLeitura.ToString(),
                    NumeroEquipamento = movSessao?.NumCaixa,
                    Hora = sang.DInsert.ToDate().ToString("HHmm"),
                    CodigoFinalizadora = sang.IdPag,
                    FuncionarioAutorizador = sang.IdInsert,
                    IdSessaoValorId = sang.IdValor
                });
            }

            return listaRetorno;
        }
    }
}
