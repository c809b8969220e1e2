/*
 * Sends HTTP requests for the client and returns the response bodies as text. Posts share one
 * cookie jar, so a cookie set by one response goes out with later posts. Post form-encodes UTF-8
 * data and strips a surrounding pair of quotes from the reply. GetTxt issues a browser-like GET
 * and decodes the reply as GB2312. Both methods turn any exception into an empty string.
 */
using System;
using System.Net;
using System.Text;
using System.IO;


class HttpHelper
{
    #region 获取HTTP响应对象

    /// <summary>
    /// The container is created lazily on the first read of ClientCookie. Assigning null makes the
    /// next read start a fresh jar with no cookies.
    /// </summary>
    private static CookieContainer _clientCookie;
    public static CookieContainer ClientCookie
    {
        get
        {
            if (null == _clientCookie)
            {
                _clientCookie = new CookieContainer();
            }
            return _clientCookie;
        }
        set
        {
            _clientCookie = value;
        }
    }


    /// <summary>
    /// Callers cannot tell a failed request from an empty reply, since both come back as an empty
    /// string.
    /// </summary>
    public static string Post(string url, string indata)
    {
        try
        {
            string strOutdata = "";
            HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(url);
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] inbuf = encoding.GetBytes(indata);
            myReq.ContentType = "application/x-www-form-urlencoded";
            // The length comes from the UTF-8 byte count, not indata.Length, because multibyte
            // characters take several bytes. For example, "a=中" is 3 characters but 5 bytes.
            myReq.ContentLength = inbuf.Length;
            myReq.Method = "POST";
            myReq.CookieContainer = ClientCookie;
            Stream sw = myReq.GetRequestStream();
            sw.Write(inbuf, 0, inbuf.Length);
            sw.Close();
            HttpWebResponse response = (HttpWebResponse)myReq.GetResponse();

            StreamReader recvStream = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
            strOutdata = recvStream.ReadToEnd();

            recvStream.Close();

            //去掉双引号
            if (strOutdata.StartsWith("\"") && strOutdata.EndsWith("\"")) strOutdata = strOutdata.Substring(1, strOutdata.Length - 2);

            return strOutdata;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }


    /// <summary>
    /// Method is left at its default, GET, so a caller needing POST must set it and write the body
    /// itself.
    /// </summary>
    public static HttpWebRequest GetHttpWebRequest(string uri)
    {
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);

        req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
        req.ContentType = "application/x-www-form-urlencoded";
        req.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
        req.KeepAlive = true;
        req.Headers.Set("Accept-Language", "zh-cn");
        return req;
    }

    #endregion
        public static string GetTxt(string url)
    {
        try
        {
            var req = GetHttpWebRequest(url);
            var resp = req.GetResponse();
            // The body is decoded as GB2312 whatever charset the response declares.
            var streamReader = new StreamReader(resp.GetResponseStream(), Encoding.GetEncoding("gb2312"));
            string source = streamReader.ReadToEnd();
            streamReader.Close();
            return source;
        }
        catch
        {
            return string.Empty;
        }
    }
}
