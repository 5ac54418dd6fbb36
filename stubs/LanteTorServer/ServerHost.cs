// Stand-in for the web server that hosts the LanteTor back end: answers POST /WCF/LanteTorWCF.svc in binary SOAP
// (the WCF package's own BinaryMessageEncodingBindingElement encoder) and serves the ClientBin files the client
// fetches: Files/InfoLog.xml and the product modules IxtaVel.xap, TradingXAP.xap and PG.xap, packed at start from
// the stand-in product assembly (stubs/ProductXap), with the extension part System.Windows.Interactivity.zip that
// TradingXAP.xap's manifest names. Listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using IxtaVel.Common;
using IxtaVel.Common.LanteTorWCF;

namespace LanteTorServer
{
    /// <summary>
    /// Start constructs the host, which loads the store and packs each module and extension archive
    /// into memory, then binds the loopback prefix; with port 0 a failed bind retries on another
    /// free port, and the sixth failure reaches the caller. Listen passes each request to Handle on
    /// its own task until the listener stops. Service POSTs go to AnswerSoap, which decodes the
    /// binary message, reads each body element as a string argument (xsi:nil gives null), calls
    /// Backend.Invoke and encodes the result, or a fault with status 500. ClientBin GETs go to
    /// ServeFile, which tries the packed archives before files inside the ClientBin folder, and
    /// anything else gets 404.
    /// </summary>
    public sealed class ServerHost : IDisposable
    {
        const string ServicePath = "/WCF/LanteTorWCF.svc";
        /// <summary>Product module name → the assembly name the client looks for in it (ProductXAPLoader, LoadXap) and the
        /// extension part (a zip beside it in ClientBin) its manifest names, if any.</summary>
        static readonly string[][] Xaps = { new[] { "IxtaVel.xap", "IxtaVel", null }, new[] { "TradingXAP.xap", "TradingXAP", "System.Windows.Interactivity" }, new[] { "PG.xap", "PG", null } };
        /// <summary>Extension part name → the library packed in it (found beside this assembly).</summary>
        static readonly Dictionary<string, string> Extensions = new Dictionary<string, string> { { "System.Windows.Interactivity", "System.Windows.Interactivity.Stub.dll" } };

        /// <summary>The types the contract names as known for every operation (LanteTorWCF.cs).</summary>
        static readonly Type[] KnownTypes =
        {
            typeof(List<RSSItem>), typeof(SLDataSet), typeof(List<Dictionary<string, string>>), typeof(Dictionary<string, Dictionary<string, object>>),
            typeof(List<string>), typeof(Dictionary<string, string>), typeof(Dictionary<string, SLDataTable>), typeof(Dictionary<string, SLDataColumn>),
            typeof(Dictionary<string, object>), typeof(SLDataTable), typeof(RSSItem), typeof(SLDataColumn), typeof(DateTimeOffset)
        };

        readonly HttpListener listener = new HttpListener();
        readonly MessageEncoder encoder = new BinaryMessageEncodingBindingElement().CreateMessageEncoderFactory().Encoder;
        readonly BufferManager buffers = BufferManager.CreateBufferManager(1 << 20, int.MaxValue);
        readonly Dictionary<string, byte[]> packed = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly string clientBin;

        public int Port { get; private set; }
        public Backend Backend { get; private set; }
        public Store Store { get { return Backend.Store; } }
        /// <summary>http://127.0.0.1:port/</summary>
        public Uri BaseAddress { get { return new Uri("http://127.0.0.1:" + Port + "/"); } }
        /// <summary>What the client's Host.Source is when the page loads it from this server.</summary>
        public Uri XapSource { get { return new Uri(BaseAddress, "ClientBin/IxtaVel.xap"); } }

        ServerHost(int port, string dataFolder, string logFile)
        {
            string folder = dataFolder ?? Path.GetDirectoryName(typeof(ServerHost).Assembly.Location);
            clientBin = Path.Combine(folder, "ClientBin");
            Store store = Store.Load(Path.Combine(folder, "Data", "seed.json"));
            store.LogFile = logFile;
            Backend = new Backend(store);
            string binaries = Path.GetDirectoryName(typeof(ServerHost).Assembly.Location);
            byte[] product = File.ReadAllBytes(Path.Combine(binaries, "ProductXap.dll"));
            foreach (string[] xap in Xaps)
                packed[xap[0]] = PackXap(xap[1], product, xap[2]);
            foreach (KeyValuePair<string, string> extension in Extensions)
                packed[extension.Key + ".zip"] = Zip(new Dictionary<string, byte[]> { { extension.Key + ".dll", File.ReadAllBytes(Path.Combine(binaries, extension.Value)) } });
            Port = port;
        }

        /// <summary>
        /// Starts listening on 127.0.0.1:port (0 = a free port). dataFolder holds Data/seed.json and ClientBin/
        /// (default: beside this assembly); logFile, if given, gets issued ciphers, new passwords and log entries.
        /// </summary>
        public static ServerHost Start(int port = 0, string dataFolder = null, string logFile = null)
        {
            for (int attempt = 0; ; attempt++)
            {
                ServerHost host = new ServerHost(port == 0 ? FreePort() : port, dataFolder, logFile);
                try
                {
                    host.listener.Prefixes.Add(host.BaseAddress.AbsoluteUri);
                    host.listener.Start();
                }
                catch (HttpListenerException) when (port == 0 && attempt < 5)
                {
                    continue;
                }
                Task.Run(host.Listen);
                return host;
            }
        }

