/*
 * Holds one tbLojaConfigs row, a store-level configuration entry. It has the same columns as
 * tbCaixaConfigs under the loj_ prefix, but no register id.
 */
namespace JalviVan.Conversor.Model.Produto.Zenlenex
{
    using Extensions;
    using Extensions.Attributes;

    [ZenlenexParse("tbLojaConfigs")]
    public class LojaConfigsZenlenexModel : PDVHelperModel
    {
        [ZenlenexParse("loj_x005F_xOrdem")]
        public string XOrdem { get; set; }
        [ZenlenexParse("loj_x005F_xItemDropZenlenex")]
        public string XItemDropZenlenex { get; set; }
        [ZenlenexParse("loj_x005F_xTpTxtZenlenex")]
        public string XTpTxtZenlenex { get; set; }
        [ZenlenexParse("loj_x005F_xTpControle")]
        public string XTpControle { get; set; }
        [ZenlenexParse("loj_x005F_xAcresc")]
        public string XAcresc { get; set; }
        [ZenlenexParse("loj_x005F_xVmax")]
        public string XVmax { get; set; }
        [ZenlenexParse("loj_x005F_xVmin")]
        public string XVmin { get; set; }
        /// <summary>
        /// XVmax, XVmin and XWidth are strings like every other property, so no numeric parsing or
        /// range check happens here.
        /// </summary>
        [ZenlenexParse("loj_x005F_xWidth")]
        public string XWidth { get; set; }
        [ZenlenexParse("loj_x005F_xGrupoConfig")]
        public string XGrupoConfig { get; set; }
        /// <summary>
        /// VConfig carries the setting's value as text, whatever its kind.
        /// </summary>
        [ZenlenexParse("loj_vConfig")]
        public string VConfig { get; set; }
        [ZenlenexParse("loj_descConfig")]
        public string DescConfig { get; set; }
        [ZenlenexParse("loj_cod")]
        public string Cod { get; set; }
        [ZenlenexParse("loj_idConfig")]
        public string IdConfig { get; set; }
    }
}
