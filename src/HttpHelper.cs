using System.Net;
using System.Text;

namespace App
{
    /// <summary>
    /// 与管理服务器通信；请求失败时抛出异常
    /// </summary>
    public class HttpHelper
    {
        public string HttpGet(string url)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString(url);
            }
        }

        public string HttpPost(string url, string json)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(url, json);
            }
        }

        public string HttpHead(string url)
        {
            var request = WebRequest.Create(url);
            request.Method = "HEAD";
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                return response.StatusCode.ToString();
            }
        }
    }
}
