/*
 * Holds one integration entry: a reference, a start date, an end date, a pending flag and the date
 * of the last receipt.
 */
using System;

namespace JalviVan.Conversor.Model.Config
{
    public class IntegracaoModel
    {
        public string Referencia { get; set; }
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public bool Pendente { get; set; }
        public DateTime DataUltimoRecebimento { get; set; }
    }
}
