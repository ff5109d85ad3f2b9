/*
 * Records one conversion run. Salvar appends a timestamped entry for each step, and Fechar closes
 * the log by setting its own title, description and time, plus an overall status derived from
 * those entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalviVan.Conversor.Model.Enum;

namespace JalviVan.Conversor.Model.Collections
{
    public class LogConversoesCollection
    {
        public LogConversoesCollection()
        {
            // The auto-property always starts as an empty Guid, so every constructed log gets a
            // new id here.
            if (Id.Equals(Guid.Empty))
            {
                Id = Guid.NewGuid();
            }

            if (Alteracoes == null)
            {
                Alteracoes = new List<LogAlteracoesCollection>();
            }
        }

        public Guid Id { get; set; }
        public EnumStatusConversao Status { get; set; }
        public string Titulo { get; set; }
        public DateTime Data { get; set; }
        public string Descricao { get; set; }
        public ICollection<LogAlteracoesCollection> Alteracoes { get; set; }

        /// <summary>
        /// Each entry gets a new id and the local time, and the same instance is returned so that
        /// calls can be chained.
        /// </summary>
        public LogConversoesCollection Salvar(string title, string message, EnumStatusConversao status)
        {
            LogAlteracoesCollection log = new LogAlteracoesCollection
            {
                Data = DateTime.Now,
                Titulo = message,
                Id = Guid.NewGuid(),
                Status = status,
                Descricao = title
            };

            // Alteracoes has a public setter and can be set to null after construction, so the
            // list is recreated before adding.
            if (Alteracoes == null)
            {
                Alteracoes = new List<LogAlteracoesCollection>();
            }

            Alteracoes.Add(log);
            
            return this;
        }

        public void Fechar(string titulo, string descricao)
        {
            Titulo = titulo;
            Descricao = descricao;

            if (Id.Equals(Guid.Empty))
            {
                Id = Guid.NewGuid();
            }

            // A single Falha entry makes the whole log Falha, and a null or empty list gives Ok.
            // For example, entries Ok, Falha, Ok yield Falha.
            Status = Alteracoes != null && Alteracoes.Any(x => x.Status.Equals(EnumStatusConversao.Falha))
                ? EnumStatusConversao.Falha
                : EnumStatusConversao.Ok;
            Data = DateTime.Now;
        }
    }
}
