// Stands in for the CalveTix back-end MobileServices_2_2.asmx: a SOAP 1.1 server over HttpListener on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using CalveTix.Droid.AppService;

namespace CalveTix.Server
{
    /// <summary>
    /// Answers the operations of the MobileServices_2_2 client. Requests are read and answers written with the
    /// client's own message shapes (its SoapDocumentMethod methods), so what one side writes the other reads.
    /// Each operation is the method of Operations with the same name; its parameters are taken by name.
    /// </summary>
    public class Server
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        class Operation
        {
            public MethodInfo Contract, Handler;
            public XmlSerializer Request, Response;
        }

        /// <summary>The operations by SOAPAction, read once from the client's methods.</summary>
        static readonly Lazy<Dictionary<string, Operation>> operations = new Lazy<Dictionary<string, Operation>>(ReadOperations);
        readonly Operations handlers;
        HttpListener listener;
        Thread loop;
        volatile bool stopping;

        public int Port { get; private set; }

        public Server(string seedPath = null)
        {
            var seed = Seed.Load(seedPath ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
            handlers = new Operations(seed);
            responseDelay = seed.ResponseDelay;
        }

        /// <summary>How long each answer takes (ms), as a real back-end's does.</summary>
        readonly int responseDelay;

        static Dictionary<string, Operation> ReadOperations()
        {
            var operations = new Dictionary<string, Operation>();
            var importer = new XmlReflectionImporter("http://tempuri.org/");
            string Or(string given, string otherwise) => string.IsNullOrEmpty(given) ? otherwise : given;
            foreach (var method in typeof(MobileServices_2_2).GetMethods())
            {
                var soap = method.GetCustomAttribute<SoapDocumentMethodAttribute>();
                var handler = typeof(Operations).GetMethod(method.Name);
                if (soap == null || handler == null)
                    continue;
                var ns = Or(soap.RequestNamespace, "http://tempuri.org/");
                var parameters = method.GetParameters().Select(p => new XmlReflectionMember { MemberName = p.Name, MemberType = p.ParameterType, XmlAttributes = new XmlAttributes(p) }).ToArray();
                var result = new[] { new XmlReflectionMember { MemberName = method.Name + "Result", MemberType = method.ReturnType, XmlAttributes = new XmlAttributes(method.ReturnParameter) } };
                // One pair at a time: mappings of the same members (every request with only authorisationRequirements) share a key.
                var serializers = XmlSerializer.FromMappings(new XmlMapping[]
                {
                    importer.ImportMembersMapping(Or(soap.RequestElementName, method.Name), ns, parameters, true),
                    importer.ImportMembersMapping(Or(soap.ResponseElementName, method.Name + "Response"), Or(soap.ResponseNamespace, ns), result, true)
                });
                operations[soap.Action] = new Operation { Contract = method, Handler = handler, Request = serializers[0], Response = serializers[1] };
            }
            return operations;
        }

        /// <summary>Listens on 127.0.0.1:port (0 takes a free port) and answers requests one after another.</summary>
        public void Start(int port = 0)
        {
            _ = operations.Value;
            if (port == 0)
            {
                var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener = new HttpListener();
            // Only loopback prefixes are registered, so unlike a deployed service this stub cannot
            // be reached from another machine.
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            stopping = false;
            loop = new Thread(Listen) { IsBackground = true, Name = "CalveTix.Server" };
            loop.Start();
        }

        public void Stop()
        {
            stopping = true;
            listener?.Close();
            loop?.Join(5000);
        }

        void Listen()
        {
            while (!stopping)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) when (stopping)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    continue;
                }
                // Each request is answered on this one thread before the next is taken, so a slow
                // answer holds up the rest, whereas an ASMX service under IIS answers requests
                // side by side.
                Answer(context);
            }
        }

        void Answer(HttpListenerContext context)
        {
            string body;
            var status = 200;
            try
            {
                body = Answer(context.Request.Headers["SOAPAction"], context.Request.InputStream);
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null)
                    e = e.InnerException;
                status = 500;
                var fault = e as Fault ?? new Fault("Server", "Server was unable to process request. ---> " + e.Message);
                body = Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:" + fault.Code);
                    w.WriteElementString("faultstring", fault.Message);
                    w.WriteElementString("detail", "");
                    w.WriteEndElement();
                });
            }
            try
            {
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // The caller has gone: nothing to answer.
            }
        }

        /// <summary>Reads one SOAP request and returns the answer envelope; throws Fault when it can't.</summary>
        string Answer(string soapAction, Stream input)
        {
            var action = (soapAction ?? "").Trim('"');
            // Only the SOAPAction header picks the operation, whatever the URL path or HTTP
            // method, so unlike ASMX a GET such as ?wsdl gets no WSDL or help page, only this
            // Client fault.
            if (!operations.Value.TryGetValue(action, out var op))
                throw new Fault("Client", $"Server did not recognize the value of HTTP Header SOAPAction: {action}.");
            object[] args;
            try
            {
                var document = new XmlDocument();
                document.Load(input);
                var request = document.DocumentElement?["Body", SoapNs]?.ChildNodes.OfType<XmlElement>().FirstOrDefault()
                    ?? throw new XmlException("The request has no SOAP body.");
                args = (object[])op.Request.Deserialize(new XmlNodeReader(request));
            }
            catch (Exception e) when (e is XmlException || e is InvalidOperationException)
            {
                throw new Fault("Client", "Server was unable to read request. ---> " + (e.InnerException ?? e).Message);
            }
            var names = op.Contract.GetParameters().Select(p => p.Name).ToList();
            object Arg(string name) => names.IndexOf(name) is int i && i >= 0 ? args[i] : null;

            handlers.Authorise(op.Contract.Name, Arg("authorisationRequirements") as AuthorisationRequirements);
            var result = op.Handler.Invoke(handlers, op.Handler.GetParameters()
                .Select(p => Arg(p.Name) ?? (p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null)).ToArray());
            // The seed's fixed ResponseDelay is slept before every answer that gets this far,
            // which a real back-end has no counterpart for; faults thrown earlier, including the
            // 401 from Authorise, come back without it.
            Thread.Sleep(responseDelay);
            return Envelope(w => op.Response.Serialize(w, new[] { result }));
        }

        static string Envelope(Action<XmlWriter> writeBody)
        {
            var text = new StringWriter();
            using (var w = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return text.ToString();
        }
    }

    /// <summary>A SOAP 1.1 fault: Code is Client or Server, Message its faultstring.</summary>
    public class Fault : Exception
    {
        public string Code { get; }

        public Fault(string code, string message) : base(message)
        {
            Code = code;
        }
    }
}
