/*
 * Maps an integration envelope and the fiscal note it carries onto classes that XmlSerializer
 * reads and writes, with each attribute fixing the exact element or attribute spelling. The outer
 * xmlIntegracao element holds store, till and register identifiers as text, plus an ArquivoXml
 * wrapper whose NFe or root child holds the payload. Under NFe, infNFe fans out into ide, emit,
 * dest, repeated det items with their prod and imposto blocks, total, transp, pag and infAdic,
 * each mapped by a nested class. Every leaf value is kept as a string, so numbers and dates pass
 * through unparsed. SequencialNumero on ide is the only derived value, and XmlSerializer skips it
 * because it has no setter.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JalviVan.Conversor.Model.Zenlenex
{
    /// <summary>
    /// This XmlRoot name applies when the envelope is the object passed to the serializer. The
    /// XmlRoot names on the nested classes matter only if one of them is serialized on its own;
    /// when a nested class sits behind a property, the XmlElement name on that property decides the
    /// tag.
    /// </summary>
    [XmlRoot(ElementName = "xmlIntegracao")]
    public class XmlIntegracao
    {
        /// <summary>
        /// The envelope identifiers are strings, so leading zeros in values such as IdLoja or
        /// NumCaixa survive a read followed by a write.
        /// </summary>
        [XmlElement(ElementName = "Dominio")] public string Dominio { get; set; }
        [XmlElement(ElementName = "IdLoja")] public string IdLoja { get; set; }
        [XmlElement(ElementName = "IdCaixa")] public string IdCaixa { get; set; }
        [XmlElement(ElementName = "NumCaixa")] public string NumCaixa { get; set; }
        [XmlElement(ElementName = "IdReg")] public string IdReg { get; set; }
        /// <summary>
        /// An envelope without an ArquivoXml element leaves this null, so code reaching NFe or Root
        /// has to check it first.
        /// </summary>
        [XmlElement(ElementName = "ArquivoXml")] public ArqXmlZenlenex ArquivoXml { get; set; }

        [XmlElement(ElementName = "ChaveTerminal")]
        public string ChaveTerminal { get; set; }

        [XmlElement(ElementName = "TpLanc")] public string TpLanc { get; set; }
        [XmlElement(ElementName = "TpArqXml")] public string TpArqXml { get; set; }
        
        /// <summary>
        /// NFe and root are independent optional children. A payload with only NFe leaves Root null
        /// and vice versa, and nothing here requires exactly one of them.
        /// </summary>
        [XmlRoot(ElementName = "ArquivoXml")]
        public class ArqXmlZenlenex
        {
            [XmlElement(ElementName = "NFe")] public NFeZenlenexModel NFe { get; set; }
            [XmlElement(ElementName = "root")] public XmlRootZenlenex Root { get; set; }
        }

        /// <summary>
        /// One shape is reused for all four COFINS groups, so whichever group appears yields only
        /// its CST and pCOFINS text. Any other child elements in that group are ignored on read.
        /// </summary>
        public class DadosCofins
        {
            [XmlElement(ElementName = "CST")] public string CST { get; set; }
            [XmlElement(ElementName = "pCOFINS")] public string pCOFINS { get; set; }
        }

        /// <summary>
        /// Each property matches one possible COFINS group. Groups absent from the item stay null,
        /// so a reader finds the group that was sent by checking which property is non-null.
        /// </summary>
        public class COFINSZenlenexModel
        {
            [XmlElement(ElementName = "COFINSNT")] public DadosCofins COFINSNT { get; set; }
            [XmlElement(ElementName = "COFINSAliq")] public DadosCofins COFINSAliq { get; set; }
            [XmlElement(ElementName = "COFINSQtde")] public DadosCofins COFINSQtde { get; set; }
            [XmlElement(ElementName = "COFINSOutr")] public DadosCofins COFINSOutr { get; set; }
        }

        /// <summary>
        /// It has the same two fields as DadosCofins but is a separate type. The COFINSNT property
        /// of COFINSZenlenexModel is typed as DadosCofins, not as this class.
        /// </summary>
        [XmlRoot(ElementName = "COFINSNT")]
        public class COFINSNTZenlenexModel
        {
            [XmlElement(ElementName = "CST")] public string CST { get; set; }
            [XmlElement(ElementName = "pCOFINS")] public string pCOFINS { get; set; }
        }

        /// <summary>
        /// CPF, CNPJ, the name and the address are child elements, while idMov, idCadastro and
        /// idDest are read from attributes on the dest tag itself, as in &lt;dest
        /// idMov="7"&gt;&lt;CPF&gt;…&lt;/CPF&gt;&lt;/dest&gt;. Either document number may be absent
        /// and then stays null.
        /// </summary>
        [XmlRoot(ElementName = "dest")]
        public class DestZenlenexModel
        {
            [XmlElement(ElementName = "CPF")] public string CPF { get; set; }
            [XmlElement(ElementName = "CNPJ")] public string CNPJ { get; set; }
            [XmlElement(ElementName = "xNome")] public string XNome { get; set; }
            [XmlElement(ElementName = "enderDest")] public EnderDestZenlenexModel EnderDest { get; set; }
            [XmlElement(ElementName = "indIEDest")] public string IndIEDest { get; set; }
            [XmlAttribute(AttributeName = "idMov")] public string IdMov { get; set; }
            [XmlAttribute(AttributeName = "idCadastro")] public string IdCadastro { get; set; }
            [XmlAttribute(AttributeName = "idDest")] public string IdDest { get; set; }
        }

        /// <summary>
        /// Only indPag, tPag, vPag and card are child elements. Status, due date, description, card
        /// number and the various ids are attributes of detPag.
        /// </summary>
        [XmlRoot(ElementName = "detPag")]
        public class DetPagZenlenexModel
        {
            [XmlElement(ElementName = "indPag")] public string IndPag { get; set; }
            [XmlElement(ElementName = "tPag")] public string TPag { get; set; }
            [XmlElement(ElementName = "vPag")] public string VPag { get; set; }
            [XmlAttribute(AttributeName = "indStatus")] public string IndStatus { get; set; }
            [XmlAttribute(AttributeName = "idMov")] public string IdMov { get; set; }
            [XmlAttribute(AttributeName = "dUpdate")] public string DUpdate { get; set; }
            [XmlAttribute(AttributeName = "dVenc")] public string DVenc { get; set; }
            [XmlAttribute(AttributeName = "descPag")] public string DescPag { get; set; }
            [XmlAttribute(AttributeName = "numCartao")] public string NumCartao { get; set; }
            [XmlAttribute(AttributeName = "idPlano")] public string IdPlano { get; set; }
            [XmlAttribute(AttributeName = "idPag")] public string IdPag { get; set; }
            [XmlAttribute(AttributeName = "idProdutoPag")] public string IdProdutoPag { get; set; }
            [XmlAttribute(AttributeName = "idFaturaPag")] public string IdFaturaPag { get; set; }
            [XmlAttribute(AttributeName = "idFatura")] public string IdFatura { get; set; }
            /// <summary>
            /// XmlSerializer writes every attribute on the start tag, so card is always emitted as
            /// a child after them, whatever the declaration order.
            /// </summary>
            [XmlElement(ElementName = "card")] public CardZenlenexModel Card { get; set; }
        }

        /// <summary>
        /// One det is read per item. nItem appears here and again on prod, imposto and ICMS, and
        /// matching them is left to the caller, which compares the strings.
        /// </summary>
        [XmlRoot(ElementName = "det")]
        public class DetZenlenexModel
        {
            [XmlElement(ElementName = "prod")] public ProdZenlenexModel Prod { get; set; }
            [XmlElement(ElementName = "imposto")] public ImpostoZenlenexModel Imposto { get; set; }
            [XmlAttribute(AttributeName = "indStatus")] public string IndStatus { get; set; }
            [XmlAttribute(AttributeName = "idMov")] public string IdMov { get; set; }
            [XmlAttribute(AttributeName = "nItem")] public string NItem { get; set; }
            [XmlAttribute(AttributeName = "idVendedor")] public string IdVendedor { get; set; }
            [XmlAttribute(AttributeName = "idProduto")] public string IdProduto { get; set; }
            [XmlAttribute(AttributeName = "idProd")] public string IdProd { get; set; }
        }

        /// <summary>
        /// The emitter's identifiers idMov and idLoja are attributes of emit, and its address comes
        /// from the nested enderEmit element.
        /// </summary>
        [XmlRoot(ElementName = "emit")]
        public class EmitZenlenexModel
        {
            [XmlElement(ElementName = "CNPJ")] public string CNPJ { get; set; }
            [XmlElement(ElementName = "xNome")] public string XNome { get; set; }
            [XmlElement(ElementName = "xFant")] public string XFant { get; set; }
            [XmlElement(ElementName = "enderEmit")] public EnderEmitZenlenexModel EnderEmit { get; set; }
            [XmlElement(ElementName = "IE")] public string IE { get; set; }
            [XmlElement(ElementName = "CRT")] public string CRT { get; set; }
            [XmlAttribute(AttributeName = "idMov")] public string IdMov { get; set; }
            [XmlAttribute(AttributeName = "idLoja")] public string IdLoja { get; set; }
        }

        /// <summary>
        /// It has the same fields as EnderEmitZenlenexModel plus fone.
        /// </summary>
        [XmlRoot(ElementName = "enderDest")]
        public class EnderDestZenlenexModel
        {
            [XmlElement(ElementName = "xLgr")] public string XLgr { get; set; }
            [XmlElement(ElementName = "nro")] public string Nro { get; set; }
            [XmlElement(ElementName = "xCpl")] public string XCpl { get; set; }
            [XmlElement(ElementName = "xBairro")] public string XBairro { get; set; }
            [XmlElement(ElementName = "cMun")] public string CMun { get; set; }
            [XmlElement(ElementName = "xMun")] public string XMun { get; set; }
            [XmlElement(ElementName = "UF")] public string UF { get; set; }
            [XmlElement(ElementName = "CEP")] public string CEP { get; set; }
            [XmlElement(ElementName = "cPais")] public string CPais { get; set; }
            [XmlElement(ElementName = "xPais")] public string XPais { get; set; }
            [XmlElement(ElementName = "fone")] public string Fone { get; set; }
        }

        [XmlRoot(ElementName = "enderEmit")]
        public class EnderEmitZenlenexModel
        {
            [XmlElement(ElementName = "xLgr")] public string XLgr { get; set; }
            [XmlElement(ElementName = "nro")] public string Nro { get; set; }
            [XmlElement(ElementName = "xCpl")] public string XCpl { get; set; }
            [XmlElement(ElementName = "xBairro")] public string XBairro { get; set; }
            [XmlElement(ElementName = "cMun")] public string CMun { get; set; }
            [XmlElement(ElementName = "xMun")] public string XMun { get; set; }
            [XmlElement(ElementName = "UF")] public string UF { get; set; }
            [XmlElement(ElementName = "CEP")] public string CEP { get; set; }
            [XmlElement(ElementName = "cPais")] public string CPais { get; set; }
            [XmlElement(ElementName = "xPais")] public string XPais { get; set; }
        }

        /// <summary>
        /// There is one property per ICMS group, sixteen in all, each typed as DadosIcms.
        /// IsNullable makes a null group serialize as an element with xsi:nil="true" rather than
        /// being left out. Writing an item with only ICMS00 set therefore also emits fifteen nil
        /// group elements, and an xsi:nil element reads back as null.
        /// </summary>
        [XmlRoot(ElementName = "ICMS")]
        public class ICMSZenlenexModel
        {
            [XmlElement(ElementName = "ICMS00", IsNullable = true)]
            public DadosIcms ICMS00 { get; set; }

            [XmlElement(ElementName = "ICMS10", IsNullable = true)]
            public DadosIcms ICMS10 { get; set; }

            [XmlElement(ElementName = "ICMS20", IsNullable = true)]
            public DadosIcms ICMS20 { get; set; }

            [XmlElement(ElementName = "ICMS30", IsNullable = true)]
            public DadosIcms ICMS30 { get; set; }

            [XmlElement(ElementName = "ICMS40", IsNullable = true)]
            public DadosIcms ICMS40 { get; set; }

            [XmlElement(ElementName = "ICMS51", IsNullable = true)]
            public DadosIcms ICMS51 { get; set; }

            [XmlElement(ElementName = "ICMS60", IsNullable = true)]
            public DadosIcms ICMS60 { get; set; }

            [XmlElement(ElementName = "ICMS70", IsNullable = true)]
            public DadosIcms ICMS70 { get; set; }

            [XmlElement(ElementName = "ICMS90", IsNullable = true)]
            public DadosIcms ICMS90 { get; set; }

            [XmlElement(ElementName = "ICMSSN101", IsNullable = true)]
            public DadosIcms ICMSSN101 { get; set; }

            [XmlElement(ElementName = "ICMSSN102", IsNullable = true)]
            public DadosIcms ICMSSN102 { get; set; }

            [XmlElement(ElementName = "ICMSSN201", IsNullable = true)]
            public DadosIcms ICMSSN201 { get; set; }

            [XmlElement(ElementName = "ICMSSN202", IsNullable = true)]
            public DadosIcms ICMSSN202 { get; set; }

            [XmlElement(ElementName = "ICMSSN500", IsNullable = true)]
            public DadosIcms ICMSSN500 { get; set; }

            [XmlElement(ElementName = "ICMSSN900", IsNullable = true)]
            public DadosIcms ICMSSN900 { get; set; }

            [XmlElement(ElementName = "ICMSPart", IsNullable = true)]
            public DadosIcms ICMSPart { get; set; }

            /// <summary>
            /// Like det, the ICMS element repeats the item number and product id as attributes, so
            /// it can be matched to its item by comparing these strings.
            /// </summary>
            [XmlAttribute(AttributeName = "nItem")]
            public string NItem { get; set; }

            [XmlAttribute(AttributeName = "idProd")]
            public string IdProd { get; set; }
        }

        /// <summary>
        /// Every total is text, so summing or comparing totals requires parsing, with the decimal
        /// separator being whatever the source wrote.
        /// </summary>
        [XmlRoot(ElementName = "ICMSTot")]
        public class ICMSTotZenlenexModel
        {
            [XmlElement(ElementName = "vBC")] public string VBC { get; set; }
            [XmlElement(ElementName = "vICMS")] public string VICMS { get; set; }
            [XmlElement(ElementName = "vICMSDeson")] public string VICMSDeson { get; set; }
            [XmlElement(ElementName = "vFCPUFDest")] public string VFCPUFDest { get; set; }
            [XmlElement(ElementName = "vICMSUFDest")] public string VICMSUFDest { get; set; }
            [XmlElement(ElementName = "vICMSUFRemet")] public string VICMSUFRemet { get; set; }
            [XmlElement(ElementName = "vFCP")] public string VFCP { get; set; }
            [XmlElement(ElementName = "vBCST")] public string VBCST { get; set; }
            [XmlElement(ElementName = "vST")] public string VST { get; set; }
            [XmlElement(ElementName = "vFCPST")] public string VFCPST { get; set; }
            [XmlElement(ElementName = "vFCPSTRet")] public string VFCPSTRet { get; set; }
            [XmlElement(ElementName = "vProd")] public string VProd { get; set; }
            [XmlElement(ElementName = "vFrete")] public string VFrete { get; set; }
            [XmlElement(ElementName = "vSeg")] public string VSeg { get; set; }
            [XmlElement(ElementName = "vDesc")] public string VDesc { get; set; }
            [XmlElement(ElementName = "vII")] public string VII { get; set; }
            [XmlElement(ElementName = "vIPI")] public string VIPI { get; set; }
            [XmlElement(ElementName = "vIPIDevol")] public string VIPIDevol { get; set; }
            [XmlElement(ElementName = "vPIS")] public string VPIS { get; set; }
            [XmlElement(ElementName = "vCOFINS")] public string VCOFINS { get; set; }
            [XmlElement(ElementName = "vOutro")] public string VOutro { get; set; }
            [XmlElement(ElementName = "vNF")] public string VNF { get; set; }
            [XmlAttribute(AttributeName = "idMov")] public string IdMov { get; set; }
        }

        [XmlRoot(ElementName = "ide")]
        public class IdeZenlenexModel
        {
            [XmlElement(ElementName = "cUF")] public string CUF { get; set; }
            [XmlElement(ElementName = "cNF")] public string CNF { get; set; }
            [XmlElement(ElementName = "natOp")] public string NatOp { get; set; }
            [XmlElement(ElementName = "mod")] public string Mod { get; set; }
            [XmlElement(ElementName = "serie")] public string Serie { get; set; }
            [XmlElement(ElementName = "nNF")] public string NNF { get; set; }
            [XmlElement(ElementName = "dhEmi")] public string DhEmi { get; set; }
            [XmlElement(ElementName = "tpNF")] public string TpNF { get; set; }
            [XmlElement(ElementName = "idDest")] public string IdDest { get; set; }
            [XmlElement(ElementName = "cMunFG")] public string CMunFG { get; set; }
            [XmlElement(ElementName = "tpImp")] public string TpImp { get; set; }
            [XmlElement(ElementName = "tpEmis")] public string TpEmis { get; set; }
            [XmlElement(ElementName = "cDV")] public string CDV { get; set; }
            [XmlElement(ElementName = "tpAmb")] public string TpAmb { get; set; }
            [XmlElement(ElementName = "finNFe")] public string FinNFe { get; set; }
            [XmlElement(ElementName = "indFinal")] public string IndFinal { get; set; }
            [XmlElement(ElementName = "indPres")] public string IndPres { get; set; }
            [XmlElement(ElementName = "procEmi")] public string ProcEmi { get; set; }
            [XmlElement(ElementName = "verProc")] public string VerProc { get; set; }
            /// <summary>
            /// numCaixa, indStatusFinal and tpMov are attributes of ide rather than child elements.
            /// TpMov also selects the format used by SequencialNumero.
            /// </summary>
            [XmlAttribute(AttributeName = "numCaixa")] public string NumCaixa { get; set; }
            [XmlAttribute(AttributeName = "indStatusFinal")] public string IndStatusFinal { get; set; }
            [XmlAttribute(AttributeName = "tpMov")] public string TpMov { get; set; }

            /// <summary>
            /// Builds a number from NNF. When TpMov converts to 40, the value is prefixed with 9
            /// and padded to at least five digits: NNF 123 gives "900123", which ToInt turns into
            /// 900123. Otherwise NNF is padded to six digits, giving "000123", which converts back
            /// to 123. Padding only sets a minimum width, so NNF 123456 with TpMov 40 gives
            /// 9123456. Because the property has only a getter, XmlSerializer neither writes nor
            /// reads it.
            /// </summary>
            public int SequencialNumero =>
                Zenlenex_Framework.Util.Converte.ToInt(Zenlenex_Framework.Util.Converte.ToInt(TpMov) == 40
                    ? $"9{Zenlenex_Framework.Util.Converte.ToInt(NNF):00000}"
                    : $"{Zenlenex_Framework.Util.Converte.ToInt(NNF):000000}");

            [XmlAttribute(AttributeName = "idOperador")] public string IdOperador { get; set; }
            [XmlAttribute(AttributeName = "idSessao")] public string IdSessao { get; set; }
            [XmlAttribute(AttributeName = "idMov")] public string IdMov { get; set; }
        }

        /// <summary>
        /// vTotTrib is plain text. ICMS, PIS and COFINS are containers whose sent group is the one
        /// non-null property.
        /// </summary>
        [XmlRoot(ElementName = "imposto")]
        public class ImpostoZenlenexModel
        {
            [XmlElement(ElementName = "vTotTrib")] public string VTotTrib { get; set; }
            [XmlElement(ElementName = "ICMS")] public ICMSZenlenexModel ICMS { get; set; }
            [XmlElement(ElementName = "PIS")] public PISZenlenexModel PIS { get; set; }
            [XmlElement(ElementName = "COFINS")] public COFINSZenlenexModel COFINS { get; set; }
            [XmlAttribute(AttributeName = "nItem")] public string NItem { get; set; }
            [XmlAttribute(AttributeName = "idProd")] public string IdProd { get; set; }
        }

        [XmlRoot(ElementName = "infAdic")]
        public class InfAdicZenlenexModel
        {
            /// <summary>
            /// infCpl is nested twice: the XML has the shape
            /// &lt;infAdic&gt;&lt;infCpl&gt;&lt;infCpl&gt;text&lt;/infCpl&gt;&lt;/infCpl&gt;&lt;/infAdic&gt;,
            /// and the inner text ends up in InfCpl.InfCpl.
            /// </summary>
            [XmlElement(ElementName = "infCpl")] public InfCplZenlenexModel InfCpl { get; set; }
        }

        [XmlRoot(ElementName = "infCpl")]
        public class InfCplZenlenexModel
        {
            /// <summary>
            /// The inner element reuses the name infCpl, so a single-level
            /// &lt;infCpl&gt;text&lt;/infCpl&gt; under infAdic would leave this string null.
            /// </summary>
            [XmlElement(ElementName = "infCpl")] public string InfCpl { get; set; }
        }

        /// <summary>
        /// IsNullable on the root lets a null instance serialize as a nil element when this class
        /// is the object passed to the serializer.
        /// </summary>
        [XmlRoot(ElementName = "infNFe", IsNullable = true)]
        public class InfNFeZenlenexModel
        {
            [XmlElement(ElementName = "ide", IsNullable = true)]
            public IdeZenlenexModel Ide { get; set; }

            [XmlElement(ElementName = "emit", IsNullable = true)]
            public EmitZenlenexModel Emit { get; set; }

            [XmlElement(ElementName = "dest", IsNullable = true)]
            public DestZenlenexModel Dest { get; set; }

            /// <summary>
            /// There is no wrapper element. Each det sits directly under infNFe and is added to
            /// this list in document order, and writing emits one det per list entry.
            /// </summary>
            [XmlElement(ElementName = "det")] public List<DetZenlenexModel> Det { get; set; }

            [XmlElement(ElementName = "total", IsNullable = true)]
            public TotalZenlenexModel Total { get; set; }

            [XmlElement(ElementName = "transp", IsNullable = true)]
            public TranspZenlenexModel Transp { get; set; }

            [XmlElement(ElementName = "pag", IsNullable = true)]
            public PagZenlenexModel Pag { get; set; }

            [XmlElement(ElementName = "infAdic", IsNullable = true)]
            public InfAdicZenlenexModel InfAdic { get; set; }

            /// <summary>
            /// versao and Id are read from attributes of infNFe, not from child elements.
            /// </summary>
            [XmlAttribute(AttributeName = "versao")]
            public string Versao { get; set; }

            [XmlAttribute(AttributeName = "Id")] public string Id { get; set; }
        }

        /// <summary>
        /// No namespace is declared on these mappings, so elements are matched only in the
        /// namespace the serializer is given, which is empty by default. Elements in any other
        /// namespace are skipped and their properties stay null.
        /// </summary>
        [XmlRoot(ElementName = "NFe", IsNullable = true)]
        public class NFeZenlenexModel
        {
            [XmlElement(ElementName = "infNFe", IsNullable = true)]
            public InfNFeZenlenexModel InfNFe { get; set; }
        }

        [XmlRoot(ElementName = "pag")]
        public class PagZenlenexModel
        {
            /// <summary>
            /// Repeated detPag elements sit directly under pag and fill this list in order. trocos
            /// is a single element mapped to one Troco instance.
            /// </summary>
            [XmlElement(ElementName = "detPag")] public List<DetPagZenlenexModel> DetPag { get; set; }

            [XmlElement(ElementName = "trocos")] public Troco Trocos { get; set; }
        }

        /// <summary>
        /// It has the same CST field as the PIS groups but is a separate type. The PISNT property
        /// below is typed as DadosPis, not as this class.
        /// </summary>
        [XmlRoot(ElementName = "PISNT")]
        public class PISNTZenlenexModel
        {
            [XmlElement(ElementName = "CST")] public string CST { get; set; }
        }

        /// <summary>
        /// Works like the COFINS container: the group that was sent is the one non-null property,
        /// and each group exposes only CST and pPIS.
        /// </summary>
        [XmlRoot(ElementName = "PIS")]
        public class PISZenlenexModel
        {
            [XmlElement(ElementName = "PISOutr")] public DadosPis PISOutr { get; set; }
            [XmlElement(ElementName = "PISAliq")] public DadosPis PISAliq { get; set; }
            [XmlElement(ElementName = "PISNT")] public DadosPis PISNT { get; set; }
            [XmlElement(ElementName = "PISQtde")] public DadosPis PISQtde { get; set; }
        }

        /// <summary>
        /// Shared by all four PIS groups, so each group carries only CST and pPIS.
        /// </summary>
        public class DadosPis
        {
            [XmlElement(ElementName = "CST")] public string CST { get; set; }
            [XmlElement(ElementName = "pPIS")] public string pPIS { get; set; }
        }

        /// <summary>
        /// Identifiers such as idMov, nItem, idProduto and vCusto are attributes of prod, while the
        /// commercial and tax quantities and values are child elements.
        /// </summary>
        [XmlRoot(ElementName = "prod")]
        public class ProdZenlenexModel
        {
            [XmlElement(ElementName = "cProd")] public string CProd { get; set; }
            [XmlElement(ElementName = "cEAN")] public string CEAN { get; set; }
            [XmlElement(ElementName = "xProd")] public string XProd { get; set; }
            [XmlElement(ElementName = "NCM")] public string NCM { get; set; }
            [XmlElement(ElementName = "Cest")] public string Cest { get; set; }
            [XmlElement(ElementName = "CFOP")] public string CFOP { get; set; }
            [XmlElement(ElementName = "uCom")] public string UCom { get; set; }
            [XmlElement(ElementName = "qCom")] public string QCom { get; set; }
            [XmlElement(ElementName = "vUnCom")] public string VUnCom { get; set; }
            [XmlElement(ElementName = "vProd")] public string VProd { get; set; }
            [XmlElement(ElementName = "cEANTrib")] public string CEANTrib { get; set; }
            [XmlElement(ElementName = "uTrib")] public string UTrib { get; set; }
            [XmlElement(ElementName = "qTrib")] public string QTrib { get; set; }
            [XmlElement(ElementName = "vUnTrib")] public string VUnTrib { get; set; }
            [XmlElement(ElementName = "indTot")] public string IndTot { get; set; }
            [XmlAttribute(AttributeName = "idMov")] public string IdMov { get; set; }
            [XmlAttribute(AttributeName = "nItem")] public string NItem { get; set; }
            [XmlAttribute(AttributeName = "idVendedor")] public string IdVendedor { get; set; }
            [XmlAttribute(AttributeName = "idProduto")] public string IdProduto { get; set; }
            [XmlAttribute(AttributeName = "vCusto")] public string VCusto { get; set; }
            /// <summary>
            /// vDesc and vOutro are elements declared after indTot, so on write they follow indTot.
            /// The attributes declared around them do not affect element order.
            /// </summary>
            [XmlElement(ElementName = "vDesc")] public string VDesc { get; set; }
            [XmlElement(ElementName = "vOutro")] public string VOutro { get; set; }
            [XmlAttribute(AttributeName = "idProd")] public string IdProd { get; set; }

            /// <summary>
            /// The devolucao_ attributes are plain text on prod. No date or number parsing happens
            /// here, so Devolucao_DtEmissao keeps the format of the source.
            /// </summary>
            [XmlAttribute(AttributeName = "devolucao_emitDoc")]
            public string Devolucao_EmitDoc { get; set; }

            [XmlAttribute(AttributeName = "devolucao_dtEmissao")]
            public string Devolucao_DtEmissao { get; set; }

            [XmlAttribute(AttributeName = "devolucao_idVale")]
            public string Devolucao_IdVale { get; set; }

            [XmlAttribute(AttributeName = "devolucao_serie")]
            public string Devolucao_Serie { get; set; }

            [XmlAttribute(AttributeName = "devolucao_venda")]
            public string Devolucao_Venda { get; set; }
        }

        [XmlRoot(ElementName = "total")]
        public class TotalZenlenexModel
        {
            /// <summary>
            /// ICMSTot is the only block read from total. Any other child of total is ignored on
            /// read.
            /// </summary>
            [XmlElement(ElementName = "ICMSTot")] public ICMSTotZenlenexModel ICMSTot { get; set; }
        }

        [XmlRoot(ElementName = "transp")]
        public class TranspZenlenexModel
        {
            /// <summary>
            /// modFrete is a child element, while idCadastro comes from an attribute of the transp
            /// tag.
            /// </summary>
            [XmlElement(ElementName = "modFrete")] public string ModFrete { get; set; }
            [XmlAttribute(AttributeName = "idCadastro")] public string IdCadastro { get; set; }
        }
    }
}
