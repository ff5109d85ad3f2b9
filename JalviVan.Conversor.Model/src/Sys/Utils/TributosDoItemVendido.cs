/*
 * Holds an item's ICMS, COFINS and PIS settings as strings, starting from fixed defaults. An
 * implicit conversion from a tuple of ICMS, COFINS and PIS data fills the fields. It also derives
 * a Tributacao code from the numeric CST or CSOSN: F00 for substitution-type codes, T plus a
 * two-digit rate for taxed codes, and I00 for everything else. The Configurado properties only
 * check for non-null values.
 */
using JalviVan.Conversor.Model.Zenlenex;
using static JalviVan.Conversor.Model.Zenlenex.XmlIntegracao;
using Zenlenex_Framework.Util;

namespace JalviVan.Conversor.Model.Sys.Utils
{
    public class TributosDoItemVendido
    {
        /// <summary>
        /// Tributacao is the only property left null by these defaults.
        /// </summary>
        public TributosDoItemVendido()
        {
            Orig = "0";
            CST = "60";
            pRedBC = "0";
            pICMS = "0";
            pCOFINS = "0";
            CofinsCST = "99";
            pPis = "0";
            PisCST = "99";
        }

        public string Orig { get; set; }
        public string CST { get; set; }
        public string pRedBC { get; set; }
        public string pICMS { get; set; }
        public string Tributacao { get; set; }
        public string CofinsCST { get; set; }
        public string pCOFINS { get; set; }
        public string PisCST { get; set; }
        public string pPis { get; set; }

        /// <summary>
        /// With the constructor defaults all three flags are true; they turn false only if the
        /// fields are set to null afterwards.
        /// </summary>
        public bool ConfiguradoPis => (PisCST != null || pPis != null);
        public bool ConfiguradoCOFINS => (CofinsCST != null || pCOFINS != null);
        public bool ConfiguradoCST => (CST != null);

        /// <summary>
        /// A null ICMS part gives the defaults. Otherwise both the COFINS and the PIS parts may be
        /// null.
        /// </summary>
        public static implicit operator TributosDoItemVendido((DadosIcms icms, DadosCofins cofins, DadosPis pis) values)
        {
            if (values.icms == null)
                return new TributosDoItemVendido();

            // CSOSN takes priority here, but the stored CST field below prefers CST. int.Parse
            // throws if both are null or not numeric.
            var cst = int.Parse(values.icms.CSOSN ?? values.icms.CST);
            string tributacao;

            switch (cst)
            {
                case 10:
                case 60:
                case 201:
                case 202:
                case 500:
                    tributacao = "F00";
                    break;
                case 0:
                case 20:
                case 101:
                case 102:
                    // A pICMS that converts to 7 gives "T07", and one that converts to 18 gives
                    // "T18".
                    tributacao = "T" + values.icms.pICMS.ToInt().ToString("00");
                    break;
                // These codes and every unlisted one, such as 30, 70 or 900, all give I00.
                case 40:
                case 41:
                case 50:
                case 400:
                    tributacao = "I00";
                    break;
                default:
                    tributacao = "I00";
                    break;
            }

            return new TributosDoItemVendido
            {
                Orig = values.icms.Orig,
                CST = values.icms.CST ?? values.icms.CSOSN,
                pRedBC = values.icms.pRedBC,
                pICMS = values.icms.pICMS,
                pCOFINS = values.cofins?.pCOFINS ?? "0",
                CofinsCST = values.cofins?.CST ?? "99",
                pPis = values.pis?.pPIS ?? "0",
                PisCST = values.pis?.CST ?? "99",
                Tributacao = tributacao
            };
        }
    }
}
