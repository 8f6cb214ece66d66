// Stand-in for the mivenia support's debug service, for tries and tests: it answers the SOAP call
// Upload(fileName, content) over HTTP, stores each upload as a file in the folder it is given and
// answers true. Usage: mono DebugServiceHost.exe <folder> [prefix, default http://localhost:8091/]
namespace DebugServiceStandIn
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Xml.Linq;

    internal static class Program
    {
        private const string ServiceNamespace = "http://tempuri.org/";

        private const string Response =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
            + "<UploadResponse xmlns=\"" + ServiceNamespace + "\"><UploadResult>true</UploadResult></UploadResponse></soap:Body></soap:Envelope>";

        private static void Main(string[] args)
        {
            var folder = args[0];
            Directory.CreateDirectory(folder);

            var listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 1 ? args[1] : "http://localhost:8091/");
            listener.Start();
            Console.WriteLine("Debug service stand-in: uploads go to " + Path.GetFullPath(folder));

            while (true)
            {
                var context = listener.GetContext();
                XNamespace ns = ServiceNamespace;
                var upload = XDocument.Load(context.Request.InputStream).Descendants(ns + "Upload").FirstOrDefault();
                if (upload == null)
                {
                    context.Response.StatusCode = 400;
                    context.Response.Close();
                    continue;
                }

                var fileName = Path.GetFileName((string)upload.Element(ns + "fileName"));
                File.WriteAllBytes(Path.Combine(folder, fileName), Convert.FromBase64String((string)upload.Element(ns + "content")));
                Console.WriteLine("Received " + fileName);

                var body = Encoding.UTF8.GetBytes(Response);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
