/*
 * Holds one tbCadastroRegimes row, pairing a regime id with its description as strings; the client
 * and employee conversions in this document write "1" into IdRegime.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;

    [ZenlenexParse("tbCadastroRegimes")]
    public class CadastroRegimesZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("cad_descRegime")]
        public string DescRegime { get; set; }
        [ZenlenexParse("cad_idRegime")]
        public string IdRegime { get; set; }
    }
}
