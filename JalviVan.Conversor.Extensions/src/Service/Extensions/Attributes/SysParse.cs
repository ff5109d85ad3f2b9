/*
 * Attribute with two settable integers, Inicio and Fim, and a Separacao character defaulting to
 * '0'.
 */
using System;

namespace JalviVan.Conversor.Service.Extensions.Attributes
{
    public class SysParse : Attribute
    {
        public int Inicio { get; set; }

        public int Fim { get; set; }

        public char Separacao { get; set; } = '0';
    }
}
