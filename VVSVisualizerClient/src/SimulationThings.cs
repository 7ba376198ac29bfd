/*
 * Builds the list of simulation rows for a design and, recursively, for every instance placed
 * inside it, by walking the shapes of the design's graph. Hodnoty picks the design by architecture
 * name, then adds rows for the design's own ports (top level only), its signals and the ports of
 * placed instances: one whole-value row, plus one row per pin when a port has more than one pin.
 * Inside an instance, port and signal names referenced in a value are rewritten with the instance
 * path, so names stay unique across the hierarchy. Top-level signals also get their delayed
 * waveform values recorded through AddAfter, with times converted to nanoseconds.
 */
namespace VVSVisualizerClient
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using System.Linq;

    using Netron.GraphLib;
    using VHDLShapesLibrary;
    using VHDL2XML;

    class SimulationThings
    {
        /// <summary>
        /// The designs Hodnoty searches by architecture name, both for the design being expanded
        /// and for the signals of each placed instance.
        /// </summary>
        private List<Design> designs = null;

        public SimulationThings(List<Design> d)
        {
            designs = d;
        }

        /// <summary>
        /// Returns null when no design matches ae. inst is the dotted instance path of the design,
        /// empty at the top level; it decides whether own ports are listed, whether names get
        /// prefixed and whether waveforms are parsed. Example: a top design with instance u1, whose
        /// design holds instance u2, yields rows for u1.x and, from the recursive call, u1.u2.y.
        /// </summary>
        public SimulationVal Hodnoty(string inst, string ae)
        {
            Design des = null;

            // The loop does not stop at the first match, so if two designs share the name, the
            // last one in the list is used.
            foreach (Design d in designs)
            {
                if (d.Architecture.GetEntityArchitectureName() == ae)
                    des = d;
            }

            if (des == null)
                return null;

            SimulationVal val = new SimulationVal();

            // Own ports are listed only at the top level. In a recursive call the parent has
            // already added them as instance ports named inst.port, the same names the rewritten
            // values below refer to.
            foreach (Shape shape in des.VhdlProject.graphControl.Shapes)
            {
                if ((inst == "") && (shape is VHDLPort) && !(((VHDLPort)shape).ParentShape is VHDLEntity))
                {

                    bool vstup = false;
                    if (((VHDLPort)shape).PortMode == VHDLPortMode.IN)
                        vstup = true;

                    bool instance = false;

                    string meno = ((VHDLPort)shape).PortName;
                    string archinst = "";

                    // Whole-port row: index -1, full pin count, and downto when the declared type
                    // contains "downto"; then, for multi-pin ports, one row per pin with pin count
                    // 1 and downto false.
                    val.AddVal(des.Architecture.GetEntityArchitectureName(), meno, ((VHDLPort)shape).GetValue(-1), -1, des.Architecture.IsStructure, vstup, ((VHDLPort)shape).pinCount, ((VHDLPort)shape).PortType.Contains("downto"), instance, archinst, GetPortType(shape, -1));
                    if (((VHDLPort)shape).pinCount > 1)
                        for (int i = 0; i < ((VHDLPort)shape).pinCount; i++)
                        {
                            val.AddVal(des.Architecture.GetEntityArchitectureName(), meno, ((VHDLPort)shape).GetValue(i), i, des.Architecture.IsStructure, vstup, 1, false, instance, archinst, GetPortType(shape, i));
                        }
                }
            }

            // Each signal is cast to VHDLPort, so GetSignals is expected to return only port
            // shapes.
            foreach (Shape shape in des.VhdlProject.graphControl.GetSignals())
            {
                bool instance = false;
                string meno = ((VHDLPort)shape).PortName;
                if (inst != "")
                {
                    instance = true;
                    meno = inst + "." + meno;
                    string hodnota = ((VHDLPort)shape).GetValue(-1);

                    foreach (Shape vhdlshape in des.VhdlProject.graphControl.Shapes)
                    {

                        // Only the design's own ports are rewritten here; ports of instance
                        // entities are skipped.
                        if (!(vhdlshape is VHDLPort) || ((VHDLPort)vhdlshape).ParentShape is VHDLEntity)
                            continue;

                        // Names are matched only with a space on each side, so the value text must
                        // be space padded; with inst u1 and ports a and b, " a xor b " becomes "
                        // u1.a xor u1.b ", while a name at the very start with no leading space is
                        // left alone.
                        hodnota = hodnota.Replace(" " + ((VHDLPort)vhdlshape).PortName + " ", " " + inst + "." + ((VHDLPort)vhdlshape).PortName + " ");

                        for (int i = 0; i < ((VHDLPort)vhdlshape).pinCount; i++)
                        {
                            // Indexed references are rewritten pin by pin, from 0 to pinCount - 1,
                            // so " a(2) " becomes " u1.a(2) " only when a has at least three pins.
                            hodnota = hodnota.Replace(" " + ((VHDLPort)vhdlshape).PortName + "(" + i + ") ", " " + inst + "." + ((VHDLPort)vhdlshape).PortName + "(" + i + ") ");
                        }
                    }

                    List<Shape> sgs = des.VhdlProject.graphControl.GetSignals();
                    if (sgs != null)
                    {
                        foreach (Shape vhdlshape in sgs)
                        {

                            hodnota = hodnota.Replace(" " + ((VHDLPort)vhdlshape).PortName + " ", " " + inst + "." + ((VHDLPort)vhdlshape).PortName + " ");

                            for (int i = 0; i < ((VHDLPort)vhdlshape).pinCount; i++)
                            {
                                hodnota = hodnota.Replace(" " + ((VHDLPort)vhdlshape).PortName + "(" + i + ") ", " " + inst + "." + ((VHDLPort)vhdlshape).PortName + "(" + i + ") ");
                            }
                        }
                    }

                    // If nothing was rewritten and the value is a single space-padded token, Split
                    // gives three parts ("", token, ""), so " x " becomes " u1.x "; multi-token
                    // values and values without the padding are left as they are.
                    if (hodnota == ((VHDLPort)shape).GetValue(-1))
                        if (hodnota.Split(' ').Length == 3)
                            hodnota = " " + inst + "." + hodnota.Trim() + " ";

                    val.AddVal(des.Architecture.GetEntityArchitectureName(), meno, hodnota, -1, des.Architecture.IsStructure, false, ((VHDLPort)shape).pinCount, ((VHDLPort)shape).PortType.Contains("downto"), instance, "", GetPortType(shape, -1));

                    if (((VHDLPort)shape).pinCount > 1)
                    {
                        for (int i = 0; i < ((VHDLPort)shape).pinCount; i++)
                        {
                            // Each pin's value is rewritten on its own, starting again from
                            // GetValue(i); sgs from the whole-value step is reused.
                            hodnota = ((VHDLPort)shape).GetValue(i);
                            foreach (Shape vhdlshape in des.VhdlProject.graphControl.Shapes)
                            {

                                // Unlike the whole-value pass, this test also lets ports of
                                // instance entities through, so their names get the prefix too.
                                if (!(vhdlshape is VHDLPort))
                                    continue;

                                hodnota = hodnota.Replace(" " + ((VHDLPort)vhdlshape).PortName + " ", " " + inst + "." + ((VHDLPort)vhdlshape).PortName + " ");

                                for (int j = 0; j < ((VHDLPort)vhdlshape).pinCount; j++)
                                {
                                    hodnota = hodnota.Replace(" " + ((VHDLPort)vhdlshape).PortName + "(" + j + ") ", " " + inst + "." + ((VHDLPort)vhdlshape).PortName + "(" + j + ") ");
                                }
                            }

                            if (sgs != null)
                            {
                                foreach (Shape vhdlshape in sgs)
                                {

                                    hodnota = hodnota.Replace(" " + ((VHDLPort)vhdlshape).PortName + " ", " " + inst + "." + ((VHDLPort)vhdlshape).PortName + " ");

                                    for (int j = 0; j < ((VHDLPort)vhdlshape).pinCount; j++)
                                    {
                                        hodnota = hodnota.Replace(" " + ((VHDLPort)vhdlshape).PortName + "(" + j + ") ", " " + inst + "." + ((VHDLPort)vhdlshape).PortName + "(" + j + ") ");
                                    }
                                }
                            }

                            if (hodnota == ((VHDLPort)shape).GetValue(i))
                                if (hodnota.Split(' ').Length == 3)
                                    hodnota = " " + inst + "." + hodnota.Trim() + " ";

                            // Pin rows always carry pin count 1 and downto false, as for ports.
                            val.AddVal(des.Architecture.GetEntityArchitectureName(), meno, hodnota, i, des.Architecture.IsStructure, false, 1, false, instance, "", GetPortType(shape, i));
                        }
                    }
                }
                else
                {
                    // At the top level signal values are stored unchanged, whole and per pin.
                    val.AddVal(des.Architecture.GetEntityArchitectureName(), meno, ((VHDLPort)shape).GetValue(-1), -1, des.Architecture.IsStructure, false, ((VHDLPort)shape).pinCount, ((VHDLPort)shape).PortType.Contains("downto"), instance, "", GetPortType(shape, -1));

                    if (((VHDLPort)shape).pinCount > 1)
                        for (int i = 0; i < ((VHDLPort)shape).pinCount; i++)
                            val.AddVal(des.Architecture.GetEntityArchitectureName(), meno, ((VHDLPort)shape).GetValue(i), i, des.Architecture.IsStructure, false, 1, false, instance, "", GetPortType(shape, i));

                    // Records GetValue(-2) under time -2 with quote characters stripped, so '1' is
                    // stored as 1.
                    val.AddAfter(-2, meno, ((VHDLPort)shape).GetValue(-2).Trim().Replace("'", "").Replace("\"", ""), "");

                    // Only values containing "after" are split into waveform elements; each
                    // element becomes one AddAfter entry for the same signal name.
                    if (((VHDLPort)shape).GetValue(-1).Contains("after"))
                    {
                        List<string> waveList = VHDLToXML.waveform(((VHDLPort)shape).GetValue(-1));

                        foreach (String wave in waveList)
                        {
                            string hodnota = wave;

                            double t = -1;
                            string val2 = "";

                            hodnota = hodnota.Trim();
                            // s > 0 requires a value before "after"; an element with no "after",
                            // or one starting with it, keeps t at -1 and is stored whole as its
                            // value.
                            int s = hodnota.IndexOf("after");

                            if (s > 0)
                            {
                                val2 = hodnota.Substring(0, s).Trim().Replace("'", "").Replace("\"", "");
                                // s + 5 skips the five letters of "after", leaving the delay, for
                                // example "20 us".
                                hodnota = hodnota.Substring(s + 5).Trim();

                                // Only the first space-separated token is parsed, with invariant
                                // culture so a dot is the decimal separator; "20ns" without a
                                // space fails to parse and throws FormatException.
                                t = double.Parse(hodnota.Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);

                                // Scales the delay to nanoseconds by unit suffix; "ns" or any
                                // unknown suffix leaves t unchanged. Example: "'1' after 20 us"
                                // gives value 1 and t = 20 × 1000 = 20000.
                                if (hodnota.EndsWith("sec"))
                                    t = t * 1000000000;
                                else if (hodnota.EndsWith("ms"))
                                    t = t * 1000000;
                                else if (hodnota.EndsWith("us"))
                                    t = t * 1000;
                                else if (hodnota.EndsWith("ps"))
                                    t = t / 1000;
                                else if (hodnota.EndsWith("fs"))
                                    t = t / 1000000;
                                else if (hodnota.EndsWith("min"))
                                    t = t * 1000000000 * 60;
                                else if (hodnota.EndsWith("hr"))
                                    t = t * 1000000000 * 3600;
                            }
                            else
                            {
                                val2 = hodnota.Trim().Replace("'", "").Replace("\"", "");
                            }

                            // Convert.ToInt64 rounds to the nearest integer, with halves going to
                            // even. So 0.5 ns becomes 0 and 1.5 ns becomes 2, and fs delays
                            // usually become 0.
                            val.AddAfter(Convert.ToInt64(t), meno, val2, "");
                        }
                    }
                }
            }

            foreach (Shape shape in des.VhdlProject.graphControl.Shapes)
            {
                // Ports whose parent is a VHDLEntity belong to placed instances and are named
                // InstanceName.PortName, prefixed again by inst inside a nested call, for example
                // u1.u2.q.
                if ((shape is VHDLPort) && (((VHDLPort)shape).ParentShape is VHDLEntity))
                {
                    bool vstup = false;
                    if (((VHDLPort)shape).PortMode == VHDLPortMode.IN)
                        vstup = true;

                    bool instance = true;

                    string meno = ((VHDLEntity)((VHDLPort)shape).ParentShape).InstanceName + "." + ((VHDLPort)shape).PortName;
                    // archinst keeps the instance's own architecture name, which also selects that
                    // instance's design for the signal lookup below.
                    string archinst = ((VHDLEntity)((VHDLPort)shape).ParentShape).GetEntityArchitectureName();
                    if (inst != "")
                        meno = inst + "." + meno;

                    if (inst != "")
                    {
                        string hodnota = ((VHDLPort)shape).GetValue(-1);
                        // Inner shapes of the instance are cast to VHDLPort with a VHDLEntity
                        // parent, so " u2.q " in the value becomes " u1.u2.q ".
                        foreach (Shape vhdlshape in ((VHDLEntity)((VHDLPort)shape).ParentShape).InnerShapesCollection)
                        {

                            hodnota = hodnota.Replace(" " + ((VHDLEntity)((VHDLPort)vhdlshape).ParentShape).InstanceName + "." + ((VHDLPort)vhdlshape).PortName + " ", " " + inst + "." + ((VHDLEntity)((VHDLPort)vhdlshape).ParentShape).InstanceName + "." + ((VHDLPort)vhdlshape).PortName + " ");

                            for (int i = 0; i < ((VHDLPort)vhdlshape).pinCount; i++)
                            {
                                hodnota = hodnota.Replace(" " + ((VHDLEntity)((VHDLPort)vhdlshape).ParentShape).InstanceName + "." + ((VHDLPort)vhdlshape).PortName + "(" + i + ") ", " " + inst + "." + ((VHDLEntity)((VHDLPort)vhdlshape).ParentShape).InstanceName + "." + ((VHDLPort)vhdlshape).PortName + "(" + i + ") ");
                            }
                        }

                        List<Shape> sgs = null;
                        // The signals come from the instance's own design, found by its
                        // architecture name; the last match wins and sgs stays null when none
                        // matches.
                        foreach (Design desd in designs)
                        {
                            if (((VHDLEntity)((VHDLPort)shape).ParentShape).GetEntityArchitectureName() == desd.Architecture.GetEntityArchitectureName())
                                sgs = desd.VhdlProject.graphControl.GetSignals();
                        }

                        if (sgs != null)
                        {
                            foreach (Shape vhdlshape in sgs)
                            {

                                hodnota = hodnota.Replace(" " + ((VHDLPort)vhdlshape).PortName + " ", " " + inst + "." + ((VHDLPort)vhdlshape).PortName + " ");

                                for (int i = 0; i < ((VHDLPort)vhdlshape).pinCount; i++)
                                {
                                    hodnota = hodnota.Replace(" " + ((VHDLPort)vhdlshape).PortName + "(" + i + ") ", " " + inst + "." + ((VHDLPort)vhdlshape).PortName + "(" + i + ") ");
                                }
                            }
                        }

                        // Same lone-token rule as for signals: an unchanged " x " becomes " inst.x
                        // ".
                        if (hodnota == ((VHDLPort)shape).GetValue(-1))
                            if (hodnota.Split(' ').Length == 3)
                                hodnota = " " + inst + "." + hodnota.Trim() + " ";

                        val.AddVal(des.Architecture.GetEntityArchitectureName(), meno, hodnota, -1, des.Architecture.IsStructure, vstup, ((VHDLPort)shape).pinCount, ((VHDLPort)shape).PortType.Contains("downto"), instance, archinst, GetPortType(shape, -1));

                        if (((VHDLPort)shape).pinCount > 1)
                        {
                            for (int i = 0; i < ((VHDLPort)shape).pinCount; i++)
                            {
                                // Each pin value is rewritten from scratch with the same two
                                // passes.
                                hodnota = ((VHDLPort)shape).GetValue(i);
                                foreach (Shape vhdlshape in ((VHDLEntity)((VHDLPort)shape).ParentShape).InnerShapesCollection)
                                {

                                    hodnota = hodnota.Replace(" " + ((VHDLEntity)((VHDLPort)vhdlshape).ParentShape).InstanceName + "." + ((VHDLPort)vhdlshape).PortName + " ", " " + inst + "." + ((VHDLEntity)((VHDLPort)vhdlshape).ParentShape).InstanceName + "." + ((VHDLPort)vhdlshape).PortName + " ");

                                    for (int j = 0; j < ((VHDLPort)vhdlshape).pinCount; j++)
                                    {
                                        hodnota = hodnota.Replace(" " + ((VHDLEntity)((VHDLPort)vhdlshape).ParentShape).InstanceName + "." + ((VHDLPort)vhdlshape).PortName + "(" + j + ") ", " " + inst + "." + ((VHDLEntity)((VHDLPort)vhdlshape).ParentShape).InstanceName + "." + ((VHDLPort)vhdlshape).PortName + "(" + j + ") ");
                                    }
                                }

                                if (sgs != null)
                                {
                                    foreach (Shape vhdlshape in sgs)
                                    {

                                        hodnota = hodnota.Replace(" " + ((VHDLPort)vhdlshape).PortName + " ", " " + inst + "." + ((VHDLPort)vhdlshape).PortName + " ");

                                        for (int j = 0; j < ((VHDLPort)vhdlshape).pinCount; j++)
                                        {
                                            hodnota = hodnota.Replace(" " + ((VHDLPort)vhdlshape).PortName + "(" + j + ") ", " " + inst + "." + ((VHDLPort)vhdlshape).PortName + "(" + j + ") ");
                                        }
                                    }
                                }

                                if (hodnota == ((VHDLPort)shape).GetValue(i))
                                    if (hodnota.Split(' ').Length == 3)
                                        hodnota = " " + inst + "." + hodnota.Trim() + " ";

                                val.AddVal(des.Architecture.GetEntityArchitectureName(), meno, hodnota, i, des.Architecture.IsStructure, vstup, 1, false, instance, archinst, GetPortType(shape, i));
                            }
                        }
                    }
                    else
                    {
                        // At the top level instance port values are stored as given, with the
                        // instance name already in meno.
                        val.AddVal(des.Architecture.GetEntityArchitectureName(), meno, ((VHDLPort)shape).GetValue(-1), -1, des.Architecture.IsStructure, vstup, ((VHDLPort)shape).pinCount, ((VHDLPort)shape).PortType.Contains("downto"), instance, archinst, GetPortType(shape, -1));

                        if (((VHDLPort)shape).pinCount > 1)
                            for (int i = 0; i < ((VHDLPort)shape).pinCount; i++)
                                val.AddVal(des.Architecture.GetEntityArchitectureName(), meno, ((VHDLPort)shape).GetValue(i), i, des.Architecture.IsStructure, vstup, 1, false, instance, archinst, GetPortType(shape, i));
                    }
                }
            }

            foreach (Shape shape in des.VhdlProject.graphControl.Shapes)
            {
                // Recurses into each placed instance whose architecture differs from ae, extending
                // the path: u1 at the top, inst.u1 below. An instance of the same architecture as
                // ae is skipped, so a design does not recurse into itself directly.
                if ((shape is VHDLEntity) && ((VHDLEntity)shape).GetEntityArchitectureName() != ae)
                {
                    SimulationVal vv = null;
                    if (inst == "")
                        vv = Hodnoty(((VHDLEntity)shape).InstanceName, ((VHDLEntity)shape).GetEntityArchitectureName());
                    else
                        vv = Hodnoty(inst + "." + ((VHDLEntity)shape).InstanceName, ((VHDLEntity)shape).GetEntityArchitectureName());

                    // A null result, from an instance whose architecture has no design, adds
                    // nothing; otherwise its rows are appended after this level's rows.
                    if (vv != null)
                        val.SimVal.AddRange(vv.SimVal);
                }
            }

            return val;
        }

        /// <summary>
        /// Maps the declared type to a base type name, and an element of a vector (i != -1) to its
        /// scalar type. Example: "std_logic_vector(3 downto 0)" gives "std_logic" for pin 2 and
        /// "std_logic_vector" for -1. Matching is case-sensitive and by prefix; any other type,
        /// such as integer, returns null.
        /// </summary>
        private string GetPortType(Shape shape, int i)
        {
            if (((VHDLPort)shape).PortType == "bit" || (((VHDLPort)shape).PortType.StartsWith("bit_vector") && i != -1))
                return "bit";
            else if (((VHDLPort)shape).PortType.StartsWith("bit_vector"))
                return "bit_vector";
            else if (((VHDLPort)shape).PortType == "std_logic" || (((VHDLPort)shape).PortType.StartsWith("std_logic_vector") && i != -1))
                return "std_logic";
            else if (((VHDLPort)shape).PortType.StartsWith("std_logic_vector"))
                return "std_logic_vector";
            else if (((VHDLPort)shape).PortType == "boolean")
                return "boolean";
            else
                return null;
        }
    }
}
