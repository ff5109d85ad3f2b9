/*
 * Card data for XML serialization. Each string property is written under the element name in its
 * XmlElement attribute, so renaming a property leaves the XML unchanged.
 */
using System.Xml.Serialization;

namespace JalviVan.Conversor.Model.Zenlenex
{
    public class CardZenlenexModel
    {
        [XmlElement(ElementName = "tpIntegra")]
        public string TpIntegra { get; set; }
        [XmlElement(ElementName = "CNPJ")]
        public string CNPJ { get; set; }
        [XmlElement(ElementName = "tBand")]
        public string TBand { get; set; }
        [XmlElement(ElementName = "cAut")]
        public string cAut { get; set; }
    }
}
