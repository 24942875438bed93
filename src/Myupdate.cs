/*
 * Downloads text with an HTTP GET that has a 20-second timeout and returns the whole response
 * body; Checkupdate simply applies this to a fixed update URL.
 */
using System.Net;
using System.IO;

namespace cysafen.lib
{
    /// <summary>
    /// update更新
    /// </summary>
    class Myupdate
    {
        public static string Checkupdate()
        {
            // Returns the raw body unparsed; failures from GetResponse, such as a timeout or an
            // error status, surface as a WebException to the caller.
            return myGet("https://admin.update-host.example/update_app/update.json");
        }

        /// <summary>
        /// get的封装
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string myGet(string url)
        {
            //申明HttpWebRequest对象
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            //设置超时时间
            httpWebRequest.Timeout = 20000;
            //设置内容类型
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            //获得http响应
            using HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse();
            using StreamReader reader = new StreamReader(response.GetResponseStream());
            //读取内容
            string result = reader.ReadToEnd();
            //关闭对象
            reader.Close();
            // The using declarations dispose the reader and the response when the method returns.
            return result;
        }
    }
}
