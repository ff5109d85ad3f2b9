/*
 * Picks the first filled ICMS, COFINS and PIS groups from an item's tax data and turns them,
 * through the tuple conversion on TributosDoItemVendido, into tax settings for the item.
 */
using JalviVan.Conversor.Model.Zenlenex;
using static JalviVan.Conversor.Model.Zenlenex.XmlIntegracao;
using Zenlenex_Framework.Util;

namespace JalviVan.Conversor.Model.Sys.Utils
{
    public static class ItemVendidoFunctions
    {
        public static TributosDoItemVendido ObterICMS(this ImpostoZenlenexModel model)
        {
            // The first non-null ICMS group in this fixed order wins: regular-regime groups first,
            // then ICMSPart, then the Simples Nacional groups.
            var dados = model.ICMS.ICMS00 ?? model.ICMS.ICMS10 ?? model.ICMS.ICMS20 ?? model.ICMS.ICMS30 ?? model.ICMS.ICMS40 ?? model.ICMS.ICMS51 ?? model.ICMS.ICMS60 ?? model.ICMS.ICMS70 ?? model.ICMS.ICMS90 ?? model.ICMS.ICMSPart ?? model.ICMS.ICMSSN101 ?? model.ICMS.ICMSSN102 ?? model.ICMS.ICMSSN201 ?? model.ICMS.ICMSSN202 ?? model.ICMS.ICMSSN500 ?? model.ICMS.ICMSSN900;

            // With no ICMS group the result carries only the constructor defaults, and COFINS and
            // PIS are not read.
            if (dados == null)
                return new TributosDoItemVendido();


            var cofins = model.COFINS.COFINSAliq ?? model.COFINS.COFINSQtde ?? model.COFINS.COFINSNT ?? model.COFINS.COFINSOutr;
            var pis = model.PIS.PISAliq ?? model.PIS.PISNT ?? model.PIS.PISOutr ?? model.PIS.PISQtde;

            // The tuple goes through the implicit operator on TributosDoItemVendido. A missing
            // COFINS or PIS group there becomes its default value.
            return (dados, cofins, pis);
        }
    }
}
