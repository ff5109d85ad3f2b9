/*
 * One cash-register session row, read and written as XML attributes rather than as child elements.
 * Every field, including ids and dates, is a string, so values keep their exact text.
 */
using System.Xml.Serialization;

namespace JalviVan.Conversor.Model.Zenlenex
{
    public class MovSessao
    {
        /// <summary>
        /// Attribute names carry the mov_, cai_ and sys_ prefixes. These XmlAttribute names must
        /// match the data, not the C# property names.
        /// </summary>
        [XmlAttribute(AttributeName = "mov_idSessao")]
        public string IdSessao { get; set; }

        [XmlAttribute(AttributeName = "mov_idLoja")]
        public string IdLoja { get; set; }

        [XmlAttribute(AttributeName = "mov_idCaixa")]
        public string IdCaixa { get; set; }

        [XmlAttribute(AttributeName = "cai_numCaixa")]
        public string NumCaixa { get; set; }

        [XmlAttribute(AttributeName = "cai_chave")]
        public string Chave { get; set; }

        [XmlAttribute(AttributeName = "sys_idInsert")]
        public string IdInsert { get; set; }

        [XmlAttribute(AttributeName = "sys_dInsert")]
        public string DInsert { get; set; }

        [XmlAttribute(AttributeName = "sys_idUpdate")]
        public string IdUpdate { get; set; }

        [XmlAttribute(AttributeName = "sys_dUpdate")]
        public string DUpdate { get; set; }
    }
}
