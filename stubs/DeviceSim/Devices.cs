// Stands in for the SW1001 scanner and the measuring instruments (devices that cannot be attached here).
// This file holds the simulated devices: the command-line interpreter they share (Device), the scanner
// (Scanner), the instruments (Instrument) and the simulated cell they measure (CellModel).
//
// Framing rules kept by every device (see Communication.cs / LAN.cs of the program):
//   - a command line ends in CR LF; several commands may be joined by ';'
//   - a line that contains '?' gets exactly one reply line (query replies joined by ';', an unknown query
//     gives an empty line); a line without '?' gets no reply at all
//   - *ESR? answers the standard event status register of that connection and clears it:
//     32 (command error) after an unknown command or a bad parameter, 16 (execution error) after a
//     value out of range or an impossible action (e.g. closing a channel that does not exist)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DeviceSim
{
    /// <summary>Per-connection state: the event status register (and, on the scanner, the one of the
    /// instrument reached by ':A' forwarding through that connection).</summary>
    internal sealed class Session
    {
        public int Esr;
        public Session Forward;
    }

    /// <summary>Simulated cell measured on the closed scanner channel. The channel number is
    /// slot × 100 + channel (":ROUT:CLOSE 0104" → 104); 0 means no channel is closed (a plain default cell).
    /// Impedance model: Rs + (R1 ∥ C1) + jωL, in ohms.</summary>
    public static class CellModel
    {
        public const double C1 = 3.0;        // F
        public const double L = 0.1e-6;      // H

        /// <summary>Series resistance: 10 mΩ + 0.1 mΩ × channel. This is what the resistance meters report.</summary>
        public static double Rs(int channel) { return 0.010 + 0.0001 * channel; }
        /// <summary>Parallel resistance of the R1 ∥ C1 arc: 5 mΩ + 0.02 mΩ × channel.</summary>
        public static double R1(int channel) { return 0.005 + 0.00002 * channel; }
        /// <summary>Open-circuit voltage: 3.6 V + 1 mV × channel.</summary>
        public static double Voltage(int channel) { return 3.6 + 0.001 * channel; }
        /// <summary>Temperature, °C.</summary>
        public static double Temperature(int channel) { return 25.0; }
        /// <summary>DC resistance Rs + R1 (IM3590 RDC).</summary>
        public static double Rdc(int channel) { return Rs(channel) + R1(channel); }

        /// <summary>Impedance at frequency f [Hz]: r = Re Z, x = Im Z (negative on the capacitive arc,
        /// positive on the inductive tail at high frequency).</summary>
        public static void Impedance(int channel, double f, out double r, out double x)
        {
            double w = 2 * Math.PI * f;
            double r1 = R1(channel);
            double wt = w * r1 * C1;                 // ω R1 C1
            double d = 1 + wt * wt;
            r = Rs(channel) + r1 / d;
            x = -r1 * wt / d + w * L;
        }
    }

    /// <summary>Common part of every simulated device: *IDN?, *ESR?, *CLS, *OPC?, *RST, line splitting.</summary>
    public abstract class Device
    {
        internal static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        internal readonly Simulator Sim;

        internal Device(Simulator sim, string model, string serial, int port)
        {
            Sim = sim;
            Model = model;
            IdnModel = model;
            Serial = serial;
            Version = "V1.00";
            Port = port;
        }

        /// <summary>Model this stand-in plays (SW1001, BT4560, …).</summary>
        public string Model { get; private set; }
        /// <summary>Field 1 of the *IDN? reply; defaults to Model (tests may change it, e.g. to "BT3564").</summary>
        public string IdnModel { get; set; }
        public string Serial { get; set; }
        public string Version { get; set; }
        /// <summary>TCP port. Set before Simulator.Start(); 0 picks a free port, written back by Start().</summary>
        public int Port { get; set; }

        public string IdnReply { get { return Simulator.Maker + "," + IdnModel + "," + Serial + "," + Version; } }

        /// <summary>Handles one received line; returns the reply line (without CR LF) or null for none.</summary>
        internal virtual string HandleLine(Session s, string line)
        {
            bool wantReply = line.IndexOf('?') >= 0;
            var replies = new List<string>();
            foreach (string raw in line.Split(';'))
            {
                string part = raw.Trim();
                if (part.Length == 0) continue;
                int sp = part.IndexOf(' ');
                string header = (sp < 0 ? part : part.Substring(0, sp)).ToUpperInvariant();
                string arg = sp < 0 ? "" : part.Substring(sp + 1).Trim();
                if (!header.StartsWith(":") && !header.StartsWith("*")) header = ":" + header;
                bool query = header.EndsWith("?");

                string reply = null;
                if (!Common(s, header, arg, ref reply) && !Execute(s, header, arg, query, ref reply))
                {
                    s.Esr |= 32;       // unknown command
                    reply = "";
                }
                if (query) replies.Add(reply ?? "");
            }
            if (!wantReply) return null;
            return string.Join(";", replies);
        }

        bool Common(Session s, string header, string arg, ref string reply)
        {
            switch (header)
            {
                case "*IDN?": reply = IdnReply; return true;
                case "*ESR?": reply = s.Esr.ToString(Inv); s.Esr = 0; return true;
                case "*CLS": s.Esr = 0; return true;
                case "*OPC?": reply = "1"; return true;
                case "*OPC":
                case "*WAI": return true;
                case "*RST": Reset(); return true;
                default: return false;
            }
        }

        /// <summary>Device-specific commands. Returns false when the header is unknown (→ ESR 32).
        /// Bad or out-of-range arguments set s.Esr themselves.</summary>
        internal abstract bool Execute(Session s, string header, string arg, bool query, ref string reply);

        /// <summary>*RST: settings back to their defaults.</summary>
        public abstract void Reset();

        internal static bool TryInt(string s, out int v)
        {
            return int.TryParse(s.Trim(), NumberStyles.Integer, Inv, out v);
        }
    }

    /// <summary>The SW1001 scanner: 3 slots (SW9001 in 1, SW9002 in 2, slot 3 empty by default),
    /// one closed channel at most, wire mode and delay per slot, relay operation counts,
    /// the external-trigger input and ':A' forwarding to the chosen instrument.</summary>
    public sealed class Scanner : Device
    {
        public const int Slots = 3;
        public const int RelaysPerSlot = 32;

        readonly string[] module = new string[Slots];
        readonly string[] wire = new string[Slots];
        readonly double[] delay = new double[Slots];
        readonly long[,] relayCount = new long[Slots, RelaysPerSlot];
        volatile bool extTrigger;

        internal Scanner(Simulator sim, int port) : base(sim, "SW1001", "100000", port)
        {
            module[0] = "SW9001";
            module[1] = "SW9002";
            module[2] = null;
            for (int s = 0; s < Slots; s++)
                for (int r = 0; r < RelaysPerSlot; r++)
                    relayCount[s, r] = 1000 * (s + 1) + 10 * (r + 1);      // a visible, deterministic start
            Reset();
        }

        /// <summary>Closed slot (1-based), 0 when all channels are open.</summary>
        public int ClosedSlot { get; private set; }
        /// <summary>Closed channel within its slot (1-based), 0 when all channels are open.</summary>
        public int ClosedSlotChannel { get; private set; }
        /// <summary>Closed channel as slot × 100 + channel (":ROUT:CLOSE 0104" → 104); 0 when open.</summary>
        public int ClosedChannel { get { return ClosedSlot * 100 + ClosedSlotChannel; } }
        /// <summary>Last ":TEST:REL" argument, e.g. "1,CH" ("" after :ROUT:OPEN or a close).</summary>
        public string LastRelayTest { get; private set; }
        /// <summary>Values set by :SYST:COMM:FORW:RS232C:SPEED and :SYST:COMM:FORW:TIM ("" until set).</summary>
        public string ForwardSpeed { get; private set; }
        public string ForwardTimeout { get; private set; }

        /// <summary>External-trigger input, bit 0 of the ":FACT:IO:INP?" reply.</summary>
        public bool ExtTrigger { get { return extTrigger; } set { extTrigger = value; } }

        /// <summary>Module in a slot (1-based): "SW9001", "SW9002" or null (empty).</summary>
        public string GetModule(int slot) { lock (Sim.Sync) return module[slot - 1]; }
        public void SetModule(int slot, string model)
        {
            if (model != null && model != "SW9001" && model != "SW9002") throw new ArgumentException("SW9001, SW9002 or null");
            lock (Sim.Sync) { module[slot - 1] = model; wire[slot - 1] = "WIRE2"; if (ClosedSlot == slot) Open(); }
        }
        /// <summary>Wire mode of a slot (1-based): WIRE2, WIRE4 or TP4.</summary>
        public string GetWireMode(int slot) { lock (Sim.Sync) return wire[slot - 1]; }
        public double GetDelay(int slot) { lock (Sim.Sync) return delay[slot - 1]; }
        /// <summary>Operation count of relay r (1..32) in slot (1-based).</summary>
        public long GetRelayCount(int slot, int relay) { lock (Sim.Sync) return relayCount[slot - 1, relay - 1]; }
        public void SetRelayCount(int slot, int relay, long count) { lock (Sim.Sync) relayCount[slot - 1, relay - 1] = count; }
        /// <summary>Largest relay count of a slot (the ":SYST:MOD:COUN? n" reply).</summary>
        public long GetRelayMax(int slot)
        {
            lock (Sim.Sync)
            {
                long m = 0;
                for (int r = 0; r < RelaysPerSlot; r++) m = Math.Max(m, relayCount[slot - 1, r]);
                return m;
            }
        }

        /// <summary>Channels a slot offers in its present wire mode (SW9001 22 / 11, SW9002 6; 0 if empty).</summary>
        public int ChannelCount(int slot)
        {
            string m = module[slot - 1];
            if (m == "SW9001") return wire[slot - 1] == "WIRE4" ? 11 : 22;
            if (m == "SW9002") return 6;
            return 0;
        }

        /// <summary>Relays (1..32) that a close of channel ch uses, and so counts:
        /// SW9001 2-wire {ch, 23}, 4-wire {ch, ch+11, 24}; SW9002 2-wire {ch, 25}, TP4 {ch, ch+6, ch+12, 26}.</summary>
        int[] RelaysFor(int slot, int ch)
        {
            string m = module[slot - 1], w = wire[slot - 1];
            if (m == "SW9001") return w == "WIRE4" ? new[] { ch, ch + 11, 24 } : new[] { ch, 23 };
            return w == "TP4" ? new[] { ch, ch + 6, ch + 12, 26 } : new[] { ch, 25 };
        }

        public override void Reset()
        {
            lock (Sim.Sync)
            {
                for (int s = 0; s < Slots; s++) { wire[s] = "WIRE2"; delay[s] = 0; }
                Open();
                ForwardSpeed = "";
                ForwardTimeout = "";
            }
        }

        void Open()
        {
            ClosedSlot = 0;
            ClosedSlotChannel = 0;
            LastRelayTest = "";
        }

        internal override string HandleLine(Session s, string line)
        {
            string t = line.TrimStart();
            if (t.StartsWith(":A", StringComparison.OrdinalIgnoreCase))
            {
                // Forwarding: the rest of the line is the instrument's command; its reply (if any) is ours.
                Instrument target = Sim.GetInstrument(Sim.ForwardModel);
                if (s.Forward == null) s.Forward = new Session();
                if (target == null)
                {
                    s.Esr |= 16;
                    return line.IndexOf('?') >= 0 ? "" : null;
                }
                return target.HandleLine(s.Forward, t.Substring(2));
            }
            return base.HandleLine(s, line);
        }

        bool TrySlot(Session s, string arg, out int slot)
        {
            if (!TryInt(arg, out slot)) { s.Esr |= 32; return false; }
            if (slot < 1 || slot > Slots) { s.Esr |= 16; return false; }
            return true;
        }

        internal override bool Execute(Session s, string header, string arg, bool query, ref string reply)
        {
            int slot;
            string[] a = arg.Split(',');
            switch (header)
            {
                case ":SYST:CTYP?":
                    reply = Simulator.Maker + ",0,0,0";
                    if (TrySlot(s, arg, out slot) && module[slot - 1] != null)
                        reply = Simulator.Maker + "," + module[slot - 1] + "," + (200000 + slot).ToString(Inv) + ",V1.00";
                    return true;

                case ":ROUT:OPEN":
                    Open();
                    return true;

                case ":ROUT:CLOSE":
                {
                    int sl, ch;
                    string addr = arg.Trim();
                    if (addr.Length != 4 || !TryInt(addr.Substring(0, 2), out sl) || !TryInt(addr.Substring(2), out ch)) { s.Esr |= 32; return true; }
                    if (sl < 1 || sl > Slots || ch < 1 || ch > ChannelCount(sl)) { s.Esr |= 16; return true; }
                    ClosedSlot = sl;
                    ClosedSlotChannel = ch;
                    LastRelayTest = "";
                    foreach (int r in RelaysFor(sl, ch)) relayCount[sl - 1, r - 1]++;
                    return true;
                }
                case ":ROUT:CLOSE?":
                    reply = ClosedSlot == 0 ? "0" : ClosedSlot.ToString("00", Inv) + ClosedSlotChannel.ToString("00", Inv);
                    return true;

                case ":SYST:MOD:WIRE:MODE":
                {
                    if (a.Length != 2) { s.Esr |= 32; return true; }
                    if (!TrySlot(s, a[0], out slot)) return true;
                    string w = a[1].Trim().ToUpperInvariant();
                    if (w != "WIRE2" && w != "WIRE4" && w != "TP4") { s.Esr |= 32; return true; }
                    string m = module[slot - 1];
                    if (m == null || (w == "WIRE4" && m != "SW9001") || (w == "TP4" && m != "SW9002")) { s.Esr |= 16; return true; }
                    wire[slot - 1] = w;
                    if (ClosedSlot == slot && ClosedSlotChannel > ChannelCount(slot)) Open();
                    return true;
                }
                case ":SYST:MOD:WIRE:MODE?":
                    reply = TrySlot(s, arg, out slot) ? wire[slot - 1] : "";
                    return true;

                case ":SYST:MOD:DEL":
                {
                    // "n,x": a comma separates the arguments, so a decimal comma gives a third one.
                    double d;
                    if (a.Length != 2) { s.Esr |= 32; return true; }
                    if (!TrySlot(s, a[0], out slot)) return true;
                    if (!double.TryParse(a[1].Trim(), NumberStyles.Float, Inv, out d)) { s.Esr |= 32; return true; }
                    if (d < 0 || d > 9.999) { s.Esr |= 16; return true; }
                    delay[slot - 1] = d;
                    return true;
                }
                case ":SYST:MOD:DEL?":
                    reply = TrySlot(s, arg, out slot) ? delay[slot - 1].ToString("0.000", Inv) : "";
                    return true;

                case ":SYST:MOD:COUN?":
                {
                    reply = "0";
                    if (a.Length > 2 || !TrySlot(s, a[0], out slot)) return true;
                    if (module[slot - 1] == null) { s.Esr |= 16; return true; }
                    if (a.Length == 1) { reply = GetRelayMax(slot).ToString(Inv); return true; }
                    int r;
                    if (!TryInt(a[1], out r)) { s.Esr |= 32; return true; }
                    if (r < 1 || r > RelaysPerSlot) { s.Esr |= 16; return true; }
                    reply = relayCount[slot - 1, r - 1].ToString(Inv);
                    return true;
                }
                case ":TEST:REL":
                {
                    if (a.Length != 2) { s.Esr |= 32; return true; }
                    if (!TrySlot(s, a[0], out slot)) return true;
                    string mode = a[1].Trim().ToUpperInvariant();
                    if (mode != "OPEN" && mode != "CH" && mode != "BUS") { s.Esr |= 32; return true; }
                    if (module[slot - 1] == null) { s.Esr |= 16; return true; }
                    ClosedSlot = 0;
                    ClosedSlotChannel = 0;
                    LastRelayTest = slot.ToString(Inv) + "," + mode;
                    return true;
                }
                case ":TEST:REL?":
                    reply = LastRelayTest;
                    return true;

                case ":FACT:IO:INP?":
                    reply = extTrigger ? "1" : "0";
                    return true;

                case ":SYST:COMM:FORW:RS232C:SPEED":
                case ":SYST:COMM:FORW:TIM":
                {
                    double v;
                    if (!double.TryParse(arg, NumberStyles.Float, Inv, out v)) { s.Esr |= 32; return true; }
                    if (v < 0) { s.Esr |= 16; return true; }
                    if (header.EndsWith("SPEED")) ForwardSpeed = arg.Trim(); else ForwardTimeout = arg.Trim();
                    return true;
                }
                case ":SYST:COMM:FORW:RS232C:SPEED?": reply = ForwardSpeed; return true;
                case ":SYST:COMM:FORW:TIM?": reply = ForwardTimeout; return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>One simulated instrument. Its settings are a table of header → value (":FUNC" → "RV", …)
    /// filled with defaults and changed by the commands the program sends; the same header with '?' reads
    /// it back. Measurements come from CellModel on the scanner's closed channel.</summary>
    public sealed class Instrument : Device
    {
        delegate int Check(string arg, out string value);       // 0 ok, 32 bad keyword/number, 16 out of range

        sealed class Setting { public string Default; public Check Check; }

        readonly Dictionary<string, Setting> table = new Dictionary<string, Setting>();
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        readonly string numFormat;
        readonly HashSet<string> plainCommands = new HashSet<string>();   // commands without argument
        string trgSnapshot;                                                 // IM3590/IM3536: :MEAS? after *TRG

        static readonly string[] ImParams = { "Z", "Y", "PHASE", "RS", "RP", "CS", "CP", "D", "G", "X", "LS", "LP", "Q", "B", "RDC", "T", "S", "E", "OFF" };

        internal Instrument(Simulator sim, string model, string serial, int port) : base(sim, model, serial, port)
        {
            Check onOff = Words("ON", "OFF", "1=ON", "0=OFF");
            Check trigSour = Words("IMM", "IMMEDIATE=IMM", "EXT", "EXTERNAL=EXT", "INT", "INTERNAL=INT", "BUS");
            Check freq = Number(1e-6, 1e7);
            numFormat = "+0.00000E+00;-0.00000E+00";
            switch (model)
            {
                case "BT3562":
                    numFormat = " 0.00000E+0;-0.00000E+0";
                    Def(":SYST:HEAD", "OFF", onOff);
                    Def(":INIT:CONT", "ON", onOff);
                    Def(":TRIG:SOUR", "IMM", trigSour);
                    Def(":CALC:LIM:STAT", "OFF", onOff);
                    Def(":FUNC", "RV", Words("RV", "RES=RESISTANCE", "RESISTANCE", "VOLT=VOLTAGE", "VOLTAGE"));
                    break;
                case "BT6065":
                    numFormat = " 0.00000E+0;-0.00000E+0";
                    Def(":SYST:COMM:RESP", "ON", onOff);
                    Def(":SYST:COMM:HEAD", "OFF", onOff);
                    Def(":INIT:CONT", "ON", onOff);
                    Def(":TRIG:SOUR", "INT", trigSour);
                    Def(":COMP:LIM:STAT", "OFF", onOff);
                    Def(":FUNC", "RV", Words("RV", "R", "RES=R", "RESISTANCE=R", "V", "VOLT=V", "VOLTAGE=V"));
                    break;
                case "BT4560":
                case "XE505":
                    Def(":SYST:HEAD", "OFF", onOff);
                    Def(":INIT:CONT", "ON", onOff);
                    Def(":TRIG:SOUR", "IMM", trigSour);
                    Def(":MEAS:VAL", "1", Number(0, 255));
                    Def(":CALC:LIM:STAT", "OFF", onOff);
                    Def(":FUNC", "RV", Words("RV", "ZV", "R", "Z", "V"));
                    Def(":FREQ", "1000", freq);
                    plainCommands.Add(":ABORT");
                    if (model == "BT4560") plainCommands.Add(":CAL");
                    else { Def(":LIM:VOLT", "60", Number(0, 1000)); Def(":LIM", "OFF", onOff); }
                    break;
                case "DM7275":
                    numFormat = "+0.0000000E+00;-0.0000000E+00";
                    Def(":INIT:CONT", "ON", onOff);
                    Def(":TRIG:SOUR", "IMM", trigSour);
                    Def(":SYST:COMM:FORM", "FIX", Words("FIX", "FLOAT", "FLO=FLOAT"));
                    Def(":CALC:LIM:STAT", "OFF", onOff);
                    Def(":FUNC", "VOLT", Words("VOLT", "VOLTAGE=VOLT"));
                    break;
                case "DMM3237":
                case "RM3542":
                case "RM3545":
                    if (model != "DMM3237") numFormat = " 0.00000E+0;-0.00000E+0";
                    Def(":SYST:HEAD", "OFF", onOff);
                    Def(":INIT:CONT", "ON", onOff);
                    Def(":TRIG:SOUR", "IMM", trigSour);
                    Def(":CALC:LIM:STAT", "OFF", onOff);
                    break;
                case "IM3590":
                case "IM3536":
                    Def(":HEAD", "OFF", onOff);
                    Def(":MODE", "LCR", Words("LCR"));
                    Def(":TRIG", "INT", Words("INT", "INTERNAL=INT", "EXT", "EXTERNAL=EXT"));
                    Def(":MEAS:ITEM", "0,0,0", Text);
                    Def(":MEAS:VAL", "18", Number(0, 255));
                    Def(":COMP", "OFF", onOff);
                    Def(":RANG:LOWZ", "OFF", onOff);
                    if (model == "IM3590") Def(":BATT", "ON", onOff);
                    Def(":PAR1", "Z", Words(ImParams));
                    Def(":PAR2", "PHASE", Words(ImParams));
                    Def(":PAR3", "RS", Words(ImParams));
                    Def(":PAR4", "X", Words(ImParams));
                    Def(":FREQ", "1000", freq);
                    break;
                default:
                    throw new ArgumentException("unknown model " + model);
            }
            plainCommands.Add("*TRG");
            Reset();
        }

        void Def(string header, string dflt, Check check) { table[header] = new Setting { Default = dflt, Check = check }; }

        static Check Words(params string[] words)
        {
            return (string arg, out string value) =>
            {
                string u = arg.Trim().ToUpperInvariant();
                foreach (string w in words)
                {
                    int eq = w.IndexOf('=');
                    if (u == (eq < 0 ? w : w.Substring(0, eq))) { value = eq < 0 ? w : w.Substring(eq + 1); return 0; }
                }
                value = null;
                return 32;
            };
        }

        static Check Number(double min, double max)
        {
            return (string arg, out string value) =>
            {
                double d;
                value = null;
                if (!double.TryParse(arg.Trim(), NumberStyles.Float, Inv, out d)) return 32;
                if (!(d >= min && d <= max)) return 16;
                value = d.ToString("R", Inv);
                return 0;
            };
        }

        static int Text(string arg, out string value) { value = arg.Trim(); return 0; }

        /// <summary>Present value of a setting, e.g. Get(":FUNC") → "RV", Get(":PAR1") → "RS",
        /// Get(":FREQ") → "1000"; null if the model has no such setting.</summary>
        public string Get(string header)
        {
            lock (Sim.Sync) { string v; return values.TryGetValue(header.ToUpperInvariant(), out v) ? v : null; }
        }

        /// <summary>Headers of all settings this model accepts.</summary>
        public IEnumerable<string> SettingHeaders { get { return table.Keys.ToArray(); } }

        /// <summary>Present measurement frequency [Hz] (:FREQ), or 1000 for models without one.</summary>
        public double Frequency
        {
            get { string f = Get(":FREQ"); return f == null ? 1000 : double.Parse(f, Inv); }
        }

        public override void Reset()
        {
            lock (Sim.Sync)
            {
                foreach (var kv in table) values[kv.Key] = kv.Value.Default;
                trgSnapshot = null;
            }
        }

        internal override bool Execute(Session s, string header, string arg, bool query, ref string reply)
        {
            Setting set;
            if (query && table.TryGetValue(header.Substring(0, header.Length - 1), out set))
            {
                reply = values[header.Substring(0, header.Length - 1)];
                return true;
            }
            if (!query && table.TryGetValue(header, out set))
            {
                string v = null;
                int err = arg.Length == 0 ? 32 : set.Check(arg, out v);
                if (err != 0) s.Esr |= err;
                else
                {
                    values[header] = v;
                    if (header.StartsWith(":PAR") || header == ":FREQ") trgSnapshot = null;
                }
                return true;
            }
            if (!query && plainCommands.Contains(header))
            {
                if (arg.Length != 0) { s.Esr |= 32; return true; }
                if (header == "*TRG") trgSnapshot = IsIm ? ImMeasure() : null;
                return true;
            }
            if (!query) return false;

            int ch = Sim.Scanner.ClosedChannel;
            switch (header)
            {
                case ":READ?":
                case ":FETC?":
                    if (IsIm) return false;
                    reply = Reading(ch);
                    return true;
                case ":FETC:TEMP?":
                    if (Model != "BT4560" && Model != "XE505") return false;
                    reply = Fmt(CellModel.Temperature(ch));
                    return true;
                case ":MEAS?":
                    if (!IsIm) return false;
                    reply = (values[":TRIG"] == "EXT" && trgSnapshot != null) ? trgSnapshot : ImMeasure();
                    return true;
                case ":BATT:MONI?":
                    if (Model != "IM3590") return false;
                    reply = Fmt(CellModel.Voltage(ch));
                    return true;
                default:
                    return false;
            }
        }

        bool IsIm { get { return Model == "IM3590" || Model == "IM3536"; } }

        string Fmt(double v) { return v.ToString(numFormat, Inv); }

        /// <summary>:READ? reply for the function set with :FUNC.</summary>
        string Reading(int ch)
        {
            double r, x;
            string v = Fmt(CellModel.Voltage(ch));
            string rs = Fmt(CellModel.Rs(ch));
            switch (Model)
            {
                case "BT3562":
                case "BT6065":
                    switch (values[":FUNC"])
                    {
                        case "RV": return rs + "," + v;
                        case "RESISTANCE": case "R": return rs;
                        default: return v;
                    }
                case "BT4560":
                case "XE505":
                {
                    CellModel.Impedance(ch, Frequency, out r, out x);
                    string f = values[":FUNC"];
                    if (f == "V") return v;
                    string pair = f.StartsWith("Z")
                        ? Fmt(Math.Sqrt(r * r + x * x)) + "," + Fmt(Math.Atan2(x, r) * 180 / Math.PI)
                        : Fmt(r) + "," + Fmt(x);
                    return f.EndsWith("V") ? pair + "," + v : pair;
                }
                case "DM7275":
                case "DMM3237":
                    return v;
                default:                                    // RM3542, RM3545
                    return rs;
            }
        }

        /// <summary>IM3590/IM3536 :MEAS? reply: "status[,rdcStatus],v1,v2…", one value per non-OFF
        /// :PARn in order; the RDC status is there only when RDC and an impedance parameter are both on.</summary>
        string ImMeasure()
        {
            int ch = Sim.Scanner.ClosedChannel;
            double f = Frequency, r, x;
            CellModel.Impedance(ch, f, out r, out x);
            var vals = new List<string>();
            bool rdc = false, imp = false;
            for (int i = 1; i <= 4; i++)
            {
                string p = values[":PAR" + i];
                if (p == "OFF") continue;
                if (p == "RDC") rdc = true; else imp = true;
                vals.Add(Fmt(ImParameter(p, ch, f, r, x)));
            }
            var head = new List<string> { "0" };
            if (rdc && imp) head.Add("0");
            return string.Join(",", head.Concat(vals));
        }

        static double ImParameter(string p, int ch, double f, double r, double x)
        {
            double w = 2 * Math.PI * f, z2 = r * r + x * x;
            double g = Div(r, z2), b = Div(-x, z2);
            switch (p)
            {
                case "Z": return Math.Sqrt(z2);
                case "Y": return Div(1, Math.Sqrt(z2));
                case "PHASE": return Math.Atan2(x, r) * 180 / Math.PI;
                case "RS": return r;
                case "X": return x;
                case "RP": return Div(1, g);
                case "G": return g;
                case "B": return b;
                case "CS": return Div(-1, w * x);
                case "CP": return Div(b, w);
                case "LS": return Div(x, w);
                case "LP": return Div(-1, w * b);
                case "D": return Math.Abs(Div(r, x));
                case "Q": return Math.Abs(Div(x, r));
                case "RDC": return CellModel.Rdc(ch);
                case "T": return CellModel.Temperature(ch);
                default: return 0;                          // S, E
            }
        }

        static double Div(double a, double b) { return b == 0 ? 0 : a / b; }
    }
}
