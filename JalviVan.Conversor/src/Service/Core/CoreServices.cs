/*
 * Gathers change-log entries during a conversion and wraps them into one history record. Log and
 * LogException append to LogAlteracoes and create the list on first use. Historico builds a record
 * with a new Id and the current time around the gathered list, then LimparCampos assigns new
 * objects so the next run starts empty. LogException records its entry and then throws, which
 * stops the caller after logging.
 */
using JalviVan.Conversor.Model.Collections;
using JalviVan.Conversor.Model.Enum;
using System;
using System.Collections.Generic;

namespace JalviVan.Conversor.Service.Core
{
    public abstract class CoreServices
    {
        protected ICollection<LogAlteracoesCollection> LogAlteracoes { get; private set; }
        protected LogConversoesCollection LogHistorico { get; private set; }

        protected void LimparCampos()
        {
            this.LogAlteracoes = new List<LogAlteracoesCollection>();
            this.LogHistorico = new LogConversoesCollection();
        }

        /// <summary>
        /// The record keeps a reference to the old list; LimparCampos assigns a new list instead of
        /// clearing it, so the record's entries survive. If nothing was logged since the last
        /// reset, Alteracoes is that reset's empty list, or null before any reset.
        /// </summary>
        public LogConversoesCollection Historico(EnumStatusConversao status, string titulo, string desc)
        {
            var historico = new LogConversoesCollection()
            {
                Status = status,
                Alteracoes = this.LogAlteracoes,
                Id = Guid.NewGuid(),
                Data = DateTime.Now,
                Descricao = desc,
                Titulo = titulo
            };

            this.LimparCampos();

            return historico;
        }

        public void Log(EnumStatusConversao status, string titulo, string desc)
        {
            if (this.LogAlteracoes == null)
                this.LogAlteracoes = new List<LogAlteracoesCollection>();

            this.LogAlteracoes.Add(new LogAlteracoesCollection()
            {
                Titulo = titulo,
                Descricao = desc,
                Data = DateTime.Now,
                Id = Guid.NewGuid(),
                Status = status
            });
        }

        public void LogException(EnumStatusConversao status, string titulo, string desc)
        {
            if (this.LogAlteracoes == null)
                this.LogAlteracoes = new List<LogAlteracoesCollection>();

            this.LogAlteracoes.Add(new LogAlteracoesCollection()
            {
                Titulo = titulo,
                Descricao = desc,
                Data = DateTime.Now,
                Id = Guid.NewGuid(),
                Status = status
            });

            // The exception has no message, so the details exist only in the entry just logged.
            throw new System.Exception();
        }
    }
}
