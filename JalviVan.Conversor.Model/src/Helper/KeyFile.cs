/*
 * Pairs a string key with a StreamReader. The class itself never opens, reads or disposes the
 * reader.
 */
using System.IO;

namespace JalviVan.Conversor.Model.Helper
{
    public class KeyFile
    {
        public KeyFile(string key, StreamReader value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }
        public StreamReader Value { get; set; }
    }
}
