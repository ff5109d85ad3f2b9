/*
 * Models a record whose properties map to character ranges through SysParse, built from a store
 * code and one moment in time.
 */
using System;
using JalviVan.Conversor.Service.Extensions.Attributes;

namespace JalviVan.Conversor.Model.Sys
{
    public class CabecalhoSysModel
    {
        [SysParse(Inicio = 0, Fim = 2)]
        public string Tipo { get; set; }
        [SysParse(Inicio = 2, Fim = 6)]
        public int Codigo { get; set; }
        [SysParse(Inicio = 6, Fim = 14)]
        public string DataInicial { get; set; }
        [SysParse(Inicio = 14, Fim = 22)]
        public string DataFinal { get; set; }

        public CabecalhoSysModel(int codLoja, DateTime dhMov) 
        {
            Codigo = codLoja;
            // The ddMMyyyy format always gives eight characters, exactly the width of each date
            // range, and both dates come from the same moment, so start and end are equal.
            DataFinal = dhMov.ToString("ddMMyyyy");
            DataInicial = dhMov.ToString("ddMMyyyy");
            Tipo = "00";
        }
    }
}
