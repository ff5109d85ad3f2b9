/*
 * Number helpers: parsing plus addition, formatting a decimal string to a fixed number of places
 * with a dot separator, and turning text into a hash that is the same from run to run.
 */
using JalviVan.Conversor.Extensions.Attributes;
using Zenlenex_Framework.Util;
using System;
using System.Security.Cryptography;
using System.Text;

namespace JalviVan.Conversor.Utils
{
    public static class NumbersFunctions
    {
        public static decimal SumValue(this string valor, Decimal val)
            => decimal.Parse(valor) + val;

        public static string FormataDecimal(this string valor, int casas)
        {
            if (valor == null)
            {
                valor = "0.00";
            }

            // "F" formatting follows the current culture, so the Replace turns a comma decimal
            // separator into a dot.
            return Converte
                .CDecimal(valor, casas)
                .ToString("F" + casas.ToString())
                .Replace(",", ".");
        }

        public static int GetStableHash(string text)
        {
            using (var sha256 = SHA256.Create())
            {
                // The first four bytes are read as a UInt32 in machine byte order. The modulo
                // keeps the result non-negative: 4294967295 % 2147483647 gives 1.
                byte[] bytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(text));

                // Usa os 4 primeiros bytes para gerar um int
                return (int)(BitConverter.ToUInt32(bytes, 0) % int.MaxValue);
            }
        }
    }
}
