// Stand-in for the maker's framework Zenlenex_Framework: GZip compression of the messages that
// the terminals and this program exchange.
using System.IO;
using System.IO.Compression;

namespace Zenlenex_Framework.Util
{
    public static class Zip
    {
        public static byte[] ComprimirArquivo(byte[] conteudo)
        {
            using (var saida = new MemoryStream())
            {
                using (var gzip = new GZipStream(saida, CompressionMode.Compress))
                    gzip.Write(conteudo, 0, conteudo.Length);

                return saida.ToArray();
            }
        }

        public static byte[] DescomprimirArquivo(byte[] conteudo)
        {
            using (var gzip = new GZipStream(new MemoryStream(conteudo), CompressionMode.Decompress))
            using (var saida = new MemoryStream())
            {
                gzip.CopyTo(saida);
                return saida.ToArray();
            }
        }
    }
}
