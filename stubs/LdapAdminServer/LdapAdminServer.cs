// A small working replacement of the LdapAdminService directory service (a SOAP 1.1 server), for
// runs and tests on this machine. It answers searchEntry from a file of entries, one DN a line:
// result 0 when the base DN is among them, 32 (no such object) when not.
// Usage: LdapAdminServer.exe http://127.0.0.1:<port>/ <entries file>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace LdapAdminServer
{
    public class LdapAdminServer
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNamespace = "http://ldapadmin.services";
        private const string SearchEntryAction = "\"urn:searchEntry\"";
        private const int NoSuchObject = 32;

        private readonly HttpListener listener = new HttpListener();
        private readonly HashSet<string> entries;

        public LdapAdminServer(string prefix, string entriesFile)
        {
            entries = new HashSet<string>(File.ReadAllLines(entriesFile).Select(line => line.Trim()).Where(line => line.Length > 0),
                StringComparer.OrdinalIgnoreCase);
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                using (HttpListenerResponse response = context.Response)
                {
                    string body;
                    try
                    {
                        body = SearchEntry(context.Request);
                    }
                    catch (Exception ex)
                    {
                        response.StatusCode = 500;
                        body = "<soapenv:Fault><faultcode>soapenv:Client</faultcode><faultstring>" +
                            System.Security.SecurityElement.Escape(ex.Message) + "</faultstring></soapenv:Fault>";
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soapenv:Envelope xmlns:soapenv=\"" +
                        SoapNamespace + "\"><soapenv:Body>" + body + "</soapenv:Body></soapenv:Envelope>");
                    response.ContentType = "text/xml; charset=utf-8";
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        /// <summary>
        /// Answers one searchEntry request with the body of its response.
        /// </summary>
        private string SearchEntry(HttpListenerRequest request)
        {
            if (request.Headers["SOAPAction"] != SearchEntryAction)
            {
                throw new InvalidOperationException("Unknown SOAPAction " + request.Headers["SOAPAction"]);
            }
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(request.InputStream);
            XmlNamespaceManager names = new XmlNamespaceManager(document.NameTable);
            names.AddNamespace("soapenv", SoapNamespace);
            names.AddNamespace("ns", ServiceNamespace);
            XmlNode dn = document.SelectSingleNode("/soapenv:Envelope/soapenv:Body/ns:searchEntry/ns:dn", names);
            if (dn == null)
            {
                throw new InvalidOperationException("No searchEntry dn in the request");
            }
            int result = entries.Contains(dn.InnerText.Trim()) ? 0 : NoSuchObject;
            return "<ns:searchEntryResponse xmlns:ns=\"" + ServiceNamespace + "\"><ns:return><ns:result>" + result +
                "</ns:result></ns:return></ns:searchEntryResponse>";
        }

        public static void Main(string[] args)
        {
            LdapAdminServer server = new LdapAdminServer(args[0], args[1]);
            server.Start();
            Console.WriteLine("LdapAdminService stand-in listening on {0}", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
