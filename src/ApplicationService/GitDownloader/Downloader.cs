using System.IO;
using System.IO.Compression;
using System.Net;

namespace ApplicationService.GitDownloader
{
    /// <summary>
    /// Fetches a module's release zip (http, https or file link) and unpacks it
    /// </summary>
    public static class Downloader
    {
        /// <summary>
        /// True when the release at link arrived in file
        /// </summary>
        public static bool DownloadFile(string link, string file)
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.DownloadFile(link, file);
                }

                return File.Exists(file);
            }
            catch
            {
                return false;
            }
        }

        public static void UnzipFile(string zipFile, string folder)
        {
            ZipFile.ExtractToDirectory(zipFile, folder);
        }
    }
}
