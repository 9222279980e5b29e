// Stand-in for the fibre modem's web API, which can't be had here: it answers what RouterHelper
// asks and nothing more. Usage: Modem.exe LISTEN_ADDRESS PASSWORD WAN_IP [WAN_IP ...]
// It listens on port 80 of LISTEN_ADDRESS (or on the port the address names); the first WAN
// address is the current one, and each redial moves to the next, wrapping.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Modem
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string password = args[1];
            int current = 2;
            bool up = true;
            string token = null;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + args[0] + "/");
            listener.Start();
            Console.WriteLine("modem listening on " + args[0] + ", WAN address " + args[current]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath;
                string body = "{\"errcode\":1,\"errmsg\":\"unknown request\"}";
                if (path == "/api/system/user_login")
                {
                    string form = new StreamReader(context.Request.InputStream).ReadToEnd();
                    if (form == "pwd=" + password)
                    {
                        token = Guid.NewGuid().ToString("N");
                        body = "{\"result\":\"ok\",\"cookie\":\"_root=" + token + ";\"}";
                    }
                    else
                    {
                        body = "{\"errcode\":1,\"errmsg\":\"wrong password\"}";
                    }
                }
                else if (token != null && path == "/" + token + "/api/my_network/wanlist")
                {
                    body = up ? "{\"BindCount\":1,\"List\":[{\"ip\":\"" + args[current] + "\"}]}" : "{\"BindCount\":0,\"List\":[]}";
                }
                else if (token != null && path == "/" + token + "/api/my_network/wan_fix")
                {
                    up = false;
                    body = "{\"errcode\":0}";
                }
                else if (token != null && path == "/" + token + "/api/my_network/wan_button")
                {
                    up = true;
                    current = current + 1 < args.Length ? current + 1 : 2;
                    body = "{\"errcode\":0}";
                    Console.WriteLine("redialled, WAN address " + args[current]);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
