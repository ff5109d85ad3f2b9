/*
 * Wraps a list of integration entries that starts empty rather than null.
 */
using System.Collections.Generic;

namespace JalviVan.Conversor.Model.Config
{
    public class IntegracaoListModel
    {
        public List<IntegracaoModel> Arquivos { get; set; } = new List<IntegracaoModel>();
    }
}
