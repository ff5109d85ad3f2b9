/*
 * Filesystem helpers over a directory path string. Lookup matches a file by a fragment of its
 * name, existence checks reuse that lookup, and reading opens the match. Saving writes bytes only
 * when the target folder already exists.
 */
using System.IO;
using System.Linq;

namespace JalviVan.Conversor.Utils
{
    public static class FileFunctions
    {
        public static FileInfo EncontrarArquivo(this string path, string nomeArquivo)
        {
            var directory = new DirectoryInfo(path ?? "");
            // The pattern matches any file whose name contains the fragment, so "nota" finds
            // "nota_01.xml". Only the first match comes back, and GetFiles does not guarantee an
            // order among several matches.
            return directory.GetFiles($"*{nomeArquivo}*.*").FirstOrDefault();
        }

        public static string LastPath(this string path)
        {
            // Splits on '/' only, so a backslash-separated path comes back whole.
            return path.Split('/').LastOrDefault();
        }

        public static bool ArquivoExiste(this string path, string nomeArquivo)
        {
            return EncontrarArquivo(path, nomeArquivo) != null;
        }

        public static StreamReader LerArquivo(this string path, string nome)
        {
            if (!ArquivoExiste(path, nome))
            {
                return null;
            }

            // The caller owns the returned reader and must dispose it. Null means no match was
            // found.
            return new StreamReader(EncontrarArquivo(path, nome).FullName);
        }

        public static void Salvar(this byte[] content, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            var directory = Path.GetDirectoryName(path);

            // A missing directory is not created. The write is skipped and nothing is reported to
            // the caller.
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                return;
            }

            System.IO.File.WriteAllBytes(path, content);
        }
    }
}
