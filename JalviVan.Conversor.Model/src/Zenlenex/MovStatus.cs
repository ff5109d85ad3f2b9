/*
 * One movement status row, serialized as child XML elements rather than attributes. Unlike the
 * session rows, TpStatus and NSeq are ints, so non-numeric text in those elements makes
 * deserialization fail.
 */
using System.Xml.Linq;
using System.Xml.Serialization;

namespace JalviVan.Conversor.Model.Zenlenex
{
    public class MovStatus
    {
        [XmlElement(ElementName = "mov_idStatus")]
        public string IdStatus { get; set; }

        [XmlElement(ElementName = "mov_idMov")]
        public string IdMov { get; set; }

        [XmlElement(ElementName = "mov_tpStatus")]
        public int TpStatus { get; set; }

        [XmlElement(ElementName = "mov_nSeq")]
        public int NSeq { get; set; }

        /// <summary>
        /// Because this property is an XElement, a whole XML fragment travels inside mov_arqXml as
        /// nested markup rather than as escaped text.
        /// </summary>
        [XmlElement(ElementName = "mov_arqXml")]
        public XElement ArqXml { get; set; }

        [XmlElement(ElementName = "mov_nRef")]
        public string NRef { get; set; }

        [XmlElement(ElementName = "mov_retNumero")]
        public string RetNumero { get; set; }

        [XmlElement(ElementName = "mov_retTexto")]
        public string RetTexto { get; set; }

        [XmlElement(ElementName = "sys_idInsert")]
        public string IdInsert { get; set; }

        [XmlElement(ElementName = "sys_dInsert")]
        public string DInsert { get; set; }

        [XmlElement(ElementName = "mov_dhEmi")]
        public string DhEmi { get; set; }
    }
}
