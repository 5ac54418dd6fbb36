// Console start of the back-end stand-in: `dotnet run --project stubs/LanteTorServer -- <port>`.
using System;
using System.IO;
using System.Threading;

namespace LanteTorServer
{
    public static class Program
    {
        /// <summary>
        /// Port: the first argument, else the environment variable LANTETOR_PORT, else a free one. Issued ciphers,
        /// new passwords and log entries go to the console and to LANTETOR_LOG (default: LanteTorServer-port.log in
        /// the temp folder).
        /// </summary>
        public static int Main(string[] args)
        {
            int port;
            string setting = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("LANTETOR_PORT");
            if (string.IsNullOrEmpty(setting))
                port = 0;
            else if (!int.TryParse(setting, out port) || port < 0 || port > 65535)
            {
                Console.Error.WriteLine("usage: LanteTorServer [port]   (or LANTETOR_PORT=port)");
                return 2;
            }
            string log = Environment.GetEnvironmentVariable("LANTETOR_LOG");
            ServerHost started;
            try
            {
                started = ServerHost.Start(port);
            }
            catch (System.Net.HttpListenerException ex)
            {
                Console.Error.WriteLine("cannot listen on 127.0.0.1:" + port + ": " + ex.Message);
                return 1;
            }
            using (ServerHost host = started)
            {
                host.Store.LogFile = string.IsNullOrEmpty(log) ? Path.Combine(Path.GetTempPath(), "LanteTorServer-" + host.Port + ".log") : log;
                Console.WriteLine("LanteTor back-end stand-in listening on " + host.BaseAddress);
                Console.WriteLine("Host.Source for the client: " + host.XapSource);
                Console.WriteLine("Log file: " + host.Store.LogFile + "   (Ctrl+C stops)");
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.WaitOne();
            }
            return 0;
        }
    }
}
