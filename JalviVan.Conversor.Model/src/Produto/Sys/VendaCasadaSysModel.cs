/*
 * Maps a fixed-width record for a combined sale of two products, with their quantities, a unit
 * value and a date range, into string properties by SysParse positions.
 */
namespace JalviVan.Conversor.Model.Produto.Sys
{
    using Service.Extensions.Attributes;

    public class VendaCasadaSysModel
    {
        /// <summary>
        /// Positions here begin at 1, and each following Inicio is one more than the previous Fim.
        /// </summary>
        [SysParse(Inicio = 1, Fim = 6)]
        public string Codigo { get; set; }
        [SysParse(Inicio = 7, Fim = 66)]
        public string Descricao { get; set; }

        [SysParse(Inicio = 67, Fim = 80)]
        public string Produto1 { get; set; }

        [SysParse(Inicio = 81, Fim = 94)]
        public string Produto2 { get; set; }

        [SysParse(Inicio = 95, Fim = 101)]
        public string Quantidade1 { get; set; }

        [SysParse(Inicio = 102, Fim = 108)]
        public string Quantidade2 { get; set; }

        [SysParse(Inicio = 109, Fim = 120)]
        public string ValorUnitario { get; set; }

        /// <summary>
        /// Both dates stay text; no date parsing happens in this model.
        /// </summary>
        [SysParse(Inicio = 121, Fim = 128)]
        public string DataInicial { get; set; }

        [SysParse(Inicio = 129, Fim = 136)]
        public string DataFinal { get; set; }

        /// <summary>
        /// Inicio and Fim are both 137 for Status.
        /// </summary>
        [SysParse(Inicio = 137, Fim = 137)]
        public string Status { get; set; }

    }
}
