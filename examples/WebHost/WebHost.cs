using System;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    /// <summary>
    /// A small web server for the example site: an HttpListener on 127.0.0.1 hands each request to
    /// ASP.NET in the site's application domain, pages and their postbacks. Usage: WebHost.exe [port] [site root].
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
                string query = context.Request.Url.Query.TrimStart('?');
                byte[] form = new byte[0];
                if (context.Request.HasEntityBody)
                {
                    MemoryStream posted = new MemoryStream();
                    context.Request.InputStream.CopyTo(posted);
                    form = posted.ToArray();
                }
                byte[] body;
                try
                {
                    body = host.Process(page, query, context.Request.HttpMethod, context.Request.ContentType, form);
                }
                catch (AppDomainUnloadedException)
                {
                    // ASP.NET unloads the site's domain when its files change; serve from a new one.
                    host = (Program)ApplicationHost.CreateApplicationHost(typeof(Program), "/", root);
                    body = host.Process(page, query, context.Request.HttpMethod, context.Request.ContentType, form);
                }
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Runs one page in the site's domain and returns what it wrote; a POST hands on its form.
        /// </summary>
        public byte[] Process(string page, string query, string method, string contentType, byte[] form)
        {
            StringWriter output = new StringWriter();
            HttpRuntime.ProcessRequest(new Request(page, query, output, method, contentType, form));
            return System.Text.Encoding.UTF8.GetBytes(output.ToString());
        }

        /// <summary>
        /// A request with its method and, for a postback, its form.
        /// </summary>
        private class Request : SimpleWorkerRequest
        {
            private string method, contentType;
            private byte[] form;

            public Request(string page, string query, TextWriter output, string method, string contentType, byte[] form)
                : base(page, query, output)
            {
                this.method = method;
                this.contentType = contentType;
                this.form = form;
            }

            public override string GetHttpVerbName()
            {
                return this.method;
            }

            public override byte[] GetPreloadedEntityBody()
            {
                return this.form;
            }

            public override bool IsEntireEntityBodyIsPreloaded()
            {
                return true;
            }

            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderContentType)
                    return this.contentType;
                if (index == HeaderContentLength)
                    return this.form.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }
        }
    }
}
