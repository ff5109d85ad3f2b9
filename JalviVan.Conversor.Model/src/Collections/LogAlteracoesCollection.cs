/*
 * Holds one change entry of a conversion log: an id, an Ok or Falha status, a timestamp, a title
 * and a description.
 */
using System;
using JalviVan.Conversor.Model.Enum;

namespace JalviVan.Conversor.Model.Collections
{
    public class LogAlteracoesCollection
    {
        public Guid Id { get; set; }
        public EnumStatusConversao Status { get; set; }
        public string Titulo { get; set; }
        public DateTime Data { get; set; }
        public string Descricao { get; set; }
    }
}
