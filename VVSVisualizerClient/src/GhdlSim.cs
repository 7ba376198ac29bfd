/*
 * Runs the GHDL simulator as a child process so that it analyses the given VHDL files and runs one
 * entity, dumping waveforms to tmp.vcd in the folder of ghdl.exe, and then parses that dump for
 * display. Callers set ghdl, call Simulate, wait for proc_exit, optionally call InsertComment,
 * then LoadVCD, after which GetValues, GetSignalValues and GetSigValIn query the parsed data.
 * LoadVCD fills the shared lists signaly and values and the field casovanie through Scope and
 * Waves, which all walk the same riadky array of dump lines.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;

namespace VVSVisualizerClient
{
    internal class GhdlSim
    {
        /// <summary>
        /// Full path of ghdl.exe; every file operation here finds the folder by cutting this string
        /// at "ghdl.exe", and Simulate also needs it to contain bin\ghdl.exe, otherwise Remove
        /// receives -1 and throws.
        /// </summary>
        public string ghdl
        {
            get { return _ghdl; }
            set { _ghdl = value; }
        }
        private string _ghdl = "";
        public Process proc = null;
        private Form parent = null;
        /// <summary>
        /// Text of the dump's $timescale line, such as "1 fs"; Waves uses only its leading number,
        /// as a multiplier.
        /// </summary>
        public string casovanie = "";

        string[] riadky = null;
        List<Signal> signaly = new List<Signal>();
        List<SignalVal> values = new List<SignalVal>();

        public GhdlSim(Form p)
        {
            parent = p;
            proc = new Process();
            proc.EnableRaisingEvents = true;
            

            // Process.Exited is raised on a thread-pool thread because no SynchronizingObject is
            // set, so proc_exit handlers that touch controls must marshal to the UI thread.
            proc.Exited += proc_Exited;
            
        }

        /// <summary>
        /// proces simulace skoncil
        /// </summary>
        public event EventHandler proc_exit;

        void proc_Exited(object sender, EventArgs e)
        {
            Raise_proc_exit(sender, e);
        }

        void Raise_proc_exit(object sender, EventArgs e)
        {

            if (proc_exit != null)//ak je nieco pripojene
                proc_exit(sender, e);//tak ukonceni procesu
            
        }

        /// <summary>
        /// Deletes any earlier tmp.vcd, so a failed run leaves no dump from a previous one, then
        /// starts ghdl with -c, which analyses the listed files and with -r runs entity and
        /// architecture in one call. The process runs asynchronously, and its end is reported
        /// through proc_exit.
        /// </summary>
        public void Simulate(string[] files, string entity, string architecture,string worklib,string time)
        {
            try
            {
                //zmazanie tmp.vcd
                File.Delete(ghdl.Remove(ghdl.IndexOf("ghdl.exe")) + "tmp.vcd");
            }
            catch (Exception) { }
            // With an empty entity nothing is started, so no proc_exit follows, but the old dump
            // is already deleted.
            if (entity == "")
                return;
            
            string f = "";
            foreach (string s in files)
                f += s + " ";
            // For a ghdl path ending in bin\ghdl.exe, --PREFIX points at the lib folder beside
            // bin; --work is passed only when worklib is not blank.
            try
            {
                //-c a parameter PREFIXu
                proc.StartInfo.Arguments = " -c --PREFIX=" +
                    ghdl.Remove(ghdl.IndexOf(@"bin\ghdl.exe")) + "lib ";
                if (worklib.Trim() != "")
                    proc.StartInfo.Arguments += "--work=" + worklib + " ";
                 //vyber ghdl a urcenie parametrov
                proc.StartInfo.Arguments += f.Trim() + " -r " + entity +
                    " " + architecture + " --vcd=tmp.vcd --stop-time=" + time.Replace(" ", "");


                proc.StartInfo.FileName = ghdl;

                proc.StartInfo.CreateNoWindow = true;
                // The working directory is the folder of ghdl.exe, so the relative --vcd=tmp.vcd
                // lands where InsertComment and LoadVCD look for it. Spaces were removed from time
                // above, so "100 ns" became --stop-time=100ns.
                proc.StartInfo.WorkingDirectory = ghdl.Remove(ghdl.IndexOf("ghdl.exe"));
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.RedirectStandardOutput = true;

                //spaustenie simulacie
                proc.Start();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Nothing started, so no exit event follows: the caller is told here.
                throw;
            }
        }
        /// <summary>
        /// vlozi do vcd suboru komentar
        /// </summary>
        /// <param name="comment"></param>
        public void InsertComment(string comment)
        {
            //jestvuje vcd
            if (File.Exists(ghdl.Remove(ghdl.IndexOf("ghdl.exe")) + "tmp.vcd"))
            {
                //precitajem
                TextReader tr = new StreamReader(ghdl.Remove(ghdl.IndexOf("ghdl.exe")) + "tmp.vcd");
                // Reads the whole dump, then rewrites the file with a $comment ... $end line in
                // front of the original text, so the comment becomes its first line.
                string s = tr.ReadToEnd();
                tr.Close();
                //vlozim tam komentar
                TextWriter tw = new StreamWriter(ghdl.Remove(ghdl.IndexOf("ghdl.exe")) + "tmp.vcd");
                tw.WriteLine("$comment " + comment + " $end");
                tw.Write(s);
                tw.Close();

            }

        }
        /// <summary>
        /// nacitanie <see cref="System.IO"/>
        ///  VCD subru 
        /// </summary>
        public void LoadVCD()
        {
            // A dump loaded again replaces the signals and changes of the last one.
            signaly.Clear();
            values.Clear();
            TextReader tr = null;
            try
            {
                // A missing dump leaves Signals and Values empty and casovanie unchanged.
                tr = new StreamReader(ghdl.Remove(ghdl.IndexOf("ghdl.exe")) + "tmp.vcd");
            }
            catch (FileNotFoundException)
            {
                //nenajde sa  vcd 
                signaly.Clear();
                return;
            }
            string s = tr.ReadToEnd().Replace("\r", "");
            riadky = s.Split('\n');
            tr.Close();
            //a teraz zaciatok parsovania .vcd suboru
            for (int i = 0; i < riadky.Length; i++)
            {
                riadky[i] = riadky[i].Trim();
                // Header blocks are expected in three-line form (keyword, value, $end), and the
                // middle line of $timescale is kept in casovanie.
                if (riadky[i] == "$date" && riadky[i + 2] == "$end")
                    i += 2; //preskocenie 
                else
                    if (riadky[i] == "$version" && riadky[i + 2] == "$end")
                        i += 2;//preskocenie
                    else//$timescale
                        if (riadky[i] == "$timescale" && riadky[i + 2] == "$end")
                        {
                            casovanie = riadky[i + 1].Trim();
                            i += 2;//preskocenie
                        }
                        else
                        {
                            //procedura na zpracovavanie $scope
                            while (riadky[i].StartsWith("$scope"))
                                i = Scope(i, "");
                            // After the loop above has consumed any $scope blocks through Scope, a
                            // $var standing outside a scope is parsed here, but only when the dump
                            // text nowhere contains ghdlc.
                            if (riadky[i].StartsWith("$var") && !s.Contains("ghdlc"))
                            {
                                /*
                                $var wire   10  " indata [9:0] $end
                                $var wire    1  ! outdata [0] $end
                                 */
                                string[] vyraz = riadky[i].Split(' ');
                                // Fields are taken by single spaces: type, width, identifier code,
                                // then the name with an optional [msb:lsb]; for [9:0] the first
                                // bound is larger, so downto is set, while [0:9] leaves it false.
                                Signal sig = new Signal();
                                sig.typ = vyraz[1].Trim();
                                sig.range = int.Parse(vyraz[2]);
                                sig.kod = vyraz[3].Trim();
                                if (!vyraz[4].Contains("["))
                                    sig.signal = vyraz[4].Trim();
                                else
                                {
                                    sig.signal = vyraz[4].Split('[')[0].Trim();
                                    string oth_part = vyraz[4].Trim().Split('[')[1].Replace("]", "");
                                    string[] oth = oth_part.Split(':');
                                    if (int.Parse(oth[0]) > int.Parse(oth[1]))
                                        sig.downto = true;
                                }
                                
                                signaly.Add(sig);
                            }
                            // Waves reads the value section once, starting at the line after
                            // $enddefinitions, and parsing stops there.
                            if (riadky[i].StartsWith("$enddefinitions"))
                            {
                                //prejdeme definicie a nacitame signaly a ich hodnoty
                                Waves(i + 1);
                                break;
                            }

                        }
            }
        }

        public List<Signal> Signals
        {
            get { return signaly; }
        }
        /// <summary>
        /// procedura na zpracovavanie ($scope ) v subore od . riadku i
        /// </summary>
        private int Scope(int i, string inst)
        {
            // Builds the dotted name from the third field of each $scope line, so $scope module
            // top $end holding $scope module u1 $end gives names like top.u1.clk. Adds a Signal
            // for each $var, recurses into nested scopes and returns the index after the matching
            // $upscope, or -1 if another line follows.
            string[] vyraz;
            if (inst == "") //prve volanie 
                inst = riadky[i].Split(' ')[2];
            else
                inst = inst + "." + riadky[i].Split(' ')[2];

            i++;
            // A signal of a type the simulator does not dump leaves a $comment line among the $var lines.
            while (riadky[i].StartsWith("$var") || riadky[i].StartsWith("$comment"))
            {
                if (riadky[i].StartsWith("$comment")) { i++; continue; }
                //$var reg    1  & clk $end
                //$var reg   10  " datain [9:0] $end

                vyraz = riadky[i].Split(' ');
                Signal sig = new Signal();
                sig.typ = vyraz[1].Trim();
                sig.range = int.Parse(vyraz[2]);
                sig.kod = vyraz[3].Trim();

                if (!vyraz[4].Contains("["))
                    sig.signal = inst + "." + vyraz[4].Trim();
                else
                {
                    sig.signal = inst + "." + vyraz[4].Split('[')[0].Trim();
                    string oth_part = vyraz[4].Trim().Split('[')[1].Replace("]", "");
                    string[] oth = oth_part.Split(':');
                    if (int.Parse(oth[0]) > int.Parse(oth[1]))
                        sig.downto = true;
                }


                // Signals directly under ghdlc lose that part of their name, and scopes nested in
                // ghdlc restart with an empty prefix below, so ghdlc does not appear in their
                // names.
                if (sig.signal.StartsWith("ghdlc."))
                    sig.signal = sig.signal.Replace("ghdlc.","");

                signaly.Add(sig);
                i++;
            }
            while (riadky[i].StartsWith("$scope"))
                if (inst == "ghdlc")
                    i = Scope(i, "");
                else
                    i = Scope(i, inst);

            if (riadky[i].StartsWith("$upscope"))
                return i + 1;

            return -1;
        }
        /// <summary>
        /// <see cref="List"/> nacitanych hodnot signalov
        /// </summary>
        public List<SignalVal> Values
        {
            get { return values; }
        }
        /// <summary>
        /// nacitanie <see cref="string"/> listu hodnot signalov od riadku i
        /// </summary>
        /// <param name="i"></param>
        private void Waves(int i)
        {
            // Each #n line opens a SignalVal whose time is n times the leading number of
            // casovanie, e.g. #250 with "10 ps" gives 2500; the unit text is not applied. Every
            // change line up to the next # line is attached to it.
            while (i < riadky.Length && riadky[i].StartsWith("#"))
            {//nova sada signalov 
                SignalVal sv = new SignalVal();
                sv.time = int.Parse(riadky[i].Replace("#", "")) * int.Parse(casovanie.Split(' ')[0]);
                
                i++;//posun na prvy signal
                while (i < riadky.Length && !riadky[i].StartsWith("#"))
                {
                    // A vector change such as b1010 % gives value 1010 to the first signal whose
                    // code is %, and later signals with the same code get nothing.
                    if (riadky[i].StartsWith("b") || riadky[i].StartsWith("B"))
                    {
                        //bit vector value
                        string vyraz = riadky[i].Substring(1);
                        foreach (Signal o in signaly)
                            if (o.kod == vyraz.Split(' ')[1])
                            {
                                Signal sn = new Signal();
                                sn.hodnota = vyraz.Split(' ')[0].Trim();
                                sn.kod = o.kod;
                                sn.range = o.range;
                                sn.signal = o.signal;
                                sn.typ = o.typ;
                                sv.sv.Add(sn);
                                break;
                            }

                    }
                    else
                        if (riadky[i].StartsWith("r") || riadky[i].StartsWith("R"))
                        {
                            //skip
                        }
                        else
                            if (riadky[i].Trim() != "")
                                foreach (Signal o in signaly)
                                {
                                    // Scalar changes put the value character first, so 1! means
                                    // value 1 for code !; real changes starting with r were
                                    // skipped above, and blank lines are ignored.
                                    if (o.kod == riadky[i].Substring(1))
                                    {
                                        Signal sn = new Signal();
                                        sn.hodnota = riadky[i][0].ToString();
                                        sn.kod = o.kod;
                                        sn.range = o.range;
                                        sn.signal = o.signal;
                                        sn.typ = o.typ;
                                        sv.sv.Add(sn);
                                        break;
                                    }
                                }

                    i++;
                }
                this.values.Add(sv);
            }
        }
        /// <summary>
        /// ziskanie aktualnych hodnot signalov v case "time"
        /// </summary>
        /// <param name="time">cas v ps </param>
        public void GetValues(int time)
        {
            // Replays, in dump order, every change set at or before time onto signaly, matched by
            // full name, so the last such change wins; a signal with no change at or before time
            // keeps the hodnota it held before the call.
            foreach (SignalVal sv in values)
                if (sv.time <= time)
                    foreach (Signal s in sv.sv)
                        foreach (Signal os in signaly)
                            if (s.signal == os.signal)
                            {
                                os.hodnota = s.hodnota;
                                break;
                            }
        }

        /// <summary>
        /// ziskanie hodnot signalu z casove osy
        /// </summary>
        /// <param name="signal"></param>
        /// <returns></returns>
        public List<string> GetSignalValues(string signal)
        {
            // Returns each change of the named signal as "time value", e.g. "2500 1", in dump
            // order; the local list shadows the field, which is read through this.values.
            List<string> values = new List<string>();
            foreach (SignalVal s in this.values)
                foreach (Signal sig in s.sv)
                {
                    if (sig.signal == signal)
                    {
                        values.Add(s.time.ToString() + " " + sig.hodnota);
                    }
                }
            return values;
        }
        //ukazuje signal len v case ...
        public List<string> GetSigValIn(string signal, int time)
        {
            // Finds the last entry whose time is at or before time and returns it with its
            // neighbours: with entries at 0, 10, 20 and 30, time 15 gives 0, 10, 20, time 25 gives
            // 10, 20, 30, and time 5 gives the first three.
            List<string> l = new List<string>();
            List<string> sv = GetSignalValues(signal);
            int index = -1;
            if (sv.Count == 0)
                return l;
            foreach (string s in sv)
                if (int.Parse(s.Split(' ')[0]) <= time)
                    index = sv.IndexOf(s);
            // With no earlier entry to show, up to the first three entries are returned, fewer if
            // the signal changes less often.
            if (index == -1 || index == 0) //bud pred alebo zaciatok signalu 
            {
                for (int i = 0; i < 3; i++)
                    if (i < sv.Count)
                        l.Add(sv[i]);
            }
            else
            {
                l.Add(sv[index - 1]);
                l.Add(sv[index]);

                if (sv.Count > index + 1)
                    l.Add(sv[index + 1]);

            }
            return l;

        }

        /// <summary>
        /// One declared signal from the dump: typ and range are the $var type and width, kod its
        /// identifier code, signal the dotted name and hodnota the current value text.
        /// </summary>
        public class Signal
        {
            public string typ = "";
            public int range = -1;
            public string signal = "";
            public string kod = "";
            public bool downto = false;
            public string hodnota = "";
            public List<string> hodnoty = new List<string>();
        }
        public class SignalVal
        {
            public List<Signal> sv = new List<Signal>();
            public int time = -1;
        }
    }
}
