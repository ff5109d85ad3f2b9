/*
 * Checks two conversions the program relies on. The first is number text turned into a
 * dot-separated decimal with a fixed count of places. The second is reading a note's number,
 * series, model, digest and protocol out of a stored integration XML element.
 */
using System;
using System.Xml.Linq;
using JalviVan.Conversor.Model;
using JalviVan.Conversor.Utils;
using JalviVan.Conversor.Worker;
using Xunit;

namespace JalviVan.Tests
{
    /// <summary>
    /// The conversions of stubs/Zenlenex_Framework as the program's own callers use them.
    /// </summary>
    public class ConversoesTests
    {
        [Fact]
        public void Numeros_com_ponto_ou_virgula_e_textos_invalidos()
        {
            // Either separator is read as the decimal point, and the result always uses a dot and
            // pads to the requested places.
            Assert.Equal("12.50", NumbersFunctions.FormataDecimal("12,5", 2));
            Assert.Equal("12.50", NumbersFunctions.FormataDecimal("12.5", 2));
            // With both present, the dot is taken as thousands and the comma as decimal: 1234.565
            // rounds to 1234.57.
            Assert.Equal("1234.57", NumbersFunctions.FormataDecimal("1.234,565", 2));
            // decimal.ToString follows the current culture, so this passes whichever separator the
            // machine uses.
            Assert.Equal("0.125", NumbersFunctions.FormataDecimal((0.125M).ToString(), 3));
            // Unparsable text and null both become zero formatted to the requested places.
            Assert.Equal("0.00", NumbersFunctions.FormataDecimal("abc", 2));
            Assert.Equal("0.00", NumbersFunctions.FormataDecimal(null, 2));
        }

        [Fact]
        public void Horario_de_envio_e_dados_da_nota_lidos_do_xml()
        {
            Assert.Equal(new TimeSpan(22, 30, 0), new ConfigModel("", "", "", "", "", "22:30", false, false).DataEnvioArquivo.TimeOfDay);
            // Unreadable time text leaves DataEnvioArquivo at midnight instead of throwing.
            Assert.Equal(TimeSpan.Zero, new ConfigModel("", "", "", "", "", "hora", false, false).DataEnvioArquivo.TimeOfDay);

            var nota = XElement.Parse("<mov_arqXml><nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\"><NFe><infNFe><ide><mod>65</mod><serie>2</serie><nNF>123</nNF></ide></infNFe>" +
                                      "<Signature><DigestValue>XyZ=</DigestValue></Signature></NFe><protNFe><infProt><nProt>135250000000001</nProt></infProt></protNFe></nfeProc></mov_arqXml>");
            // Tuple order is nNF, serie, mod, DigestValue, nProt.
            Assert.Equal((123, 2, 65, "XyZ=", "135250000000001"), new ServiceWorker().RetornaDadosXml(nota));
            // An element with none of these parts yields zeros and empty strings.
            Assert.Equal((0, 0, 0, "", ""), new ServiceWorker().RetornaDadosXml(new XElement("vazio")));
        }
    }
}
