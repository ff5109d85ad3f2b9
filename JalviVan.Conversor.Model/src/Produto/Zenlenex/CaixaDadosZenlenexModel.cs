/*
 * Holds one tbCaixaDados row for a register, with id, number, key and status as strings. IdCaixa
 * is the same column name that tbCaixaConfigs rows carry.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;

    [ZenlenexParse("tbCaixaDados")]
    public class CaixaDadosZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("cai_indStatus")]
        public string IndStatus { get; set; }
        [ZenlenexParse("cai_chave")]
        public string Chave { get; set; }
        [ZenlenexParse("cai_numCaixa")]
        public string NumCaixa { get; set; }
        [ZenlenexParse("cai_idCaixa")]
        public string IdCaixa { get; set; }
    }
}
