/*
 * Holds one tbCaixaConfigs row, a configuration entry tied to a register through IdCaixa. Its
 * columns repeat those of tbLojaConfigs with the cai_ prefix in place of loj_. Apart from IdCaixa,
 * the two classes therefore share every property name.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;

    [ZenlenexParse("tbCaixaConfigs")]
    public class CaixaConfigsZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("cai_idCaixa")]
        public string IdCaixa { get; set; }
        [ZenlenexParse("cai_x005F_xOrdem")]
        public string XOrdem { get; set; }
        [ZenlenexParse("cai_x005F_xItemDropZenlenex")]
        public string XItemDropZenlenex { get; set; }
        [ZenlenexParse("cai_x005F_xTpTxtZenlenex")]
        public string XTpTxtZenlenex { get; set; }
        [ZenlenexParse("cai_x005F_xTpControle")]
        public string XTpControle { get; set; }
        [ZenlenexParse("cai_x005F_xAcresc")]
        public string XAcresc { get; set; }
        /// <summary>
        /// XVmax and XVmin are plain text; no check between them or against VConfig happens in this
        /// model.
        /// </summary>
        [ZenlenexParse("cai_x005F_xVmax")]
        public string XVmax { get; set; }
        [ZenlenexParse("cai_x005F_xVmin")]
        public string XVmin { get; set; }
        [ZenlenexParse("cai_x005F_xWidth")]
        public string XWidth { get; set; }
        [ZenlenexParse("cai_x005F_xGrupoConfig")]
        public string XGrupoConfig { get; set; }
        /// <summary>
        /// VConfig holds the configured value as a string, whatever kind of setting it is.
        /// </summary>
        [ZenlenexParse("cai_vConfig")]
        public string VConfig { get; set; }
        [ZenlenexParse("cai_descConfig")]
        public string DescConfig { get; set; }
        [ZenlenexParse("cai_cod")]
        public string Cod { get; set; }
        [ZenlenexParse("cai_idConfig")]
        public string IdConfig { get; set; }
    }
}
