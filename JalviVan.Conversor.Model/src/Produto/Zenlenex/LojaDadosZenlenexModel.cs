/*
 * Holds one tbLojaDados row with the store's identification, address and contact fields, each a
 * string paired with a column name through ZenlenexParse. Its address properties (Xlgr, Nro, Xcpl,
 * Xbairro, Cmun, Xmun, Cep) use the same names as CadastroDadosZenlenexModel, though Xnome is
 * spelled with a lower-case n here.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;

    [ZenlenexParse("tbLojaDados")]
    public class LojaDadosZenlenexModel : PDVHelperModel
    {
       
        [ZenlenexParse("loj_site")]
        public string Site { get; set; }
        [ZenlenexParse("loj_email")]
        public string Email { get; set; }
        /// <summary>
        /// Crt, Site and Email have no counterpart in the registration model.
        /// </summary>
        [ZenlenexParse("loj_crt")]
        public string Crt { get; set; }
        [ZenlenexParse("loj_fone")]
        public string Fone { get; set; }
        [ZenlenexParse("log_uf")]
        public string Uf { get; set; }
        [ZenlenexParse("loj_x005F_xMun")]
        public string Xmun { get; set; }
        [ZenlenexParse("loj_cMun")]
        public string Cmun { get; set; }
        [ZenlenexParse("loj_x005F_xBairro")]
        public string Xbairro { get; set; }
        [ZenlenexParse("loj_x005F_xCpl")]
        public string Xcpl { get; set; }
        [ZenlenexParse("loj_nro")]
        public string Nro { get; set; }
        [ZenlenexParse("loj_x005F_xLgr")]
        public string Xlgr { get; set; }
        [ZenlenexParse("loj_cep")]
        public string Cep { get; set; }
        [ZenlenexParse("loj_fant")]
        public string Fant { get; set; }
        [ZenlenexParse("loj_x005F_xNome")]
        public string Xnome { get; set; }
        [ZenlenexParse("loj_ie")]
        public string Ie { get; set; }
        [ZenlenexParse("loj_doc")]
        public string Doc { get; set; }
        [ZenlenexParse("loj_idLoja")]
        public string IdLoja { get; set; }
    }
}
