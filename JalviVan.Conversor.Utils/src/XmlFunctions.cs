/*
 * XML helpers for the converter. Plain XmlSerializer round-trips between objects and strings. The
 * ZenlenexParse builders turn models into an element named by the type's attribute, with one "row"
 * per model. Each ZenlenexParse property that holds a non-null value becomes an XML attribute of
 * that row. ToZenlenexPattern then wraps such elements in a "cadastros" root with fixed header
 * attributes and returns the text.
 */
using JalviVan.Conversor.Extensions;
using JalviVan.Conversor.Extensions.Attributes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace JalviVan.Conversor.Utils
{
    public static class XmlFunctions
    {
        public static string ToXml<T>(this T data) where T : class
        {
            using (StringWriter stringwriter = new StringWriter())
            {
                // Uses the runtime type rather than T, so a derived instance is serialized with
                // its own members. A null argument throws here.
                var serializer = new XmlSerializer(data.GetType());
                serializer.Serialize(stringwriter, data);
                return stringwriter.ToString();
            }
        }

        public static T LoadFromXMLString<T>(string xmlText) where T : class
        {
            using (var stringReader = new StringReader(xmlText))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));

                // The "as" cast yields null instead of throwing when the deserialized object is
                // not a T.
                return serializer.Deserialize(stringReader) as T;
            }
        }

        public static XElement ToJalviVanStringXml<T>(this ICollection<T> data)
        {
            // The collection's root element name comes from the ZenlenexParse attribute on the
            // element type; without it no XML is built.
            var zenlenexAttribute = (typeof(T).GetCustomAttributes(typeof(ZenlenexParse), true).FirstOrDefault() as ZenlenexParse)?.Nome ?? "";

            if (string.IsNullOrEmpty(zenlenexAttribute))
            {
                return null;
            }

            XElement correspondence = new XElement(zenlenexAttribute);

            foreach (T model in data)
            {
                try
                {
                    XElement correspondenceNode = new XElement("row");

                    // Null values are filtered out because SetAttributeValue with null would
                    // remove the attribute. A model with two tagged properties, one of them null,
                    // therefore gets a row with a single attribute.
                    List<PropertyInfo> lista = model.GetType().GetProperties().ToList<PropertyInfo>()
                    .Where(x => Attribute.IsDefined(x, typeof(ZenlenexParse)) && x.GetValue(model, null) != null)
                    .ToList<PropertyInfo>();

                    foreach (var propriedade in lista)
                    {
                        // Single throws when a property carries more than one ZenlenexParse. Two
                        // properties sharing one Nome overwrite each other, and the later property
                        // wins.
                        var atributo = propriedade.GetCustomAttributes(typeof(ZenlenexParse), false).Cast<ZenlenexParse>().Single()?.Nome ?? "";

                        if (!string.IsNullOrEmpty(atributo))
                        {
                            correspondenceNode.SetAttributeValue(atributo, propriedade.GetValue(model, null));
                        }
                    }

                    correspondence.Add(correspondenceNode);
                }
                catch
                {
                    // Any failure on any model discards the whole collection's output, not just
                    // that row.
                    return null;
                }
            }

            return correspondence;
        }

        public static XElement ToJalviVanStringXml<T>(this T dado) where T : PDVHelperModel
        {
            // Unlike the collection overload, a missing ZenlenexParse attribute on T throws here
            // instead of returning null.
            var zenlenexAttribute = (typeof(T).GetCustomAttributes(typeof(ZenlenexParse), true).FirstOrDefault() as ZenlenexParse).Nome;
            // The one-item list lets the loop below build exactly one row.
            List<T> dados = new List<T> { dado };
            XElement correspondence = new XElement(zenlenexAttribute);

            foreach (T model in dados)
            {
                XElement correspondenceNode = new XElement("row");

                List<PropertyInfo> lista = model.GetType().GetProperties()
                    .ToList()
                    .Where(x => Attribute.IsDefined(x, typeof(ZenlenexParse)) && x.GetValue(model, null) != null)
                    .ToList();

                foreach (var propriedade in lista)
                {
                    // Unlike the collection overload, an empty Nome is not skipped here. It is
                    // passed straight to SetAttributeValue.
                    var atributo = propriedade.GetCustomAttributes(typeof(ZenlenexParse), false).Cast<ZenlenexParse>().Single().Nome;
                    correspondenceNode.SetAttributeValue(atributo, propriedade.GetValue(model, null));
                }

                correspondence.Add(correspondenceNode);
            }

            return correspondence;
        }

        public static string ToZenlenexPattern(this List<XElement> elements)
        {
            var cadastro = new XElement("cadastros");
            // XAttribute writes a DateTime with XmlConvert in round-trip form, so the UTC value
            // carries a "Z" suffix.
            cadastro.SetAttributeValue("dReferencia", DateTime.UtcNow);
            cadastro.SetAttributeValue("nroProduto", "0");
            cadastro.SetAttributeValue("nroCadastro", "0");
            cadastro.SetAttributeValue("tpArq", "50");
            // XContainer.Add ignores null content, so a builder that returned null leaves no trace
            // in the output.
            cadastro.Add(elements);

            return cadastro.ToString();
        }
    }
}
