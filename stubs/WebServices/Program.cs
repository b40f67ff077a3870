// Stands in for the web servers the program calls (update-IP service, SMS gateway, web-customer link):
// one loopback HttpListener on the port given on the command line, handing each request to the service
// that its last path segment names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace WebServices
{
    public static class Program
    {
        public static int Main(string[] pArgs)
        {
            int lPort;
            if (pArgs.Length < 1 || !int.TryParse(pArgs[0], out lPort))
            {
                Console.Error.WriteLine("usage: mono WebServices.exe PORT");
                return 1;
            }

            var lPrefix = string.Format("http://127.0.0.1:{0}/", lPort);
            var lListener = new HttpListener();
            lListener.Prefixes.Add(lPrefix);
            lListener.Start();
            Console.WriteLine("listening on " + lPrefix);

            var lUpdateIp = new UpdateIp();
            var lSms = new Sms();
            var lWebCustomer = new WebCustomer();

            while (true)
            {
                var lContext = lListener.GetContext();
                string lAnswer;
                try
                {
                    var lParameters = GetParameters(lContext.Request);
                    var lPath = lContext.Request.Url.AbsolutePath.TrimEnd('/');
                    var lName = lPath.Substring(lPath.LastIndexOf('/') + 1).ToLowerInvariant();
                    var lAddress = lContext.Request.RemoteEndPoint.Address.ToString();

                    if (lName == "saveip.php") lAnswer = lUpdateIp.SaveIp(lParameters, lAddress);
                    else if (lName == "getinfo.php") lAnswer = lUpdateIp.GetInfo(lParameters);
                    else if (lName == "sms") lAnswer = lSms.Send(lParameters);
                    else if (lName == "webcustomer") lAnswer = lWebCustomer.Answer(lParameters);
                    else
                    {
                        lContext.Response.StatusCode = 404;
                        lAnswer = "";
                    }
                }
                catch (Exception ex)
                {
                    lContext.Response.StatusCode = 500;
                    lAnswer = ex.Message;
                }
                Console.WriteLine("{0} {1} -> {2}", lContext.Request.HttpMethod, lContext.Request.RawUrl, lAnswer);

                var lBytes = Encoding.UTF8.GetBytes(lAnswer);
                lContext.Response.ContentType = "text/plain; charset=utf-8";
                lContext.Response.ContentLength64 = lBytes.Length;
                lContext.Response.OutputStream.Write(lBytes, 0, lBytes.Length);
                lContext.Response.Close();
            }
        }

        /// <summary>
        /// The query's parameters, and a form-encoded POST body's, decoded as UTF-8 ("+" stays "+":
        /// the program escapes its values with Uri.EscapeUriString, which leaves "+" as it is).
        /// </summary>
        private static Dictionary<string, string> GetParameters(HttpListenerRequest pRequest)
        {
            var lResult = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var lRaw = pRequest.RawUrl;
            AddParameters(lResult, lRaw.IndexOf('?') >= 0 ? lRaw.Substring(lRaw.IndexOf('?') + 1) : "");

            if (pRequest.HasEntityBody && (pRequest.ContentType ?? "").StartsWith("application/x-www-form-urlencoded"))
            {
                using (var lReader = new StreamReader(pRequest.InputStream, Encoding.UTF8))
                {
                    AddParameters(lResult, lReader.ReadToEnd().Replace('+', ' '));
                }
            }
            return lResult;
        }

        private static void AddParameters(Dictionary<string, string> pResult, string pQuery)
        {
            foreach (var lPair in pQuery.Split('&'))
            {
                if (lPair.Length == 0) continue;
                var lPosition = lPair.IndexOf('=');
                var lKey = Uri.UnescapeDataString(lPosition >= 0 ? lPair.Substring(0, lPosition) : lPair);
                pResult[lKey] = lPosition >= 0 ? Uri.UnescapeDataString(lPair.Substring(lPosition + 1)) : "";
            }
        }
    }
}
