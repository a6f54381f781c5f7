using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using GALNENIA.Common;
using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// How the editor reaches a printer (a device; here the stand-in in stubs/PrinterDevice, whose
    /// Printer.cs holds the protocol). A printer's address (PortName) is "host" or "host:port"; an
    /// IPv6 host is written bare or, with a port, as "[address]:port"; without a port it is 9100,
    /// as for the job manager. Its answers are "Key=Value" lines (<see cref="PrinterCapabilities"/>).
    /// </summary>
    public static class PrinterConnection
    {
        /// <summary>The printer's port when its address names none.</summary>
        public const int PrinterPort = 9100;

        /// <summary>Preference: where the search datagram goes, "host:port" items separated by commas.</summary>
        public const string SearchAddressKey = "Printers.SearchAddress";

        /// <summary>Where the search datagram goes while the preference is not set: the local broadcast address.</summary>
        public const string DefaultSearchAddress = "255.255.255.255:9100";

        /// <summary>Preference: the port of an address entered by hand (9100 while not set).</summary>
        public const string PortKey = "Printers.Port";

        /// <summary>The queries that make up what a printer says of itself, asked in this order.</summary>
        public static readonly string[] Queries = { "IDENTITY", "STATUS", "CAPABILITIES" };

        /// <summary>How long a connection or an answer is waited for (ms).</summary>
        private const int Timeout = 3000;

        /// <summary>How long the answers to a search are gathered (ms).</summary>
        private const int SearchWait = 1000;

        /// <summary>The host and port of an address.</summary>
        public static void Split(string address, out string host, out int port)
        {
            var colon = address.LastIndexOf(':');
            var hasPort = colon > address.LastIndexOf(']') && (address.StartsWith("[", StringComparison.Ordinal) || address.IndexOf(':') == colon);
            host = (hasPort ? address.Substring(0, colon) : address).Trim('[', ']');
            port = hasPort ? int.Parse(address.Substring(colon + 1), CultureInfo.InvariantCulture) : PrinterPort;
        }

        /// <summary>The address of a host at a port (the host alone at the printer's own port).</summary>
        public static string Join(string host, int port)
        {
            if (port == PrinterPort)
            {
                return host;
            }
            return string.Format(CultureInfo.InvariantCulture, host.Contains(":") ? "[{0}]:{1}" : "{0}:{1}", host, port);
        }

        /// <summary>The port of an address entered by hand, from the preferences.</summary>
        public static int HandEnteredPort
        {
            get
            {
                var port = PreferencesUtils.GetIntValue(PortKey);
                return port == 0 ? PrinterPort : port;
            }
        }

        /// <summary>The addresses that the search datagram goes to, from the preferences.</summary>
        public static List<string> SearchAddresses
        {
            get
            {
                var setting = PreferencesUtils.GetStringValue(SearchAddressKey) ?? DefaultSearchAddress;
                return setting.Split(',').Select(a => a.Trim()).Where(a => a.Length > 0).ToList();
            }
        }

        /// <summary>The address family of an address, or Unknown when its host is not an IP address.</summary>
        public static AddressFamily FamilyOf(string address)
        {
            string host;
            int port;
            Split(address, out host, out port);
            IPAddress ip;
            return IPAddress.TryParse(host, out ip) ? ip.AddressFamily : AddressFamily.Unknown;
        }

        /// <summary>
        /// Asks the printer at an address each of the <see cref="Queries"/> in turn on one
        /// connection, calling <paramref name="step"/> with the number answered after each.
        /// Null when it does not answer, or when <paramref name="stop"/> says so before a query.
        /// </summary>
        public static PrinterCapabilities Query(string address, Action<int> step = null, Func<bool> stop = null)
        {
            string host;
            int port;
            Split(address, out host, out port);
            var lines = new List<string>();
            try
            {
                var family = FamilyOf(address);
                using (var client = new TcpClient(family == AddressFamily.Unknown ? AddressFamily.InterNetwork : family))
                {
                    if (!client.ConnectAsync(host, port).Wait(Timeout))
                    {
                        return null;
                    }
                    client.ReceiveTimeout = Timeout;
                    using (var stream = client.GetStream())
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        for (int i = 0; i < Queries.Length; i++)
                        {
                            if (stop != null && stop())
                            {
                                return null;
                            }
                            var query = Encoding.ASCII.GetBytes(Queries[i] + "\n");
                            stream.Write(query, 0, query.Length);
                            string line;
                            while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                            {
                                lines.Add(line);
                            }
                            if (line == null)
                            {
                                return null;
                            }
                            if (step != null)
                            {
                                step(i + 1);
                            }
                        }
                    }
                }
            }
            catch (Exception e) when (e is SocketException || e is IOException || e is AggregateException)
            {
                return null;
            }
            return new PrinterCapabilities(lines);
        }

        /// <summary>
        /// Sends the search datagram to each address and gathers the answers for a while: each
        /// printer once (by its "Address"), with its identity.
        /// </summary>
        public static List<PrinterCapabilities> Search(IEnumerable<string> addresses, CancellationToken token)
        {
            var clients = new Dictionary<AddressFamily, UdpClient>();
            var answers = new List<PrinterCapabilities>();
            var datagram = Encoding.ASCII.GetBytes("SEARCH\n");
            try
            {
                foreach (var address in addresses)
                {
                    string host;
                    int port;
                    Split(address, out host, out port);
                    IPAddress ip;
                    if (!IPAddress.TryParse(host, out ip))
                    {
                        continue;
                    }
                    UdpClient client;
                    if (!clients.TryGetValue(ip.AddressFamily, out client))
                    {
                        client = new UdpClient(0, ip.AddressFamily);
                        client.EnableBroadcast = ip.AddressFamily == AddressFamily.InterNetwork;
                        clients.Add(ip.AddressFamily, client);
                    }
                    try
                    {
                        client.Send(datagram, datagram.Length, new IPEndPoint(ip, port));
                    }
                    catch (SocketException)
                    {
                        // No way to that address: no printer answers from there.
                    }
                }
                var deadline = DateTime.UtcNow.AddMilliseconds(SearchWait);
                while (DateTime.UtcNow < deadline && !token.IsCancellationRequested)
                {
                    foreach (var client in clients.Values)
                    {
                        try
                        {
                            while (client.Available > 0)
                            {
                                var sender = new IPEndPoint(IPAddress.Any, 0);
                                var answer = Encoding.UTF8.GetString(client.Receive(ref sender));
                                answers.Add(new PrinterCapabilities(answer.Split('\n')));
                            }
                        }
                        catch (SocketException)
                        {
                            // An address where nothing listens (Windows reports it on the next receive).
                        }
                    }
                    Thread.Sleep(50);
                }
            }
            finally
            {
                foreach (var client in clients.Values)
                {
                    client.Close();
                }
            }
            return answers.Where(a => !string.IsNullOrEmpty(a.Value("Address")))
                .GroupBy(a => a.Value("Address")).Select(g => g.First()).ToList();
        }

        /// <summary>Runs work on the UI thread (at once where there is none, as in the tests).</summary>
        public static void OnUiThread(Action work)
        {
            var context = Context.UiContext;
            if (context == null)
            {
                work();
            }
            else
            {
                context.Post(state => work(), null);
            }
        }

        /// <summary>Runs work off the UI thread, as an image task of the application that a model belongs to.</summary>
        public static void InBackground(ObjectPresentationModel model, Action<CancellationToken> work)
        {
            ((ApplicationPresentationModel)MainWindowPresentationModel.Of(model).Parent).RunImageTask(work);
        }
    }
}
