using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;

namespace MyHouse.API
{
    /// <summary>
    /// Client of the WebDAV picture store: writes (MKCOL, PUT, DELETE) with basic authentication,
    /// reads pictures from its visitor address without login.
    /// </summary>
    public class WebDav
    {
        readonly string url;
        readonly string authorization;

        public WebDav(string url, string userId, string pwd)
        {
            this.url = url.TrimEnd('/') + "/";
            authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userId + ":" + pwd));
        }

        /// <summary>
        /// Creates a folder; false where it could not (for example when it already stands).
        /// </summary>
        public bool CreateDir(string dir) => Send("MKCOL", dir.TrimEnd('/') + "/", new byte[0]);

        public bool Upload(string path, string localFile) => Send("PUT", path, File.ReadAllBytes(localFile));

        public bool DelFile(string path) => Send("DELETE", path, new byte[0]);

        bool Send(string method, string path, byte[] data)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.Authorization] = authorization;
                    client.UploadData(url + path, method, data);
                    return true;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads a picture from an address; null when it cannot.
        /// </summary>
        public static Image LoadPic(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return Image.FromStream(new MemoryStream(client.DownloadData(url)));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
