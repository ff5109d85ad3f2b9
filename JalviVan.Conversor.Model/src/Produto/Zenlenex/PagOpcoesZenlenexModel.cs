/*
 * Holds one tbPagOpcoes row that links a payment (IdPag) and a plan (IdPlano) to an account, a
 * product and a registration, with its own IdOpcao. Each id is a string with no conversion.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;

    [ZenlenexParse("tbPagOpcoes")]
    public class PagOpcoesZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("pag_idPag")]
        public string IdPag { get; set; }
        [ZenlenexParse("pag_idPlano")]
        public string IdPlano { get; set; }
        [ZenlenexParse("pag_idConta")]
        public string IdConta { get; set; }
        [ZenlenexParse("pag_idProdutoPag")]
        public string IdProdutoPag { get; set; }
        [ZenlenexParse("pag_idCadastroPag")]
        public string IdCadastroPag { get; set; }
        [ZenlenexParse("pag_idOpcao")]
        public string IdOpcao { get; set; }
    }
}
