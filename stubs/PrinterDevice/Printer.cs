// Stand-in for the photo printer, a device: a TCP listener on 127.0.0.1 that receives each job's
// data and reports it done, and tells who it is, its status and what it supports. It can be told
// to hold jobs, so that suspend, resume and cancel of a job at the printer can be seen.
//
// Protocol, one connection per job or per series of queries, lines ending in "\n" (ASCII
// commands, UTF-8 answers):
//   sender: "JOB <jobId> <length>" then <length> bytes of data
//   printer: "DONE" once the job is taken (at once, or when no longer held or suspended)
//   sender: "SUSPEND" / "RESUME" / "CANCEL" while the job is not done
//   printer: "SUSPENDED" / "RESUMED" / "CANCELED" (a canceled job is dropped)
// or queries, any number on one connection, each answered by "Key=Value" lines and an empty line:
//   "IDENTITY": Name, Model, SerialNumber
//   "STATUS": Status (Ready, Busy or Error), ErrorText
//   "CAPABILITIES": every other setting (PaperSizes, MediaTypes, InputBins, PrintQualities …)
// Search: a UDP datagram "SEARCH" to its search port is answered, to its sender, by the
// IDENTITY lines and "Address=127.0.0.1:<TCP port>".
// Pages: given an output folder, it saves each page of a job it takes there as
// "<jobId>-<n>.png". A job's data is the editor's: its print settings as "Key=Value" lines, an
// empty line, then each page as a line "PNG <length>" followed by that many bytes of PNG.
// What it answers is its settings: "Key=Value" lines given to it, over the defaults below.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterDevice
{
    /// <summary>
    /// Printer stand-in listening on 127.0.0.1
    /// </summary>
    public class Printer : IDisposable
    {
        /// <summary>Listener</summary>
        private readonly TcpListener listener_;
        /// <summary>Search socket</summary>
        private readonly UdpClient search_;
        /// <summary>Data of the jobs taken, by job ID</summary>
        private readonly Dictionary<string, byte[]> jobs_ = new Dictionary<string, byte[]>();
        /// <summary>What the printer answers, by key</summary>
        private readonly Dictionary<string, string> settings_ = new Dictionary<string, string>();

        /// <summary>Keys of the IDENTITY answer</summary>
        private static readonly string[] IdentityKeys = { "Name", "Model", "SerialNumber" };
        /// <summary>Keys of the STATUS answer</summary>
        private static readonly string[] StatusKeys = { "Status", "ErrorText" };
        /// <summary>What a printer answers when its settings don't say otherwise (settings names are TELLARIO keys)</summary>
        private static readonly string[] Defaults =
        {
            "Name=Photo printer",
            "Model=Photo printer",
            "SerialNumber=000001",
            "Status=Ready",
            "PaperSizes=IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A4,IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LETTER,IDS_DIRECTPRINTLIBRARY_PAPERSIZE_4X6,IDS_DIRECTPRINTLIBRARY_PAPERSIZE_5X7",
            "MediaTypes=IDS_DIRECT_PRINT_MEDIACATEGORY_PHOTOPAPER,IDS_DIRECT_PRINT_MEDIACATEGORY_PLAINPAPER",
            "InputBins=IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_TOP_FEED,IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_MANUAL",
            "PrintQualities=IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_NORMAL,IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_HIGHEST",
        };

        /// <summary>
        /// Start listening: TCP on 127.0.0.1, and the search on UDP (every address) at the same port number
        /// </summary>
        /// <param name="port">Port (0: any free ports)</param>
        /// <param name="settings">"Key=Value" lines of what it answers, over the defaults</param>
        public Printer(int port, params string[] settings)
        {
            foreach (var line in Defaults.Concat(settings))
            {
                var separator = line.IndexOf('=');
                if (separator > 0)
                {
                    this.settings_[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
            this.listener_ = new TcpListener(IPAddress.Loopback, port);
            this.listener_.Start();
            this.Port = ((IPEndPoint)this.listener_.LocalEndpoint).Port;
            this.search_ = new UdpClient(new IPEndPoint(IPAddress.Any, port));
            this.SearchPort = ((IPEndPoint)this.search_.Client.LocalEndPoint).Port;
            new Thread(this.Accept) { IsBackground = true }.Start();
            new Thread(this.AnswerSearches) { IsBackground = true }.Start();
        }

        /// <summary>Gets the port listened on</summary>
        public int Port { get; private set; }

        /// <summary>Gets the UDP port that the search is answered on</summary>
        public int SearchPort { get; private set; }

        /// <summary>Gets/sets hold: while true, jobs are received but not reported done</summary>
        public bool HoldJobs { get; set; }

        /// <summary>Gets/sets the folder that the pages of each job taken are saved in (null: none)</summary>
        public string OutputFolder { get; set; }

        /// <summary>
        /// Get the data of a job taken, or null
        /// </summary>
        public byte[] GetJobData(string jobId)
        {
            lock (this.jobs_)
            {
                byte[] data;
                return this.jobs_.TryGetValue(jobId, out data) ? data : null;
            }
        }

        /// <summary>
        /// Stop listening
        /// </summary>
        public void Dispose()
        {
            this.listener_.Stop();
            this.search_.Close();
        }

        /// <summary>
        /// Answer search datagrams until stopped
        /// </summary>
        private void AnswerSearches()
        {
            while (true)
            {
                try
                {
                    var sender = new IPEndPoint(IPAddress.Any, 0);
                    var datagram = Encoding.ASCII.GetString(this.search_.Receive(ref sender));
                    if (datagram.Trim() == "SEARCH")
                    {
                        var answer = Encoding.UTF8.GetBytes(string.Join("\n", this.Lines(IdentityKeys.Contains))
                            + "\nAddress=127.0.0.1:" + this.Port.ToString(CultureInfo.InvariantCulture) + "\n");
                        this.search_.Send(answer, answer.Length, sender);
                        Console.WriteLine("search from {0} answered", sender);
                    }
                }
                catch (SocketException)
                {
                    // A sender that has gone (Windows reports it on the next receive), or stopped.
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Answer queries on one connection until the sender closes it or asks something else
        /// </summary>
        private void AnswerQueries(Stream stream, string query)
        {
            while (query == "IDENTITY" || query == "STATUS" || query == "CAPABILITIES")
            {
                var lines = query == "IDENTITY" ? this.Lines(IdentityKeys.Contains)
                    : query == "STATUS" ? this.Lines(StatusKeys.Contains)
                    : this.Lines(key => !IdentityKeys.Contains(key) && !StatusKeys.Contains(key));
                foreach (var line in lines)
                {
                    WriteLine(stream, line);
                }
                WriteLine(stream, string.Empty);
                query = ReadLine(stream);
            }
        }

        /// <summary>
        /// The settings whose keys match, as "Key=Value" lines
        /// </summary>
        private IEnumerable<string> Lines(Func<string, bool> match)
        {
            return this.settings_.Where(pair => match(pair.Key)).Select(pair => pair.Key + "=" + pair.Value);
        }

        /// <summary>
        /// Take connections until stopped
        /// </summary>
        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = this.listener_.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                new Thread(() => this.Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Receive one job and answer the sender's commands until it is done or canceled
        /// </summary>
        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    var first = ReadLine(stream);
                    if (first == null || !first.StartsWith("JOB ", StringComparison.Ordinal))
                    {
                        this.AnswerQueries(stream, first);
                        return;
                    }
                    var header = first.Split(' ');
                    var jobId = header[1];
                    var data = new byte[int.Parse(header[2], CultureInfo.InvariantCulture)];
                    for (int read = 0; read < data.Length; )
                    {
                        var n = stream.Read(data, read, data.Length - read);
                        if (n == 0)
                        {
                            return;
                        }
                        read += n;
                    }
                    Console.WriteLine("job {0}: {1} bytes received", jobId, data.Length);

                    var suspended = false;
                    while (true)
                    {
                        if (!suspended && !this.HoldJobs)
                        {
                            lock (this.jobs_)
                            {
                                this.jobs_[jobId] = data;
                            }
                            this.SavePages(jobId, data);
                            WriteLine(stream, "DONE");
                            Console.WriteLine("job {0}: done", jobId);
                            return;
                        }
                        if (!client.Client.Poll(100000, SelectMode.SelectRead))
                        {
                            continue;
                        }
                        var command = ReadLine(stream);
                        if (command == "SUSPEND")
                        {
                            suspended = true;
                            WriteLine(stream, "SUSPENDED");
                        }
                        else if (command == "RESUME")
                        {
                            suspended = false;
                            WriteLine(stream, "RESUMED");
                        }
                        else
                        {
                            // CANCEL, or the sender has gone: the job is dropped.
                            if (command == "CANCEL")
                            {
                                WriteLine(stream, "CANCELED");
                            }
                            Console.WriteLine("job {0}: canceled", jobId);
                            return;
                        }
                        Console.WriteLine("job {0}: {1}", jobId, command);
                    }
                }
                catch (IOException)
                {
                    // The sender closed the connection.
                }
            }
        }

        /// <summary>
        /// Save each page of a job's data in the output folder as "&lt;jobId&gt;-&lt;n&gt;.png"; data of
        /// another form saves nothing
        /// </summary>
        private void SavePages(string jobId, byte[] data)
        {
            if (this.OutputFolder == null)
            {
                return;
            }
            var at = 0;
            string line;
            // The print settings, up to the empty line
            while ((line = LineAt(data, ref at)) != null && line.Length > 0)
            {
            }
            for (var page = 1; (line = LineAt(data, ref at)) != null && line.StartsWith("PNG ", StringComparison.Ordinal); page++)
            {
                var png = new byte[int.Parse(line.Substring(4), CultureInfo.InvariantCulture)];
                Array.Copy(data, at, png, 0, png.Length);
                at += png.Length;
                var file = Path.Combine(this.OutputFolder, jobId + "-" + page.ToString(CultureInfo.InvariantCulture) + ".png");
                File.WriteAllBytes(file, png);
                Console.WriteLine("job {0}: page saved as {1}", jobId, file);
            }
        }

        /// <summary>
        /// The line of the data that starts at <paramref name="at"/>, which moves past it; null when no line ends there
        /// </summary>
        private static string LineAt(byte[] data, ref int at)
        {
            var end = Array.IndexOf(data, (byte)'\n', at);
            if (end < 0)
            {
                return null;
            }
            var line = Encoding.UTF8.GetString(data, at, end - at);
            at = end + 1;
            return line;
        }

        /// <summary>
        /// Write one line (UTF-8; the protocol's own words are ASCII)
        /// </summary>
        private static void WriteLine(Stream stream, string line)
        {
            var bytes = Encoding.UTF8.GetBytes(line + "\n");
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Read one ASCII line; null when the connection is closed
        /// </summary>
        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b < 0)
                {
                    return null;
                }
                line.Append((char)b);
            }
            return line.ToString();
        }
    }
}
