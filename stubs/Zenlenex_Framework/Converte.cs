// Stand-in for the maker's framework Zenlenex_Framework (not served by any registry): only the
// conversions that this program calls, written from what its callers hand over and expect back.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Zenlenex_Framework.Util
{
    /// <summary>
    /// Lenient conversions: a value that is not a number, date or Guid gives 0, "", null or
    /// DateTime.MinValue instead of throwing.
    /// </summary>
    public static class Converte
    {
        public static string CString(object valor) => valor?.ToString() ?? "";

        public static string ParseString(this object valor) => CString(valor);

        /// <summary>
        /// Reads '.' or ',' as the decimal separator; when both appear, the last one is the
        /// decimal separator and the other groups thousands.
        /// </summary>
        private static decimal? Numero(object valor)
        {
            if (valor == null || valor is DateTime)
                return null;

            if (!(valor is string) && valor is IConvertible)
            {
                try { return Convert.ToDecimal(valor, CultureInfo.InvariantCulture); }
                catch { return null; }
            }

            var texto = CString(valor).Trim();
            var decimalSep = texto.LastIndexOf('.') > texto.LastIndexOf(',') ? "." : ",";
            texto = texto.Replace(decimalSep == "." ? "," : ".", "").Replace(decimalSep, ".");

            return decimal.TryParse(texto, NumberStyles.Number, CultureInfo.InvariantCulture, out var numero)
                ? numero
                : (decimal?)null;
        }

        public static decimal ToDecimal(this object valor) => Numero(valor) ?? 0M;

        public static decimal ToDecimal(this object valor, int casas)
            => Math.Round(ToDecimal(valor), casas, MidpointRounding.AwayFromZero);

        public static decimal CDecimal(object valor, int casas) => ToDecimal(valor, casas);

        public static int? CIntNullable(object valor)
        {
            var numero = Numero(valor);
            if (numero == null || numero > int.MaxValue || numero < int.MinValue)
                return null;

            return (int)decimal.Truncate(numero.Value);
        }

        public static int ToInt(this object valor) => CIntNullable(valor) ?? 0;

        public static int CInt(object valor) => ToInt(valor);

        public static long ToLong(this object valor)
        {
            var numero = Numero(valor);
            return numero == null || numero > long.MaxValue || numero < long.MinValue ? 0L : (long)decimal.Truncate(numero.Value);
        }

        /// <summary>
        /// Reads the records' "ddMMyyyy" dates and "HHmm" hours, ISO dates (with or without an
        /// offset) and dates written in the current culture. An offset date keeps its own clock
        /// time unless converterParaLocal asks for this machine's time zone.
        /// </summary>
        public static DateTime? CDate(object valor, bool converterParaLocal)
        {
            if (valor is DateTime data)
                return data;

            var texto = CString(valor).Trim();
            if (texto.Length == 0)
                return null;

            if (DateTime.TryParseExact(texto, new[] { "ddMMyyyy", "HHmm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var exata))
                return exata;

            if (Regex.IsMatch(texto, @"^\d{4}-\d{2}-\d{2}")
                && DateTimeOffset.TryParse(texto, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var iso))
                return converterParaLocal ? iso.LocalDateTime : iso.DateTime;

            if (DateTime.TryParse(texto, CultureInfo.CurrentCulture, DateTimeStyles.None, out var cultura))
                return cultura;

            return null;
        }

        public static DateTime ToDate(this object valor, bool converterParaLocal = false)
            => CDate(valor, converterParaLocal) ?? DateTime.MinValue;

        public static Guid? ToGuid(this object valor)
            => Guid.TryParse(CString(valor).Trim(), out var guid) ? guid : (Guid?)null;

        public static Guid? CGuid(object valor) => ToGuid(valor);
    }
}
