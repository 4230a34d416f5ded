// Stands in for the SW1001 scanner and the measuring instruments (devices that cannot be attached here).
// This file holds the public entry point for tests (DeviceSim.Simulator) and the TCP side: one listener
// per device on BindAddress (127.0.0.1), any number of connections at once, each served line by line.
//
//   var sim = new DeviceSim.Simulator();          // default ports: scanner 5000, instruments 5001..5010
//   sim.ScannerPort = 0;                          // optional: 0 = any free port, read back after Start()
//   sim.ForwardModel = "BT4560";                  // instrument reached by ':A' through the scanner
//   sim.Start();  ...  sim.SetExtTrigger(true);  ...  sim.Stop();
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceSim
{
    public sealed class Simulator
    {
        /// <summary>Field 0 of every *IDN? / :SYST:CTYP? reply.</summary>
        public const string Maker = "SIMULATOR";
        public const int DefaultScannerPort = 5000;
        /// <summary>Instrument models, in the order of their default ports 5001..5010.</summary>
        public static readonly string[] InstrumentModels =
            { "BT3562", "BT4560", "BT6065", "DM7275", "DMM3237", "IM3590", "IM3536", "RM3542", "RM3545", "XE505" };

        /// <summary>One lock for all device state: instruments read the scanner's closed channel.</summary>
        internal readonly object Sync = new object();

        readonly Dictionary<string, Instrument> instruments = new Dictionary<string, Instrument>(StringComparer.OrdinalIgnoreCase);
        readonly List<TcpListener> listeners = new List<TcpListener>();
        readonly List<Thread> threads = new List<Thread>();
        readonly List<TcpClient> clients = new List<TcpClient>();
        readonly object logLock = new object();
        string forwardModel = "RM3542";
        volatile bool running;
        int connectionCount;

        public Simulator()
        {
            Scanner = new Scanner(this, DefaultScannerPort);
            for (int i = 0; i < InstrumentModels.Length; i++)
                instruments[InstrumentModels[i]] = new Instrument(this, InstrumentModels[i], (100001 + i).ToString(), DefaultScannerPort + 1 + i);
            BindAddress = "127.0.0.1";
        }

        /// <summary>Address the listeners bind to (default 127.0.0.1).</summary>
        public string BindAddress { get; set; }

        public Scanner Scanner { get; private set; }

        /// <summary>Scanner port (default 5000; 0 = any free port, the real one is here after Start()).</summary>
        public int ScannerPort { get { return Scanner.Port; } set { Scanner.Port = value; } }

        /// <summary>Port of an instrument model (or "SW1001" for the scanner).</summary>
        public int GetPort(string model) { return Device(model).Port; }
        public void SetPort(string model, int port) { Device(model).Port = port; }

        /// <summary>The simulated instrument of a model (null if unknown), e.g. to read Get(":FUNC").</summary>
        public Instrument GetInstrument(string model)
        {
            Instrument i;
            return model != null && instruments.TryGetValue(model, out i) ? i : null;
        }
        public IEnumerable<Instrument> Instruments { get { return InstrumentModels.Select(m => instruments[m]); } }

        /// <summary>Instrument that receives ':A&lt;command&gt;' sent to the scanner (default RM3542).</summary>
        public string ForwardModel
        {
            get { return forwardModel; }
            set
            {
                Instrument i = GetInstrument(value);
                if (i == null) throw new ArgumentException("unknown instrument model: " + value);
                forwardModel = i.Model;
            }
        }

        /// <summary>External-trigger input of the scanner (bit 0 of ":FACT:IO:INP?").</summary>
        public bool ExtTrigger { get { return Scanner.ExtTrigger; } set { Scanner.ExtTrigger = value; } }
        public void SetExtTrigger(bool on) { Scanner.ExtTrigger = on; }

        /// <summary>Closed scanner channel as slot × 100 + channel (0 = all open); the cell the instruments measure.</summary>
        public int ClosedChannel { get { lock (Sync) return Scanner.ClosedChannel; } }

        /// <summary>Where each command and reply is written (null = silent, the default).</summary>
        public TextWriter Log { get; set; }

        public bool IsRunning { get { return running; } }

        Device Device(string model)
        {
            if (string.Equals(model, "SW1001", StringComparison.OrdinalIgnoreCase)) return Scanner;
            Instrument i = GetInstrument(model);
            if (i == null) throw new ArgumentException("unknown model: " + model);
            return i;
        }

        IEnumerable<Device> AllDevices()
        {
            yield return Scanner;
            foreach (Instrument i in Instruments) yield return i;
        }

        /// <summary>Opens one listener per device. Throws (and leaves nothing open) if a port is taken.</summary>
        public void Start()
        {
            if (running) throw new InvalidOperationException("already running");
            IPAddress addr = IPAddress.Parse(BindAddress);
            running = true;
            try
            {
                foreach (Device dev in AllDevices())
                {
                    var l = new TcpListener(addr, dev.Port);
                    l.Start();
                    listeners.Add(l);
                    dev.Port = ((IPEndPoint)l.LocalEndpoint).Port;
                    Device d = dev;
                    var t = new Thread(() => AcceptLoop(l, d)) { IsBackground = true, Name = "accept " + dev.Model };
                    threads.Add(t);
                    t.Start();
                }
            }
            catch
            {
                Stop();
                throw;
            }
        }

        /// <summary>Closes the listeners and every open connection.</summary>
        public void Stop()
        {
            running = false;
            foreach (TcpListener l in listeners) { try { l.Stop(); } catch (Exception) { } }
            lock (clients)
            {
                foreach (TcpClient c in clients) { try { c.Close(); } catch (Exception) { } }
                clients.Clear();
            }
            foreach (Thread t in threads) t.Join(2000);
            listeners.Clear();
            threads.Clear();
        }

        void AcceptLoop(TcpListener listener, Device dev)
        {
            while (running)
            {
                TcpClient c;
                try { c = listener.AcceptTcpClient(); }
                catch (Exception) { break; }
                lock (clients)
                {
                    if (!running) { c.Close(); break; }
                    clients.Add(c);
                }
                var t = new Thread(() => Serve(c, dev)) { IsBackground = true, Name = "serve " + dev.Model };
                t.Start();
            }
        }

        void Serve(TcpClient client, Device dev)
        {
            int id = Interlocked.Increment(ref connectionCount);
            string tag = dev.Model + ":" + dev.Port + " #" + id;
            var session = new Session();
            WriteLog(tag + " connected");
            try
            {
                client.NoDelay = true;
                NetworkStream stream = client.GetStream();
                var buf = new byte[4096];
                var line = new List<byte>();
                int n;
                while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        if (buf[i] != (byte)'\n') { line.Add(buf[i]); continue; }
                        string text = Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
                        line.Clear();
                        string reply;
                        lock (Sync) reply = dev.HandleLine(session, text);
                        WriteLog(tag + " <- " + text + (reply == null ? "" : "   -> " + reply));
                        if (reply != null)
                        {
                            byte[] outBytes = Encoding.UTF8.GetBytes(reply + "\r\n");
                            stream.Write(outBytes, 0, outBytes.Length);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (running && !(e is IOException || e is ObjectDisposedException || e is SocketException))
                    WriteLog(tag + " error: " + e);
            }
            finally
            {
                lock (clients) clients.Remove(client);
                client.Close();
                WriteLog(tag + " closed");
            }
        }

        internal void WriteLog(string text)
        {
            TextWriter w = Log;
            if (w == null) return;
            lock (logLock)
            {
                w.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
                w.Flush();
            }
        }

        /// <summary>One line per device: model and port (and the forwarding target).</summary>
        public string Describe()
        {
            var sb = new StringBuilder();
            sb.AppendLine("SW1001 (scanner)  " + BindAddress + ":" + Scanner.Port + "   ':A' forwards to " + ForwardModel);
            foreach (Instrument i in Instruments) sb.AppendLine(i.Model.PadRight(17) + " " + BindAddress + ":" + i.Port);
            return sb.ToString();
        }
    }
}
