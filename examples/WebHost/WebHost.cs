using System;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    /// <summary>
    /// A small web server for the example site: an HttpListener on 127.0.0.1 hands each request to
    /// ASP.NET in the site's application domain. Usage: WebHost.exe [port] [site root].
    /// </summary>
    public class Program : MarshalByRefObject
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            string root = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            Program host = (Program)ApplicationHost.CreateApplicationHost(typeof(Program), "/", root);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Serving " + root + " on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string page = context.Request.Url.AbsolutePath.TrimStart('/');
                if (page.Length == 0)
                    page = "Default.aspx";
                byte[] body;
                try
                {
                    body = host.Process(page, context.Request.Url.Query.TrimStart('?'));
                }
                catch (AppDomainUnloadedException)
                {
                    // ASP.NET unloads the site's domain when its files change; serve from a new one.
                    host = (Program)ApplicationHost.CreateApplicationHost(typeof(Program), "/", root);
                    body = host.Process(page, context.Request.Url.Query.TrimStart('?'));
                }
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Runs one page in the site's domain and returns what it wrote.
        /// </summary>
        public byte[] Process(string page, string query)
        {
            StringWriter output = new StringWriter();
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, output));
            return System.Text.Encoding.UTF8.GetBytes(output.ToString());
        }
    }
}
