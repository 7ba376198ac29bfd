/*
 * Keeps the signals of a simulation as a flat list of Simulation records, each found by entity,
 * port and bit index, with -1 meaning the whole port. Values are space-padded text expressions.
 * Prirad resets non-input records to their base expression and, in testbench mode, applies the
 * timed assignments queued by AddAfter. It then pushes each resolved single-token value through
 * Zmen into every expression that names it, splitting input vectors given as one character per bit
 * into their per-bit records. SpeedCalculate folds parenthesised bit operations, and CanSimulate
 * tells whether a text still names any recorded port.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace VVSVisualizerClient
{
    class SimulationVal
    {
        /// <summary>
        /// Records stay in insertion order, and every lookup below scans from the start and stops
        /// at the first record matching entity, port and index, so a later duplicate is never
        /// reached.
        /// </summary>
        private List<Simulation> sim = new List<Simulation>();
        public List<Simulation> SimVal
        {
            get { return sim; }
            set { sim = value; }
        }

        //Pridanie hodnoty do SimulationVal
        public void AddVal(string ae,string p,string h,int i, bool s, bool v,int pc, bool d,bool inst,string archinst,string t)
        {
            Simulation pom = new Simulation();
            pom.entita = ae;
            pom.port = p;
            pom.hodnota = h;
            // val starts as the given hodnota unchanged, while SetVal stores values with a space
            // on each side; that padding is what lets Zmen find whole tokens with " name "
            // searches.
            pom.val = h;
            pom.index = i;
            pom.struktura = s;
            pom.vstupny = v;
            pom.pincount = pc;
            pom.downto = d;
            pom.instance = inst;
            pom.archinst = archinst;
            pom.type = t;
            sim.Add(pom);
        }
        //Zmena hodnoty konkretneho portu v SimulationVal
        public void SetVal(string ae, string p, int i, string newVal)
        {
            foreach (Simulation pom in SimVal)
            {
                if (pom.entita == ae && pom.port == p && pom.index == i)
                {
                    // A forced record keeps its value; only the overload taking force can
                    // overwrite or release it. For example, newVal "1" is stored as " 1 ".
                    if(!pom.force)
                        pom.val = " " + newVal + " ";
                    return;
                }
            }
        }
        //Zmena hodnoty konkretneho portu v SimulationVal
        public void SetVal(string ae, string p, int i, string newVal,bool force)
        {
            foreach (Simulation pom in SimVal)
            {
                if (pom.entita == ae && pom.port == p && pom.index == i)
                {
                    // Writes even over a forced record, and the given flag replaces the old one,
                    // so passing false releases the force.
                    pom.val =" "+ newVal+" ";
                    pom.force = force;
                    return;
                }
            }
        }
        //Vrati trieadu Simulation pre konkretny port
        public Simulation GetSim(string ae, string p, int i)
        {
            foreach (Simulation pom in SimVal)
            {
                if (pom.entita == ae && pom.port == p && pom.index == i)
                {
                    return pom;
                }
            }
            // Null means no record matches; Prirad checks for this before splitting a vector.
            return null;
        }

        //Vrati hodnotu konkretneho portu v SimulationVal
        public string GetVal(string ae, string p, int i)
        {
            foreach (Simulation pom in SimVal)
            {
                if (pom.entita == ae && pom.port == p && pom.index == i)
                {
                    return pom.val;
                }
            }
            // An empty string, not null, signals that no record matches.
            return "";
        }
        public string GetHod(string ae, string p, int i)
        {
            foreach (Simulation pom in SimVal)
            {
                if (pom.entita == ae && pom.port == p && pom.index == i)
                {
                    return pom.hodnota;
                }
            }
            return "";
        }
        //Zisti,ci sa v SimulationVal nachadza konkretna entita
        public bool FindArch(string ae)
        {
            foreach (Simulation pom in SimVal)
            {
                if (pom.entita == ae)
                {
                    return true;
                }
            }
            return false;
        }
        public bool CanSimulate(string str)
        {
            foreach (Simulation d in SimVal)
            {
                if (d.index == -1)
                {
                    // A whole port is searched as " name " and a single bit as " name(i) ", so
                    // false means the text still names some recorded port; " ( a and b ) " with a
                    // port a gives false.
                    if (str.Contains(" " + d.port + " "))
                        return false;
                }
                else
                {
                    if (str.Contains(" " + d.port + "(" + d.index + ") "))
                        return false;
                }
            }
            return true;
        }

        //Simulacia sa vykonava v tejto funckii
        public bool istestbench = false;
        /// <summary>
        /// Compared with each change's cas in Prirad; at the initial -1, only changes with cas of
        /// -1 or less apply.
        /// </summary>
        public long time = -1;

        //Pre kazdy vstupny port v SimulationVal sa nastavi hodnota a vykonaj zmeny s hodnotami
        public void Prirad(string ae)
        {
            foreach (Simulation d in SimVal)
            {
                // Outputs, internal records and instance ports return to their base expression
                // each round, inputs outside instances keep what was assigned, and forced records
                // are never reset.
                if ((!d.vstupny || d.instance) && !d.force)
                {
                    d.val = d.hodnota;
                }
                if (istestbench)
                {
                    foreach (Zmeny zm in afters)
                    {
                        // Every change up to the current time applies, not only those at it, so a
                        // later group in list order overwrites an earlier one for the same port.
                        if (zm.cas <= time)
                        {
                            foreach (Priradenie a in zm.priradenia)
                            {
                                SetVal(ae, a.port, -1, a.hodnota.Trim());
                                Simulation pomsim = GetSim(ae, a.port, -1);
                                if (pomsim != null)
                                {
                                    // This reads as (pincount above 1 and length equal) or blank,
                                    // and the length check uses the untrimmed text; a blank value
                                    // clears every bit.
                                    if (pomsim.pincount > 1 && a.hodnota.Length == pomsim.pincount || a.hodnota.Trim()=="")
                                    {
                                        // With downto the first character goes to the highest bit:
                                        // pincount 4 and "1010" set bit 3 to 1, bit 2 to 0, bit 1
                                        // to 1 and bit 0 to 0.
                                        for (int i = 0; i < pomsim.pincount; i++)
                                        {
                                            if (a.hodnota.Trim() == "")
                                                SetVal(ae, a.port, i, "");
                                            else
                                            if (pomsim.downto)
                                                SetVal(ae, a.port, pomsim.pincount - i - 1, a.hodnota[i].ToString());
                                            else
                                                SetVal(ae, a.port, i, a.hodnota[i].ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            foreach (Simulation d in SimVal)
            {
                // A padded single token such as " 1 " splits into three parts; anything longer is
                // still an unresolved expression and is not propagated yet.
                if (d.val.Split(' ').Length > 3)
                    continue;
                if (d.index != -1)
                {
                    Zmen(d.port + "(" + d.index + ")", d.val, ae);
                }
                else
                    Zmen(d.port, d.val, ae);

                // Only a whole input vector with one character per bit and no lowercase letters is
                // split, so a name such as " a " is left alone, while " 0110 " with pincount 4
                // passes.
                if (d.index == -1 && d.vstupny && d.pincount > 1 && d.val.Trim() != "" && d.val.Trim().Length == d.pincount && (new System.Text.RegularExpressions.Regex("^[^a-z]*$").IsMatch(d.val)))
                {
                    for (int i = 0; i < d.pincount; i++)
                    {
                        string pom = d.val.Trim();
                        if (d.downto)
                        {
                            // downto reads the string from its end, so bit 0 takes the last
                            // character; each bit's value is also pushed into expressions that
                            // name that bit.
                            SetVal(d.entita, d.port, i, pom[pom.Length - 1 - i]+"");
                            Zmen(d.port + "(" + i + ")", " " + pom[pom.Length - 1 - i] + " ", d.entita);
                        }
                        else
                        {
                            SetVal(d.entita, d.port, i, pom[i] + "");
                            Zmen(d.port + "(" + i + ")", " " + pom[i] + " ", d.entita);
                        }
                    }
                }
            }
        }

        //Zmena hodnoty s1 na s2 v SimulationVol pre entitu ae
        public void Zmen(string s1,string s2,string ae)
        {
           
            // Blank replacements are ignored, so cleared values never wipe names out of
            // expressions.
            if (s2.Replace(" ", "") == "")
                return;
            // Stops a name from being replaced with itself, which would otherwise recurse without
            // end.
            if (s1 == s2.Trim())
                return;
                foreach (Simulation d in SimVal)
                {
                    if (d.val.Contains(" " + s1 + " "))
                    {
                        // s2 carries its own padding: s1 "a" with s2 " 1 " turns " ( a and b ) "
                        // into " ( 1 and b ) ".
                        d.val = d.val.Replace(" " + s1 + " ", s2);
                        // When the replacement leaves a single token, this record is now resolved,
                        // and its value is pushed on recursively into records that reference it.
                        if (d.val.Split(' ').Length > 3)
                            continue;
                        if (d.index != -1)
                        {
                            Zmen(d.port + "(" + d.index + ")", d.val, ae);
                        }
                        else
                            Zmen(d.port, d.val, ae);
                    }
                }
            
        }
        /// <summary>
        /// Performs the same whole-token replacement as Zmen, but only one level deep, with no
        /// recursion and no guard against replacing a name with itself.
        /// </summary>
        public void Zmen2(string s1, string s2)
        {

            if (s2.Replace(" ", "") == "")
                return;
            
            foreach (Simulation d in SimVal)
            {
                if (d.val.Contains(" " + s1 + " "))
                {
                    d.val = d.val.Replace(" " + s1 + " ", s2);
                }
            }

        }
        
        //Vypocita aritmeticke a logicke operacie
        public bool SpeedCalculate(Simulation s)
        {
            string old = s.val;
              // Only bit records are folded; any other type returns false and leaves the value
              // unchanged.
              if(s.type!="bit")
                return false;


              // Each pattern is replaced once per call in this fixed order, so an inner fold can
              // feed a later one in the same call: " ( ( 1 and 0 ) or 1 ) " becomes " ( 0 or 1 ) "
              // at the and step and " 1 " at the or step.
              s.val = s.val.Replace(" ( 0 and 0 ) ", " 0 ");
              s.val = s.val.Replace(" ( 0 and 1 ) ", " 0 ");
              s.val = s.val.Replace(" ( 1 and 0 ) ", " 0 ");
              s.val = s.val.Replace(" ( 1 and 1 ) ", " 1 ");

              s.val = s.val.Replace(" ( 0 or 0 ) ", " 0 ");
              s.val = s.val.Replace(" ( 0 or 1 ) ", " 1 ");
              s.val = s.val.Replace(" ( 1 or 0 ) ", " 1 ");
              s.val = s.val.Replace(" ( 1 or 1 ) ", " 1 ");

              s.val = s.val.Replace(" ( 0 xor 0 ) ", " 0 ");
              s.val = s.val.Replace(" ( 0 xor 1 ) ", " 1 ");
              s.val = s.val.Replace(" ( 1 xor 0 ) ", " 1 ");
              s.val = s.val.Replace(" ( 1 xor 1 ) ", " 0 ");

              s.val = s.val.Replace(" ( 0 nand 0 ) ", " 1 ");
              s.val = s.val.Replace(" ( 0 nand 1 ) ", " 1 ");
              s.val = s.val.Replace(" ( 1 nand 0 ) ", " 1 ");
              s.val = s.val.Replace(" ( 1 nand 1 ) ", " 0 ");

              s.val = s.val.Replace(" ( 0 nor 0 ) ", " 1 ");
              s.val = s.val.Replace(" ( 0 nor 1 ) ", " 0 ");
              s.val = s.val.Replace(" ( 1 nor 0 ) ", " 0 ");
              s.val = s.val.Replace(" ( 1 nor 1 ) ", " 0 ");

              s.val = s.val.Replace(" ( 0 xnor 0 ) ", " 1 ");
              s.val = s.val.Replace(" ( 0 xnor 1 ) ", " 0 ");
              s.val = s.val.Replace(" ( 1 xnor 0 ) ", " 0 ");
              s.val = s.val.Replace(" ( 1 xnor 1 ) ", " 1 ");
              // True means some pattern matched, so another call may fold further; false means
              // nothing changed.
              if (old != s.val)
                  return true;
              else
                  return false;
        }
        /// <summary>
        /// Groups of timed assignments; AddAfter keeps at most one group per time value.
        /// </summary>
        private List<Zmeny> afters = new List<Zmeny>();
        public List<Zmeny> Afters
        {
            get { return afters; }
            set { afters = value; }
        }

        //Pridanie after ktore sa vykonaju v case time
        public void AddAfter(long time,string name, string value,string condition)
        {
            Zmeny z = null;
            int index=-1;
            // index ends at the last group earlier than time, and inserting right after it keeps
            // an ascending list in order: groups at 5 and 20 with time 10 give index 0 and
            // insertion at 1. With no earlier group index stays -1, and the new group goes first.
            foreach (Zmeny zm in afters)
            {
                if (zm.cas == time)
                    z = zm;
                if (zm.cas < time)
                    index = afters.IndexOf(zm);
            }
            if (z == null)
            {
                z = new Zmeny(time);
                afters.Capacity += 1;
                afters.Insert(index+1, z);
            }
            // An existing group with the same time receives the new assignment instead of a second
            // group being created.
            z.Add(name, value,condition);
        }
    }
}
