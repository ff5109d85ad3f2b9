/*
 * Attribute that stores one name string, given through its constructor and read-only afterwards.
 */
using System;

namespace JalviVan.Conversor.Extensions.Attributes
{
    public class ZenlenexParse : Attribute
    {
        public ZenlenexParse(string nome)
        {
            Nome = nome;
        }

        public string Nome { get; private set; }
    }
}
