/*
 * Acknowledgement written as a retRecebimento root element containing a single idRecepcao element.
 */
using System;
using System.Xml.Serialization;

namespace JalviVan.Conversor.Model.Zenlenex
{
    [XmlRoot(ElementName = "retRecebimento")]
    public class RetRecebimentoZenlenexModel
    {
        public RetRecebimentoZenlenexModel()
        {
            // A Guid already defaults to Empty, so this line only makes that starting value
            // explicit.
            IdRecepcao = Guid.Empty;
        }

        [XmlElement(ElementName = "idRecepcao")]
        public Guid IdRecepcao { get; set; }
    }
}
