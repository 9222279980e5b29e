using System.Net;
using System.Text;

namespace RouterRedial.Common
{
    public static class HttpHelper
    {
        /// <summary>
        /// GETs url, or with isPost POSTs postDataStr to it as a form, and returns the body. A
        /// failed request throws.
        /// </summary>
        public static string GetHtml(string url, string postDataStr = null, bool isPost = false)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                if (isPost)
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    return client.UploadString(url, postDataStr);
                }
                return client.DownloadString(url);
            }
        }
    }
}
