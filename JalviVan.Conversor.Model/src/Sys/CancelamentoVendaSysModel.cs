/*
 * Maps each part of a sale-cancellation line to a character range through SysParse; each Fim
 * equals the next Inicio, so the fields tile positions 0 to 188 without gaps or overlap.
 */
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Sys
{
    public class CancelamentoVendaSysModel
    {
        /// <summary>
        /// Unlike the header model, Tipo has no preset value, so whoever fills the instance must
        /// supply it.
        /// </summary>
        [SysParse(Inicio = 0, Fim = 2)]
        public string Tipo { get; set; }
        [SysParse(Inicio = 2, Fim = 6)]
        public string Loja { get; set; }
        [SysParse(Inicio = 6, Fim = 9)]
        public string Caixa { get; set; }
        [SysParse(Inicio = 9, Fim = 13)]
        public string Operador { get; set; }
        [SysParse(Inicio = 13, Fim = 19)]
        public string Sequencial { get; set; }
        [SysParse(Inicio = 19, Fim = 27)]
        public string DataVenda { get; set; }
        [SysParse(Inicio = 27, Fim = 33)]
        public string SequencialVenda { get; set; }
        [SysParse(Inicio = 33, Fim = 39)]
        public string Funcionario { get; set; }
        [SysParse(Inicio = 39, Fim = 45)]
        public string Operador2 { get; set; }
        [SysParse(Inicio = 45, Fim = 55)]
        public string NumeroDaNota { get; set; }
        [SysParse(Inicio = 55, Fim = 58)]
        public string SerieDaNota { get; set; }
        /// <summary>
        /// ChaveDaNota spans 50 characters, from 58 to 108, the widest field in the record.
        /// </summary>
        [SysParse(Inicio = 58, Fim = 108)]
        public string ChaveDaNota { get; set; }
        [SysParse(Inicio = 108, Fim = 128)]
        public string ProtocoloDaNota { get; set; }
        [SysParse(Inicio = 128, Fim = 156)]
        public string DigestValue { get; set; }
        [SysParse(Inicio = 156, Fim = 181)]
        public string DataHoraEmissao { get; set; }
        [SysParse(Inicio = 181, Fim = 186)]
        public string VersaoNFCe { get; set; }
        /// <summary>
        /// FormatoDANFE and CodigoImpressora each take a single character.
        /// </summary>
        [SysParse(Inicio = 186, Fim = 187)]
        public string FormatoDANFE { get; set; }
        [SysParse(Inicio = 187, Fim = 188)]
        public string CodigoImpressora { get; set; }
        /// <summary>
        /// Leaves every field null, ready to be set property by property.
        /// </summary>
        public CancelamentoVendaSysModel()
        {

        }
    }
}
