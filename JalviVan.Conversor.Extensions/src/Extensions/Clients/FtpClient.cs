/*
 * Talks to an FTP server through WebRequest, after the fluent BaseAddress, AddUser and AddPassword
 * calls have set the server and credentials. Each operation builds a new request from BaseUrl plus
 * the given path and sends those credentials. Read, Move, Delete and ListFiles catch failures and
 * return null. Save lets exceptions propagate, and CreateDirectoryIfNotExists reports an existing
 * folder as false. Move calls CreateDirectoryIfNotExists before renaming, so the target folder is
 * made when it is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace JalviVan.Conversor.Extensions.Clients
{
    public class FtpClient
    {
        private Uri BaseUrl { get; set; }
        private string UserId { get; set; }
        private string Password { get; set; }

        public FtpClient()
        {
        }

        public FtpClient BaseAddress(Uri uri)
        {
            BaseUrl = uri;

            return this;
        }

        public FtpClient BaseAddress(string uri)
        {
            BaseUrl = new Uri("ftp://" + uri);

            return this;
        }

        public FtpClient AddUser(string user)
        {
            UserId = user;

            return this;
        }

        public FtpClient AddPassword(string password)
        {
            Password = password;

            return this;
        }

        /// <summary>
        /// Any failure returns null instead of throwing, so callers must check for null.
        /// </summary>
        public StreamReader Read(string path, string fileName, string ext = "txt")
        {
            // With path "in", fileName "a" and the default extension, the request targets
            // ".../in/a.txt". Create sits outside the try, so a malformed address still throws.
            var ftp = WebRequest.Create($"{BaseUrl}/{path}/{fileName}.{ext}");
            ftp.Method = WebRequestMethods.Ftp.DownloadFile;
            ftp.Credentials = new NetworkCredential(UserId, Password);

            try
            {
                // The reader wraps the response stream, so disposing it is left to the caller.
                return new StreamReader(ftp.GetResponse().GetResponseStream(), Encoding.Default);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public bool CreateDirectoryIfNotExists(string directory)
        {
            try
            {
                // Backslashes become slashes, so a directory such as "out\2" is requested as
                // "out/2".
                var ftp = (FtpWebRequest)WebRequest.Create($"{BaseUrl}/{directory.Replace(@"\", "/")}");
                ftp.Method = WebRequestMethods.Ftp.MakeDirectory;
                ftp.Credentials = new NetworkCredential(UserId, Password);

                // The response is disposed at once, because only the fact that the call succeeded
                // matters.
                using (_ = (FtpWebResponse)ftp.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException e)
            {
                // A server that refuses with "file unavailable" counts as an existing folder and
                // gives false; other web errors, with or without a response, are rethrown.
                if ((e.Response as FtpWebResponse)?.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    return false;
                }

                throw;
            }
        }

        public FtpWebResponse Save(string path, string content, string name, string extension)
        {
            // Unlike Read, nothing here is caught, so connection or server errors reach the
            // caller, who also owns the returned response.
            var ftp = (FtpWebRequest)WebRequest.Create($"{BaseUrl}/{path}/{name + "." + extension}");
            ftp.Method = WebRequestMethods.Ftp.UploadFile;
            ftp.Credentials = new NetworkCredential(UserId, Password);
            ftp.Proxy = null;
            ftp.KeepAlive = true;
            ftp.UseBinary = true;

            var bytes = Encoding.UTF8.GetBytes(content);

            // ContentLength is the UTF-8 byte count, not the character count: "é" is one character
            // but two bytes.
            ftp.ContentLength = bytes.Length;
            var requestStream = ftp.GetRequestStream();
            requestStream.Write(bytes, 0, bytes.Length);
            requestStream.Close();

            return ftp.GetResponse() as FtpWebResponse;
        }

        public FtpWebResponse Move(string sourcePath, string destinationPath)
        {
            try
            {
                // Path.GetDirectoryName can return backslash separators, as on Windows, and
                // CreateDirectoryIfNotExists turns them back into slashes.
                var directory = Path.GetDirectoryName(destinationPath);

                // The result is ignored, so an existing folder still lets the rename go ahead. A
                // rethrown web error lands in the catch below and yields null.
                CreateDirectoryIfNotExists(directory);

                var ftp = (FtpWebRequest)WebRequest.Create($"{BaseUrl}/{sourcePath}");
                ftp.Method = WebRequestMethods.Ftp.Rename;
                ftp.Credentials = new NetworkCredential(UserId, Password);
                // A RenameTo without a leading '/' is taken relative to the source file's folder.
                ftp.RenameTo = "/" + destinationPath;

                return (FtpWebResponse)ftp.GetResponse();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public FtpWebResponse Delete(string path)
        {
            try
            {
                var ftp = (FtpWebRequest)WebRequest.Create($"{BaseUrl}/{path}");
                ftp.Method = WebRequestMethods.Ftp.DeleteFile;
                ftp.Credentials = new NetworkCredential(UserId, Password);

                return (FtpWebResponse)ftp.GetResponse();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public List<string> ListFiles(string path)
        {
            try
            {
                var request = WebRequest.Create($"{BaseUrl}/{path}");
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Credentials = new NetworkCredential(UserId, Password);
                
                // Blocking on Result wraps failures in an AggregateException, which the general
                // catch still turns into null.
                var response = (FtpWebResponse) request.GetResponseAsync().Result;
                var streamReader = new StreamReader(response.GetResponseStream());

                var directories = streamReader.ReadToEnd();

                streamReader.Close();
                response.Close();

                // The listing is split on CRLF only, and entries ending in "." are dropped.
                // "a.txt\r\n.\r\n..\r\n" gives just ["a.txt"].
                return directories.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(x => !x.EndsWith(".")).ToList();
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
