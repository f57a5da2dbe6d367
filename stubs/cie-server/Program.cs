// Stand-in for the server's SOAP web service, which can't be had here. It serves only
// sendDeviceMessage: each request's token, device and message are printed as one line
// "token|device|message" and answered with return true. Any other operation gets a SOAP
// fault. The prefix is the first argument (http://localhost:8080/mbtcie/ by default); an
// https prefix takes its certificate from $HOME/.config/.mono/httplistener/PORT.cer and .pvk.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace com.mirolia.device.stubs
{
    static class Program
    {
        private const String soapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        static void Main(String[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://localhost:8080/mbtcie/");
            listener.Start();
            Console.WriteLine("listening on " + String.Join(" ", listener.Prefixes));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                String reply;
                try
                {
                    reply = answer(context.Request.InputStream);
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 500;
                    reply = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + escape(e.Message) + "</faultstring></soap:Fault>";
                }
                byte[] body = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"" + soapNs + "\"><soap:Body>" + reply + "</soap:Body></soap:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static String answer(Stream input)
        {
            XmlDocument request = new XmlDocument();
            request.Load(input);
            XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
            names.AddNamespace("soap", soapNs);
            XmlElement operation = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", names);
            if (operation == null || operation.LocalName != "sendDeviceMessage")
            {
                throw new InvalidOperationException("operation not served: " + (operation == null ? "none" : operation.LocalName));
            }
            Console.WriteLine(child(operation, "token") + "|" + child(operation, "device") + "|" + child(operation, "message"));
            return "<ns:sendDeviceMessageResponse xmlns:ns=\"" + operation.NamespaceURI + "\"><return>true</return></ns:sendDeviceMessageResponse>";
        }

        private static String child(XmlElement operation, String name)
        {
            XmlNode node = operation.SelectSingleNode("*[local-name()='" + name + "']");
            return node == null ? null : node.InnerText;
        }

        private static String escape(String text)
        {
            return System.Security.SecurityElement.Escape(text);
        }
    }
}
