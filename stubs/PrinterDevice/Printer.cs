// Stand-in for the photo printer, a device: a TCP listener on 127.0.0.1 that receives each job's
// data and reports it done. It can be told to hold jobs, so that suspend, resume and cancel of a
// job at the printer can be seen.
//
// Protocol, one connection per job, ASCII lines ending in "\n":
//   sender: "JOB <jobId> <length>" then <length> bytes of data
//   printer: "DONE" once the job is taken (at once, or when no longer held or suspended)
//   sender: "SUSPEND" / "RESUME" / "CANCEL" while the job is not done
//   printer: "SUSPENDED" / "RESUMED" / "CANCELED" (a canceled job is dropped)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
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
        /// <summary>Data of the jobs taken, by job ID</summary>
        private readonly Dictionary<string, byte[]> jobs_ = new Dictionary<string, byte[]>();

        /// <summary>
        /// Start listening
        /// </summary>
        /// <param name="port">Port (0: any free port)</param>
        public Printer(int port)
        {
            this.listener_ = new TcpListener(IPAddress.Loopback, port);
            this.listener_.Start();
            this.Port = ((IPEndPoint)this.listener_.LocalEndpoint).Port;
            new Thread(this.Accept) { IsBackground = true }.Start();
        }

        /// <summary>Gets the port listened on</summary>
        public int Port { get; private set; }

        /// <summary>Gets/sets hold: while true, jobs are received but not reported done</summary>
        public bool HoldJobs { get; set; }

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
                    var header = ReadLine(stream).Split(' ');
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
        /// Write one ASCII line
        /// </summary>
        private static void WriteLine(Stream stream, string line)
        {
            var bytes = Encoding.ASCII.GetBytes(line + "\n");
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
