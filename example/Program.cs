/*
 * Runs an endless HttpListener loop at the configured address and handles one request at a time on
 * the calling thread. Only the root path is served. For it, a new UID02113AUI is driven through
 * OnInit, Process and Render into a string that is sent back as UTF-8 HTML. Other paths get an
 * empty 404, and any exception gives a 500 carrying its message.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.UI;
using Ixlelin.UserPanel;

namespace Ixlelin.Example
{
    /// <summary>
    /// Serves the supplier screen in place of the framework's web host: each request's query string
    /// and posted form become one HttpRequest, which the page action takes as the host would hand it.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            String cAddress = "http://" + ConfigurationManager.AppSettings["Address"] + ":" + ConfigurationManager.AppSettings["Port"] + "/";
            HttpListener oListener = new HttpListener();
            oListener.Prefixes.Add(cAddress);
            oListener.Start();
            Console.WriteLine("UID02113A: " + cAddress + "?ZZLiveBlock=DEMO");
            while (true)
            {
                HttpListenerContext oContext = oListener.GetContext();
                Byte[] bPage = new Byte[0];
                try
                {
                    if (oContext.Request.Url.AbsolutePath != "/")
                    {
                        oContext.Response.StatusCode = 404;
                    }
                    else
                    {
                        String cQuery = oContext.Request.Url.Query.TrimStart('?');
                        using (StreamReader oReader = new StreamReader(oContext.Request.InputStream, Encoding.UTF8))
                        {
                            String cForm = oReader.ReadToEnd();
                            // The & is added only when both parts are non-empty: query a=1 and
                            // form b=2 give a=1&b=2, and either one alone is kept as it is.
                            cQuery += cQuery != "" && cForm != "" ? "&" + cForm : cForm;
                        }
                        StringWriter oPage = new StringWriter();
                        HttpContext.Current = new HttpContext(new HttpRequest("", cAddress, cQuery), new HttpResponse(oPage));
                        UID02113AUI oAction = new UID02113AUI();
                        oAction.OnInit(HttpContext.Current);
                        oAction.Process();
                        oAction.Render(new HtmlTextWriter(oPage));
                        bPage = Encoding.UTF8.GetBytes(oPage.ToString());
                        oContext.Response.ContentType = "text/html; charset=utf-8";
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    oContext.Response.StatusCode = 500;
                    bPage = Encoding.UTF8.GetBytes(ex.Message);
                }
                // This runs for every outcome: a 404 writes the still-empty array, and a 500
                // writes the exception message.
                oContext.Response.OutputStream.Write(bPage, 0, bPage.Length);
                // Closing sends the reply before the loop waits for the next request.
                oContext.Response.Close();
            }
        }
    }
}