        public void Stop()
        {
            lock (listener)
            {
                if (listener.IsListening)
                {
                    listener.Stop();
                    listener.Close();
                }
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>A loopback port nothing listens on at the moment of the call.</summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        async Task Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath;
                if (context.Request.HttpMethod == "POST" && string.Equals(path, ServicePath, StringComparison.OrdinalIgnoreCase))
                    AnswerSoap(context);
                else if (context.Request.HttpMethod == "GET" && path.StartsWith("/ClientBin/", StringComparison.OrdinalIgnoreCase))
                    ServeFile(context, Uri.UnescapeDataString(path.Substring("/ClientBin/".Length)));
                else
                    Send(context, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { Send(context, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message)); } catch (Exception) { }
            }
        }

        void ServeFile(HttpListenerContext context, string name)
        {
            byte[] xap;
            if (packed.TryGetValue(name, out xap))
            {
                Send(context, 200, name.EndsWith(".zip", StringComparison.OrdinalIgnoreCase) ? "application/x-zip-compressed" : "application/x-silverlight-app", xap);
                return;
            }
            string file = Path.GetFullPath(Path.Combine(clientBin, name));
            if (!file.StartsWith(Path.GetFullPath(clientBin) + Path.DirectorySeparatorChar) || !File.Exists(file))
            {
                Send(context, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
                return;
            }
            Send(context, 200, file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? "text/xml" : "application/octet-stream", File.ReadAllBytes(file));
        }

        /// <summary>
        /// Request: action urn:LanteTorWCF/Op, body &lt;Op&gt; with one string element per parameter. Reply: action
        /// urn:LanteTorWCF/OpResponse, RelatesTo the request, body &lt;OpResponse&gt;&lt;OpResult&gt;WebGenericResponse&lt;/OpResult&gt;.
        /// </summary>
        void AnswerSoap(HttpListenerContext context)
        {
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            Message request = encoder.ReadMessage(new ArraySegment<byte>(body), buffers, context.Request.ContentType);
            string action = request.Headers.Action ?? string.Empty;
            string op = action.Substring(action.LastIndexOf('/') + 1);
            Dictionary<string, string> args = new Dictionary<string, string>();
            if (!request.IsEmpty)
            {
                using (XmlDictionaryReader reader = request.GetReaderAtBodyContents())
                {
                    reader.MoveToContent();
                    XElement wrapper = (XElement)XNode.ReadFrom(reader);
                    XName nil = XName.Get("nil", "http://www.w3.org/2001/XMLSchema-instance");
                    foreach (XElement p in wrapper.Elements())
                        args[p.Name.LocalName] = (string)p.Attribute(nil) == "true" ? null : p.Value;
                }
            }
            Message reply;
            int status = 200;
            try
            {
                WebGenericResponse result = Backend.Invoke(op, args);
                reply = Message.CreateMessage(request.Version, action + "Response", new ResultWriter(op, result, Backend.IsOneWayResult(op)));
            }
            catch (Exception ex)
            {
                status = 500;
                reply = Message.CreateMessage(request.Version, new FaultCode("Receiver"), ex.Message, action + "Response");
            }
            if (request.Headers.MessageId != null)
                reply.Headers.RelatesTo = request.Headers.MessageId;
            ArraySegment<byte> bytes = encoder.WriteMessage(reply, int.MaxValue, buffers);
            byte[] copy = new byte[bytes.Count];
            Buffer.BlockCopy(bytes.Array, bytes.Offset, copy, 0, bytes.Count);
            buffers.ReturnBuffer(bytes.Array);
            Send(context, status, encoder.ContentType, copy);
        }

        static void Send(HttpListenerContext context, int status, string contentType, byte[] data)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.OutputStream.Close();
        }

        /// <summary>A .xap: a zip whose AppManifest.xaml lists one AssemblyPart, name.dll, holding the product assembly, and
        /// the ExtensionPart extension.zip when one is given.</summary>
        static byte[] PackXap(string name, byte[] assembly, string extension)
        {
            string manifest =
                "<Deployment xmlns=\"http://schemas.microsoft.com/client/2007/deployment\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" EntryPointAssembly=\"" + name + "\" RuntimeVersion=\"5.0.61118.0\">\r\n" +
                "  <Deployment.Parts>\r\n" +
                "    <AssemblyPart x:Name=\"" + name + "\" Source=\"" + name + ".dll\" />\r\n" +
                "  </Deployment.Parts>\r\n" +
                (extension == null ? "" :
                "  <Deployment.ExternalParts>\r\n" +
                "    <ExtensionPart Source=\"" + extension + ".zip\" />\r\n" +
                "  </Deployment.ExternalParts>\r\n") +
                "</Deployment>";
            return Zip(new Dictionary<string, byte[]> { { "AppManifest.xaml", new UTF8Encoding(false).GetBytes(manifest) }, { name + ".dll", assembly } });
        }

        static byte[] Zip(Dictionary<string, byte[]> entries)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    foreach (KeyValuePair<string, byte[]> entry in entries)
                        using (Stream s = zip.CreateEntry(entry.Key).Open())
                            s.Write(entry.Value, 0, entry.Value.Length);
                }
                return ms.ToArray();
            }
        }

        /// <summary>Writes &lt;OpResponse&gt; with &lt;OpResult&gt; as the client's DataContractSerializer reads it.</summary>
        sealed class ResultWriter : BodyWriter
        {
            readonly string op;
            readonly WebGenericResponse result;
            readonly bool empty;

            public ResultWriter(string op, WebGenericResponse result, bool empty) : base(true)
            {
                this.op = op;
                this.result = result;
                this.empty = empty;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                writer.WriteStartElement(op + "Response", string.Empty);
                if (!empty)
                    new DataContractSerializer(typeof(WebGenericResponse), op + "Result", string.Empty, KnownTypes).WriteObject(writer, result);
                writer.WriteEndElement();
            }
        }
    }
}
