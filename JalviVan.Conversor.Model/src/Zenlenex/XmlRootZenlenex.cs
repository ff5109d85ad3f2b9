/*
 * Maps a root XML document that holds three row tables. With XmlElement on each list, every row
 * appears as a repeated tbMovSessoes, tbMovSessoesValores or tbMovStatus element directly under
 * root, with no wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JalviVan.Conversor.Model.Zenlenex
{
    [XmlRoot(ElementName = "root")]
    public class XmlRootZenlenex
    {
        [XmlElement(ElementName = "tbMovSessoes")]
        public List<MovSessao> Sessoes { get; set; }

        [XmlElement(ElementName = "tbMovSessoesValores")]
        public List<MovSessaoValor> SessoesValores { get; set; }

        [XmlElement(ElementName = "tbMovStatus")]
        public List<MovStatus> MovStatus { get; set; }
    }
}
