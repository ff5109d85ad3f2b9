/*
 * Holds one tbPagDados row describing a payment type with its id, description, modality and
 * transaction type, all as strings. IdPag is also a column of tbPagOpcoes rows.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;

    [ZenlenexParse("tbPagDados")]
    public class PagDadosZenlenexModal : PDVHelperModel
    {
        [ZenlenexParse("pag_tpTransacao")]
        public string TpTransacao { get; set; }
        [ZenlenexParse("pag_tpMod")]
        public string TpMod { get; set; }
        [ZenlenexParse("pag_descPag")]
        public string DescPag { get; set; }
        [ZenlenexParse("pag_idPag")]
        public string IdPag { get; set; }
    }
}
