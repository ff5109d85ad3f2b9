/*
 * Change data for XML: a trocos root holding repeated detTroco elements, each with idFatura,
 * tpTroco and vTroco attributes kept as strings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JalviVan.Conversor.Model.Zenlenex
{
    [XmlRoot(ElementName = "trocos")]
    public class Troco
    {
        /// <summary>
        /// With XmlElement on a list, each item is written as a sibling detTroco element, with no
        /// wrapping list element.
        /// </summary>
        [XmlElement(ElementName = "detTroco")]
        public List<DetTroco> DetTrocos { get; set; }
    }

    [XmlRoot(ElementName = "detTroco")]
    public class DetTroco
    {
        [XmlAttribute(AttributeName = "idFatura")]
        public string idFatura { get; set; }
        [XmlAttribute(AttributeName = "tpTroco")]
        public string tpTroco { get; set; }
        [XmlAttribute(AttributeName = "vTroco")]
        public string vTroco { get; set; }
    }
}
