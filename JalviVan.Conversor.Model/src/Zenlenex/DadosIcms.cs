/*
 * ICMS data serialized as the XML elements orig, CSOSN, CST, pRedBC and pICMS. All five are plain
 * strings, so numeric text passes through exactly as written, with no parsing or formatting.
 */
using System.Xml.Serialization;

namespace JalviVan.Conversor.Model.Zenlenex
{
    public class DadosIcms
    {
        [XmlElement(ElementName = "orig")]
        public string Orig { get; set; }
        [XmlElement(ElementName = "CSOSN")]
        public string CSOSN { get; set; }
        [XmlElement(ElementName = "CST")]
        public string CST { get; set; }
        [XmlElement(ElementName = "pRedBC")]
        public string pRedBC { get; set; }
        [XmlElement(ElementName = "pICMS")]
        public string pICMS { get; set; }
    }
}
