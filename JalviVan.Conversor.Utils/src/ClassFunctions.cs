/*
 * Extension helpers: a conversion cast resolved at run time, and UTF-8 encoding that turns null
 * into an empty array.
 */
using System.Text;

namespace JalviVan.Conversor.Utils
{
    public static class ClassFunctions
    {
        public static T UseOperator<T, U>(this U value)
        { return (T)(dynamic)value; }

        public static byte[] ToBytes(this string data) => Encoding.UTF8.GetBytes(data ?? "");
    }
}
