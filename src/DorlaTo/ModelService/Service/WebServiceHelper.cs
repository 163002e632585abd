using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace DorlaTo.ModelService.Service
{
    /// <summary>
    /// Calls one operation of a SOAP (rpc/encoded, as nusoap serves it) web service and returns the
    /// text of its return value.
    /// </summary>
    public static class WebServiceHelper
    {
        public static object InvokeWebService(string url, string className, string methodName, object[] args)
        {
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace ns = "urn:" + className;
            var call = new XElement(ns + methodName,
                (args ?? new object[0]).Select((a, i) => new XElement("arg" + i, a == null ? "" : a.ToString())));
            var envelope = new XDocument(new XElement(soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", soap.NamespaceName),
                new XElement(soap + "Body", call)));

            var request = (HttpWebRequest)System.Net.WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"" + ns.NamespaceName + "#" + methodName + "\"");
            byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            using (var stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);

            string answer;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                answer = reader.ReadToEnd();

            var responseBody = XDocument.Parse(answer).Descendants(soap + "Body").First();
            var fault = responseBody.Elements(soap + "Fault").FirstOrDefault();
            if (fault != null)
                throw new WebException((string)fault.Element("faultstring") ?? fault.Value);
            var result = responseBody.Elements().First().Elements().FirstOrDefault();
            return result == null ? string.Empty : result.Value;
        }
    }
}
