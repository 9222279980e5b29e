using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RouterRedial.Common;
using System;
using System.Text.RegularExpressions;
using System.Threading;

namespace RouterRedial.RouterClass
{
    public class RouterHelper
    {
        private string URL_ROOT_PATH;
        private string RouterIp;
        private string Password;
        public RouterHelper(string _RouterIp, string _Password)
        {
            this.URL_ROOT_PATH = "";
            this.RouterIp = _RouterIp;
            this.Password = _Password;
        }

        public void LoginRouter()
        {
            string url = "http://" + this.RouterIp + "/api/system/user_login";
            string postDataStr = "pwd=" + this.Password;
            string html = HttpHelper.GetHtml(url, postDataStr, true);
            // Any occurrence of "errcode" in the login response counts as failure, even before the
            // token is looked for.
            if (html.IndexOf("errcode") != -1)
            {
                throw new Exception("errcode");
            }
            string pattern = "_root=(?<d>[0-9a-zA-Z]+);";
            // The captured token is kept as the path segment "/TOKEN" between the host and "/api"
            // in every later request, so LoginRouter must succeed before RouterIpv4 or Redial is
            // called.
            this.URL_ROOT_PATH = Regex.Match(html, pattern).Groups["d"].Value;
            if (string.IsNullOrEmpty(this.URL_ROOT_PATH))
            {
                throw new Exception("无法登录路由器");
            }
            this.URL_ROOT_PATH = "/" + this.URL_ROOT_PATH;
        }
        public string GetIpv4()
        {
            string text;
            // Blocks the calling thread until a non-empty address comes back, polling every 2000
            // ms with no retry limit.
            for (text = this.RouterIpv4(); text == ""; text = this.RouterIpv4())
            {
                Thread.Sleep(2000);
            }
            return text;
        }

        public string RouterIpv4()
        {
            string result;
            try
            {
                // Any network, parse or shape failure returns "", the same value as BindCount 0.
                // Callers therefore cannot tell an unreachable router from an unbound WAN.
                string url = "http://" + this.RouterIp + this.URL_ROOT_PATH + "/api/my_network/wanlist";
                string html = HttpHelper.GetHtml(url);
                JObject jobject = JsonConvert.DeserializeObject<JObject>(html);
                if ((int)jobject["BindCount"] == 0)
                {
                    result = "";
                }
                else
                {
                    result = (string)jobject["List"][0]["ip"];
                }
            }
            catch
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// pause is the wait in milliseconds between the wan_fix and wan_button calls. Every failure,
        /// including a non-zero errcode, is rethrown as one generic exception, so the router's
        /// errmsg does not reach the caller and false is never returned.
        /// </summary>
        public bool Redial(int pause)
        {
            bool result;
            try
            {
                string url = "http://" + this.RouterIp + this.URL_ROOT_PATH + "/api/my_network/wan_fix";
                string html = HttpHelper.GetHtml(url);
                JObject jobject = JsonConvert.DeserializeObject<JObject>(html);
                if ((int)jobject["errcode"] == 0)
                {
                    Thread.Sleep(pause);
                    url = "http://" + this.RouterIp + this.URL_ROOT_PATH + "/api/my_network/wan_button";
                    html = HttpHelper.GetHtml(url);
                    jobject = JsonConvert.DeserializeObject<JObject>(html);
                    if ((int)jobject["errcode"] != 0)
                    {
                        throw new Exception((string)jobject["errmsg"]);
                    }
                }
                else
                {
                    throw new Exception((string)jobject["errmsg"]);
                }
                result = true;
            }
            catch
            {
                throw new Exception("无法连接至路由器");
            }
            return result;
        }
    }
}
