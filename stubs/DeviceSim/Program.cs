// Stands in for the SW1001 scanner and the measuring instruments (devices that cannot be attached here).
// This file is the command-line front end: `mono DeviceSim.exe [options]`, then type on stdin
// "trig on" / "trig off" (external-trigger input), "forward MODEL", "status", "quit".
// With stdin closed (run in the background) it keeps running until it is killed.
using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace DeviceSim
{
    public static class Program
    {
        const string Usage =
@"DeviceSim - stand-in for the SW1001 scanner and the instruments, on TCP (127.0.0.1).
Options:
  --scanner-port N     scanner port (default 5000)
  --port MODEL=N       port of one instrument (repeatable), e.g. --port IM3590=6006
  --base-port N        scanner on N, instruments on N+1.. in the order
                       BT3562 BT4560 BT6065 DM7275 DMM3237 IM3590 IM3536 RM3542 RM3545 XE505
  --forward MODEL      instrument reached by ':A<command>' on the scanner (default RM3542)
  --bind ADDR          listen address (default 127.0.0.1)
  --trig               start with the external-trigger input raised
  --quiet              do not log commands and replies
  --help
Console commands: trig on | trig off | forward MODEL | status | quit";

        public static int Main(string[] args)
        {
            var sim = new Simulator();
            bool quiet = false;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string a = args[i];
                    switch (a)
                    {
                        case "--scanner-port": sim.ScannerPort = Port(Next(args, ref i)); break;
                        case "--port":
                        {
                            string v = Next(args, ref i);
                            int eq = v.IndexOf('=');
                            if (eq < 0) throw new ArgumentException("--port expects MODEL=N");
                            sim.SetPort(v.Substring(0, eq).ToUpperInvariant(), Port(v.Substring(eq + 1)));
                            break;
                        }
                        case "--base-port":
                        {
                            int b = Port(Next(args, ref i));
                            sim.ScannerPort = b;
                            for (int k = 0; k < Simulator.InstrumentModels.Length; k++) sim.SetPort(Simulator.InstrumentModels[k], b + 1 + k);
                            break;
                        }
                        case "--forward": sim.ForwardModel = Next(args, ref i).ToUpperInvariant(); break;
                        case "--bind": sim.BindAddress = Next(args, ref i); break;
                        case "--trig": sim.ExtTrigger = true; break;
                        case "--quiet": quiet = true; break;
                        case "--help": case "-h": Console.WriteLine(Usage); return 0;
                        default: throw new ArgumentException("unknown option " + a);
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }

            // The program's settings page limits the ports: IM3590/IM3536 1024-65535, all others 1-9999.
            foreach (string m in new[] { "SW1001" }.Concat(Simulator.InstrumentModels))
            {
                int p = sim.GetPort(m);
                bool im = m == "IM3590" || m == "IM3536";
                if ((im && p < 1024) || (!im && p > 9999))
                    Console.Error.WriteLine("warning: " + m + " port " + p + " is outside what the program's settings page accepts");
            }

            if (!quiet) sim.Log = Console.Out;
            try { sim.Start(); }
            catch (Exception e)
            {
                Console.Error.WriteLine("cannot listen: " + e.Message);
                return 1;
            }
            Console.Write(sim.Describe());
            Console.WriteLine("external trigger " + (sim.ExtTrigger ? "on" : "off") + "; type 'help' for console commands");

            var quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            var input = new Thread(() => ConsoleLoop(sim, quit)) { IsBackground = true };
            input.Start();
            quit.WaitOne();
            sim.Stop();
            return 0;
        }

        static void ConsoleLoop(Simulator sim, ManualResetEvent quit)
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)      // EOF (stdin closed): keep serving
            {
                string[] w = line.Trim().ToLowerInvariant().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                try
                {
                    switch (w[0])
                    {
                        case "trig":
                            if (w.Length > 1 && (w[1] == "on" || w[1] == "1")) sim.SetExtTrigger(true);
                            else if (w.Length > 1 && (w[1] == "off" || w[1] == "0")) sim.SetExtTrigger(false);
                            else if (w.Length == 1) sim.SetExtTrigger(!sim.ExtTrigger);
                            else throw new ArgumentException("trig on | trig off");
                            Console.WriteLine("external trigger " + (sim.ExtTrigger ? "on" : "off"));
                            break;
                        case "forward":
                            if (w.Length > 1) sim.ForwardModel = w[1].ToUpperInvariant();
                            Console.WriteLine("':A' forwards to " + sim.ForwardModel);
                            break;
                        case "status":
                            Console.Write(sim.Describe());
                            int ch = sim.ClosedChannel;
                            Console.WriteLine("closed channel " + (ch == 0 ? "none" : ch.ToString("0000", CultureInfo.InvariantCulture)) +
                                              ", external trigger " + (sim.ExtTrigger ? "on" : "off"));
                            break;
                        case "quit":
                        case "exit":
                            quit.Set();
                            return;
                        default:
                            Console.WriteLine("commands: trig on | trig off | forward MODEL | status | quit");
                            break;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }

        static string Next(string[] args, ref int i)
        {
            if (i + 1 >= args.Length) throw new ArgumentException(args[i] + " needs a value");
            return args[++i];
        }

        static int Port(string s)
        {
            int p;
            if (!int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out p) || p < 0 || p > 65535)
                throw new ArgumentException("bad port " + s);
            return p;
        }
    }
}
