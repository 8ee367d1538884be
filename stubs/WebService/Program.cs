// Stand-in for the add-in's web service (ExcelAddinWS, SOAP 1.1, document/literal): an HttpListener
// program on the port given as its argument that answers GetStuDataTemplate and GetSchoolName from
// schools.xml beside it. It listens on host *, so it also answers requests sent to it as an HTTP proxy.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace WebService
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ws = "http://exceladdin.schooldata.example";

        public static void Main(string[] args)
        {
            var schools = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schools.xml")).Root.Elements("School").ToList();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("ExcelAddinWS stand-in listening on port " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                XElement school = schools.FirstOrDefault(s => (string)s.Attribute("Code") == (string)call.Element(Ws + "addInCode"));
                // An unknown code gets no name (no result element: the client returns null) and an empty template.
                XElement result = null;
                if (call.Name.LocalName == "GetSchoolName" && school != null)
                    result = new XElement(Ws + "GetSchoolNameResult", (string)school.Attribute("Name"));
                else if (call.Name.LocalName == "GetStuDataTemplate")
                    result = new XElement(Ws + "GetStuDataTemplateResult", school == null ? null : school.Elements("Row").Select(row =>
                        new XElement(Ws + "StudentDataFilterRowBO", row.Attributes().Select(a => new XElement(Ws + a.Name.LocalName, a.Value)))));
                var envelope = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                    new XElement(Soap + "Body",
                        new XElement(Ws + (call.Name.LocalName + "Response"), new XAttribute("xmlns", Ws.NamespaceName), result))));
                byte[] body = Encoding.UTF8.GetBytes(envelope.ToString());
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
                Console.WriteLine(call.Name.LocalName + "(" + (string)call.Element(Ws + "addInCode") + ") via " + context.Request.RawUrl);
            }
        }
    }
}
