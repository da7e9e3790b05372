/*
 * Posts text as UTF-8 text/plain to the URL given at construction, through one HttpClient shared
 * by every instance. 聊天 waits for and returns the reply body, while Lazy打印 runs 聊天 on the thread
 * pool, returns at once and discards the reply.
 */
using System.Net.Http;
using System.Text;

namespace DORVOLIO.Services
{
    /// <summary>
    /// 云打印: 把打印数据发送到打印中转服务器 (KMSServer_API)
    /// </summary>
    public class CloudPrintService
    {
        static readonly HttpClient http = new();
        private readonly string url;

        public CloudPrintService(object? owner, string url)
        {
            this.url = url;
        }

        /// <summary>
        /// 发送消息, 返回服务器的回答
        /// </summary>
        public string 聊天(string message)
        {
            using var response = http.PostAsync(url, new StringContent(message, Encoding.UTF8, "text/plain")).GetAwaiter().GetResult();
            return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// 后台发送打印数据
        /// </summary>
        public void Lazy打印(string message) => Task.Run(() => 聊天(message));
    }
}
