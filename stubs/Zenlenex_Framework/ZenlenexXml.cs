// Stand-in for the maker's framework Zenlenex_Framework: reads one tag of a message.
using System.Linq;
using System.Xml.Linq;

namespace Zenlenex_Framework.Util
{
    public static class ZenlenexXml
    {
        /// <summary>
        /// The text of the first element named tag, whatever its namespace; "" when the element
        /// is absent or the text is not XML.
        /// </summary>
        public static string RetTag(string xml, string tag)
        {
            try
            {
                return XElement.Parse(xml).DescendantsAndSelf().FirstOrDefault(x => x.Name.LocalName == tag)?.Value ?? "";
            }
            catch
            {
                return "";
            }
        }
    }
}
