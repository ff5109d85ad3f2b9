/*
 * One amount entry within a session, also serialized as XML attributes with string values. It
 * points to its session through mov_idSessao, the same attribute that MovSessao uses for its
 * IdSessao.
 */
using System.Xml.Serialization;

namespace JalviVan.Conversor.Model.Zenlenex
{
    public class MovSessaoValor
    {
        [XmlAttribute(AttributeName = "mov_idValor")]
        public string IdValor { get; set; }

        /// <summary>
        /// This is the join key to MovSessao.IdSessao. Both sides are strings, so rows match only
        /// when their text is exactly the same.
        /// </summary>
        [XmlAttribute(AttributeName = "mov_idSessao")]
        public string IdSessao { get; set; }

        [XmlAttribute(AttributeName = "mov_idPag")]
        public string IdPag { get; set; }

        [XmlAttribute(AttributeName = "mov_idOperador")]
        public string IdOperador { get; set; }

        [XmlAttribute(AttributeName = "mov_tpLancamento")]
        public string TpLancamento { get; set; }

        [XmlAttribute(AttributeName = "mov_vLanc")]
        public string VLanc { get; set; }

        [XmlAttribute(AttributeName = "mov_idResponsavel")]
        public string IdResponsavel { get; set; }

        [XmlAttribute(AttributeName = "sys_idInsert")]
        public string IdInsert { get; set; }

        [XmlAttribute(AttributeName = "sys_dInsert")]
        public string DInsert { get; set; }
    }
}
