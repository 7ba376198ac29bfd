/*
 * Models one VHDL architecture and, once PostParse runs, links it into the whole design. Each
 * component instance is resolved to its entity and architecture through FindReferencesForInstance.
 * Port maps and conditional signal assignments are then turned into Signal and Connection objects
 * whose From and To PortReferences record which port drives which. PostParse also fills a private
 * Assignments store with the text value of ports and signals; architectures that instantiate this
 * one read it through opv and copy the values under instance-qualified names. Entries are added
 * only by PostParse, so an instantiated architecture's values are found only if its PostParse ran
 * first; prirad and Zmen then substitute the stored values into one another, and Uloz and
 * UlozSignals append text dumps to a file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Antlr.Runtime.Tree;
using Antlr.Vhdl;
using System.IO;

namespace SystemC2XML
{
    /// <summary>
    /// Class representing an architecture declaration in the hierarchy of VHDL entities.
    /// </summary>
    public class ArchitectureDeclaration
    {
        /// <summary>
        /// Flag indicating whether declaration is structural.
        /// </summary>
        public bool IsStructure
        {
            get { return _IsStructure; }
            set { _IsStructure = value; }
        }

        /// <summary>
        /// Starts false and is overwritten by PostParse: true exactly when the architecture has at
        /// least one instance. The conditional assignment pass also uses it to choose setValue over
        /// setBValue on ports.
        /// </summary>
        private bool _IsStructure = false;

        /// <summary>
        /// Architecture declaration mame prefixed by library name.
        /// </summary>
        public string FullName
        {
            get
            {
                // Joins the library and name parts through SystemCToXML.DotConcateName with an
                // empty middle part. Lookups across the design compare this value
                // case-insensitively, both for the architecture itself and for an instance's
                // chosen architecture.
                return SystemCToXML.DotConcateName(ArchitectureLibraryName, "", ArchitectureName);
            }
        }

        /// <summary>
        /// Entity declaration mame prefixed by library name.
        /// </summary>
        public string EntityFullName
        {
            get
            {
                return SystemCToXML.DotConcateName(EntityLibraryName, "", EntityName);
            }
        }

        /// <summary>
        /// Architecture library name.
        /// </summary>
        public string ArchitectureLibraryName
        {
            get { return _ArchitectureLibraryName; }
            // Trims on assignment. The ArchitectureName setter overwrites this value, so a library
            // set before the name is lost.
            set { _ArchitectureLibraryName = value.Trim(); }
        }

        private string _ArchitectureLibraryName = "";

        /// <summary>
        /// Architecture name
        /// </summary>
        public string ArchitectureName
        {
            get { return _ArchitectureName; }
            set
            {
                // The name is trimmed first, then ParseName may rewrite the backing field through
                // ref, and its return value becomes the library name. Setting the name therefore
                // always replaces ArchitectureLibraryName.
                _ArchitectureName = value.Trim();
                ArchitectureLibraryName = SystemCToXML.ParseName(ref _ArchitectureName);
            }
        }

        private string _ArchitectureName = "";

        /// <summary>
        /// Entity library name.
        /// </summary>
        public string EntityLibraryName
        {
            get { return _EntityLibraryName; }
            // Stored as given, without the Trim the other name setters apply; the EntityName
            // setter overwrites it.
            set { _EntityLibraryName = value; }
        }

        private string _EntityLibraryName = "";

        /// <summary>
        /// Entity name
        /// </summary>
        public string EntityName
        {
            get { return _EntityName; }
            set
            {
                // Same split as ArchitectureName: ParseName may shorten the backing field through
                // ref, and its result replaces EntityLibraryName.
                _EntityName = value.Trim();
                EntityLibraryName = SystemCToXML.ParseName(ref _EntityName);
            }
        }

        private string _EntityName = "";

        /// <summary>
        /// Pointer to corresponding entity object in all entities from entire VHDL file.
        /// </summary>
        public EntityDeclaration EntityReference
        {
            get { return _EntityReference; }
            set { _EntityReference = value; }
        }

        /// <summary>
        /// Set by PostParse to the first entity whose full name matches EntityFullName, ignoring
        /// case; stays null when no entity matches.
        /// </summary>
        private EntityDeclaration _EntityReference = null;

        /// <summary>
        ///  Component declarations inside architecture.
        /// </summary>
        public List<ComponentDeclaration> ComponentDeclarations
        {
            get { return _ComponentDeclarations; }
            set { _ComponentDeclarations = value; }
        }

        private List<ComponentDeclaration> _ComponentDeclarations = new List<ComponentDeclaration>();

        /// <summary>
        /// Component configuration specifications.
        /// </summary>
        public List<ComponentConfigSpec> ComponentConfigSpecifications
        {
            get { return _ComponentConfigSpecifications; }
            set { _ComponentConfigSpecifications = value; }
        }

        private List<ComponentConfigSpec> _ComponentConfigSpecifications = new List<ComponentConfigSpec>();

        /// <summary>
        /// Signals used in architecture.
        /// </summary>
        public List<Signal> Signals
        {
            get { return _Signals; }
            set { _Signals = value; }
        }

        private List<Signal> _Signals = new List<Signal>();

        /// <summary>
        /// Component instances with or without corresponding entity declaration.
        /// </summary>
        public List<Entity_Component_Instance> Instances
        {
            get { return _Instances; }
            set { _Instances = value; }
        }

        private List<Entity_Component_Instance> _Instances = new List<Entity_Component_Instance>();

        /// <summary>
        /// Architecture declaration within all elements of VHDL file.
        /// </summary>
        public List<ArchitectureDeclaration> ArchitecturesInDesign
        {
            get { return _ArchitecturesInDesign; }
            set { _ArchitecturesInDesign = value; }
        }

        /// <summary>
        /// PostParse replaces this with the list it receives, so it holds the same list object as
        /// every other architecture given that list, not a copy.
        /// </summary>
        private List<ArchitectureDeclaration> _ArchitecturesInDesign = new List<ArchitectureDeclaration>();

        /// <summary>
        /// Entity declaration within all elements of VHDL file.
        /// </summary>
        public List<EntityDeclaration> EntitiesInDesign
        {
            get { return _EntitiesInDesign; }
            set { _EntitiesInDesign = value; }
        }

        private List<EntityDeclaration> _EntitiesInDesign = new List<EntityDeclaration>();

        /// <summary>
        /// Connections between instances and entity ports declared in architecture declaration.
        /// </summary>
        public List<Connection> Connections
        {
            get { return _Connections; }
            set { _Connections = value; }
        }

        /// <summary>
        /// PostParse first adds one whole-port Connection per port of the matched entity. It then
        /// appends range-specific copies and GLOBAL pseudo-ports for names that are neither signals
        /// nor ports of this architecture.
        /// </summary>
        private List<Connection> _Connections = new List<Connection>();

        public int MaxLeft
        {
            get { return maxLeft; }
            set { maxLeft = value; }
        }

        private int maxLeft = 900;

        public List<ITree> ConditionalSignalAssigments
        {
            get { return _ConditionalSignalAssigments; }
            set { _ConditionalSignalAssigments = value; }
        }

        /// <summary>
        /// Each tree is read by PostParse as child 0 for the target and child 2 for the source
        /// expression; child 1 is not read.
        /// </summary>
        private List<ITree> _ConditionalSignalAssigments = new List<ITree>();

        /// <summary>
        /// Entries are added by PostParse with a name, a pin (-1 for a whole port or signal) and a
        /// value text padded with spaces. Zmen rewrites their values, and opv hands the same store
        /// to instantiating architectures.
        /// </summary>
        private Assignments portvalues = new Assignments(); // vnutorny zoznam hodnot portov

        /// <summary>
        /// Finds corresponging entity and architecture declarations for every component instance in architecture.
        /// </summary>
        /// <param name="architecturesInDesing"></param>
        /// <param name="entitiesInDesing"></param>

        public void PostParse(List<ArchitectureDeclaration> architecturesInDesing,
                              List<EntityDeclaration> entitiesInDesing)
        {
            // The lists are stored before the instance loop because FindReferencesForInstance
            // searches them.
            ArchitecturesInDesign = architecturesInDesing;
            EntitiesInDesign = entitiesInDesing;

            // FindReferencesForInstance throws for an instance whose entity is not in the design,
            // so PostParse stops at the first unresolved instance.
            foreach (Entity_Component_Instance instance in Instances)
            {
                FindReferencesForInstance(instance);
            }
            if(Instances.Count>0)IsStructure=true;
            else IsStructure=false;
            // Finds this architecture's own entity. If none matches, Connections gets no port
            // entries here, and later name lookups fall through to GLOBAL pseudo-ports.
            foreach (EntityDeclaration d in EntitiesInDesign)
            {

                if (String.Compare(d.FullName, EntityFullName, true) == 0)
                {
                    EntityReference = d;

                    foreach (EntityPort p in d.Ports)
                    {
                        Connections.Add(new Connection(p));
                    }

                    break;
                }
            }

            // Walks every port map association of every instance. Instances without a port map add
            // neither values nor wiring.
            for (int a = 0; a < Instances.Count; a++) // FOR : INSTANCIES'S
            {
                if (Instances[a].VHDLPortMap != null)
                {
                    // The port map node's first child holds the associations. An association with
                    // two children is named (formal, actual); one with a single child is
                    // positional.
                    CommonTree PortMap = (CommonTree)Instances[a].VHDLPortMap.GetChild(0);
                    for (int i = 0; i < PortMap.ChildCount; i++) // FOR : JEDNOTLIVE MAP'Y
                    {
                        // FullName and RangeName hold the formal port and its range; tmpstr and
                        // tmprng hold the actual and its range. s or cselected end up as the
                        // endpoint the actual names, and sid is the index of the last name-only
                        // match.
                        String FullName = "", RangeName = "";
                        EntityPort p = null;
                        String tmpstr = "", tmprng = ""; // pomocne premenne
                        Signal s = null;
                        Connection cselected = null;
                        int sid = -1;

                        // ExtractRangeName strips a trailing range from the string passed by ref
                        // and returns it. If it leaves "x" and "(2)", the range text "(2)" parses
                        // to pin 2, while "(3 downto 0)" fails TryParse and gives -1.
                        if(PortMap.GetChild(i).ChildCount > 1)
                        {
                            tmpstr = PortMap.GetChild(i).GetChild(1).ToMyString();
                            tmprng = SystemCToXML.ExtractRangeName(ref tmpstr);
                            FullName = PortMap.GetChild(i).GetChild(0).ToMyString();
                            RangeName = SystemCToXML.ExtractRangeName(ref FullName);
                            // EntityInstance is never null here, because FindReferencesForInstance
                            // throws when it cannot set it.
                            foreach (EntityPort d in Instances[a].EntityInstance.Ports)
                            {
                                if (String.Compare(d.Name, FullName, true) == 0)
                                {
                                    p = d;
                                    // For an input port the instance port takes the actual's text.
                                    // With instance u1, formal a and actual x with range "(2)",
                                    // the key is "u1.a" and the value is " x(2) ". The padding
                                    // spaces let Zmen find the whole token.
                                    if (d.Direction == portDirection.IN)
                                    {
                                        int pin = -1;
                                        // The formal's range text is taken as a single pin number
                                        // once the parentheses are removed; any other text, such
                                        // as a slice, and no range at all leave the pin at -1,
                                        // meaning the whole port.
                                        if (RangeName != "" && !Int32.TryParse(RangeName.Replace("(", "").Replace(")", ""), out pin)) pin = -1;
                                        portvalues.Add(Instances[a].InstanceName+"."+FullName, pin, " "+tmpstr+UpravRangeName(tmprng)+" ");
                                    }
                                    else
                                    {
                                        // For any non-IN port the direction is reversed. The
                                        // actual of this architecture receives " u1.q " (instance
                                        // name, port, space-stripped range), with the pin parsed
                                        // from the actual's range.
                                        int pin = -1;
                                        if (tmprng != "" && !Int32.TryParse(tmprng.Replace("(", "").Replace(")", ""), out pin)) pin = -1;
                                        portvalues.Add(tmpstr, pin, " " + Instances[a].InstanceName + "." + FullName + UpravRangeName(RangeName) + " ");
                                        // Then the instance architecture's own whole-port value
                                        // for this port is fetched, so the expression behind the
                                        // instance's output can be stored here under the qualified
                                        // name.
                                        String repl = "";
            if(Instances[a].ArchitectureInstance != null) repl = Instances[a].ArchitectureInstance.opv.GetValueOf(FullName, -1);
            if (repl.Trim() != "")
            {
                // Qualifies names inside the copied expression. Each space-bounded port name, and
                // each indexed pin "name(j)" for j below pinCount, gets the instance prefix, so "
                // a and b " with ports a and b becomes " u1.a and u1.b ". Names not bounded by
                // spaces stay as they are.
                foreach (EntityPort pp in Instances[a].EntityInstance.Ports)
                {
                    repl = repl.Replace(" " + pp.Name + " ", " " + Instances[a].InstanceName + "." + pp.Name + " ");
                    for (int jj = 0; jj < pp.pinCount; jj++)
                    {
                        repl = repl.Replace(" " + pp.Name + "(" + jj + ") ", " " + Instances[a].InstanceName + "." + pp.Name + "(" + jj + ") ");
                    }
                }
                if(Instances[a].ArchitectureInstance != null)
                {
                        // The instance architecture's internal signals are qualified the same way,
                        // so their names cannot collide with names in this architecture.
                        foreach (Signal ss in Instances[a].ArchitectureInstance.Signals)
                        {
                            repl = repl.Replace(" " + ss.Name + " ", " " + Instances[a].InstanceName + "." + ss.Name + " ");
                            for (int jj = 0; jj < ss.pinCount; jj++)
                            {
                                repl = repl.Replace(" " + ss.Name + "(" + jj + ") ", " " + Instances[a].InstanceName + "." + ss.Name + "(" + jj + ") ");
                            }
                        }
                }
                // When no replacement changed the text, the whole trimmed value is prefixed once,
                // so " k " becomes " u1.k ".
                if(repl == Instances[a].ArchitectureInstance.opv.GetValueOf(FullName, -1))
                repl = " " + Instances[a].InstanceName + "." + repl.Trim() + " ";
                                    
                                    // Stored under the qualified port name with pin -1 and the
                                    // extra true argument, next to the entry added a few lines
                                    // above.
                                    portvalues.Add(Instances[a].InstanceName + "." + FullName, -1, repl, true);
                                }

                // For a port wider than one pin, the same fetch, qualification and store are
                // repeated for each pin index, using GetValueOf with that pin.
                if (d.pinCount > 1)
                {
                    for (int jj = 0; jj < d.pinCount; jj++)
                        {
                            repl = "";
            if(Instances[a].ArchitectureInstance != null) repl = Instances[a].ArchitectureInstance.opv.GetValueOf(FullName, jj);
            if (repl.Trim() != "")
            {
                foreach (EntityPort pp in Instances[a].EntityInstance.Ports)
                {
                    repl = repl.Replace(" " + pp.Name + " ", " " + Instances[a].InstanceName + "." + pp.Name + " ");
                    for (int jjj = 0; jjj < pp.pinCount; jjj++)
                    {
                        repl = repl.Replace(" " + pp.Name + "(" + jjj + ") ", " " + Instances[a].InstanceName + "." + pp.Name + "(" + jjj + ") ");
                    }
                }
                if(Instances[a].ArchitectureInstance != null)
                {
                        foreach (Signal ss in Instances[a].ArchitectureInstance.Signals)
                        {
                            repl = repl.Replace(" " + ss.Name + " ", " " + Instances[a].InstanceName + "." + ss.Name + " ");
                            for (int jjj = 0; jjj < ss.pinCount; jjj++)
                            {
                                repl = repl.Replace(" " + ss.Name + "(" + jjj + ") ", " " + Instances[a].InstanceName + "." + ss.Name + "(" + jjj + ") ");
                            }
                        }
                }
                if(repl == Instances[a].ArchitectureInstance.opv.GetValueOf(FullName, jj))
                repl = " " + Instances[a].InstanceName + "." + repl.Trim() + " ";
                                    
                                    portvalues.Add(Instances[a].InstanceName + "." + FullName, jj, repl, true);
                                }
                        }
                }
                                    }
                                    // After the first matching formal the search ends. p is then
                                    // set and is used by the signal wiring below.
                                    break;
                                }

                            }
                            // A formal that names no port of the instance's entity aborts
                            // PostParse.
                            if (p == null)
                                throw new Exception("The port with the name \"" + FullName + "\" was not found");
                        }
                        else
                        {
                            // A positional association pairs the i-th actual with the i-th port of
                            // the entity. More actuals than ports makes the List indexer throw
                            // ArgumentOutOfRangeException.
                            tmpstr = PortMap.GetChild(i).GetChild(0).ToMyString();
                            tmprng = SystemCToXML.ExtractRangeName(ref tmpstr);
                            p = Instances[a].EntityInstance.Ports[i];
                            int pin = -1;
                            // Mirrors the named case. Here the formal has no range, so keys use
                            // p.Name, and the pin can come only from the actual's range.
                            if (p.Direction != portDirection.IN)
                            {
                                if (tmprng != "" && !Int32.TryParse(tmprng.Replace("(", "").Replace(")", ""), out pin)) pin = -1;
                                portvalues.Add(tmpstr, pin, " " + Instances[a].InstanceName + "." + p.Name + " ");
                                    String repl = "";
            if(Instances[a].ArchitectureInstance != null) repl = Instances[a].ArchitectureInstance.opv.GetValueOf(p.Name, -1);
            if (repl.Trim() != "")
            {
                foreach (EntityPort pp in Instances[a].EntityInstance.Ports)
                {
                    repl = repl.Replace(" " + pp.Name + " ", " " + Instances[a].InstanceName + "." + pp.Name + " ");
                    for (int jj = 0; jj < pp.pinCount; jj++)
                    {
                        repl = repl.Replace(" " + pp.Name + "(" + jj + ") ", " " + Instances[a].InstanceName + "." + pp.Name + "(" + jj + ") ");
                    }
                }
                if(Instances[a].ArchitectureInstance != null)
                {
                        foreach (Signal ss in Instances[a].ArchitectureInstance.Signals)
                        {
                            repl = repl.Replace(" " + ss.Name + " ", " " + Instances[a].InstanceName + "." + ss.Name + " ");
                            for (int jj = 0; jj < ss.pinCount; jj++)
                            {
                                repl = repl.Replace(" " + ss.Name + "(" + jj + ") ", " " + Instances[a].InstanceName + "." + ss.Name + "(" + jj + ") ");
                            }
                        }
                }
                if(repl == Instances[a].ArchitectureInstance.opv.GetValueOf(p.Name, -1))
                repl = " " + Instances[a].InstanceName + "." + repl.Trim() + " ";
                                    
                                    portvalues.Add(Instances[a].InstanceName + "." + p.Name, -1, repl, true);
                                }
                                if (p.pinCount > 1)
                                {
                                    for (int jj = 0; jj < p.pinCount; jj++)
                                    {
                                        repl = "";
            if(Instances[a].ArchitectureInstance != null) repl = Instances[a].ArchitectureInstance.opv.GetValueOf(p.Name, jj);
            if (repl.Trim() != "")
            {
                foreach (EntityPort pp in Instances[a].EntityInstance.Ports)
                {
                    repl = repl.Replace(" " + pp.Name + " ", " " + Instances[a].InstanceName + "." + pp.Name + " ");
                    for (int jjj = 0; jjj < pp.pinCount; jjj++)
                    {
                        repl = repl.Replace(" " + pp.Name + "(" + jjj + ") ", " " + Instances[a].InstanceName + "." + pp.Name + "(" + jjj + ") ");
                    }
                }
                if(Instances[a].ArchitectureInstance != null)
                {
                        foreach (Signal ss in Instances[a].ArchitectureInstance.Signals)
                        {
                            repl = repl.Replace(" " + ss.Name + " ", " " + Instances[a].InstanceName + "." + ss.Name + " ");
                            for (int jjj = 0; jjj < ss.pinCount; jjj++)
                            {
                                repl = repl.Replace(" " + ss.Name + "(" + jjj + ") ", " " + Instances[a].InstanceName + "." + ss.Name + "(" + jjj + ") ");
                            }
                        }
                }
                if(repl == Instances[a].ArchitectureInstance.opv.GetValueOf(p.Name, jj))
                repl = " " + Instances[a].InstanceName + "." + repl.Trim() + " ";
                                    
                                    portvalues.Add(Instances[a].InstanceName + "." + p.Name, jj, repl, true);
                                            }
                                        }
                                }
                            }
                            else
                            {
                                // For an input port the pin is still -1 here, since only the
                                // output branch parses one, so the whole port receives the
                                // actual's text.
                                portvalues.Add(Instances[a].InstanceName + "." + p.Name, pin, " " + tmpstr + UpravRangeName(tmprng) + " ");
                            }
                        }
                        // Looks for the actual among this architecture's signals, ignoring case.
                        // The index of the last name match is kept, and the loop stops at a match
                        // whose RangeName also matches.
                        for (int j = 0; j < Signals.Count; j++)
                        {
                            if (String.Compare(Signals[j].Name, tmpstr, true) == 0)
                            {
                                sid = j;
                                if (String.Compare(Signals[j].RangeName, tmprng, true) == 0)
                                {
                                    s = Signals[j];
                                    break;
                                }
                            }
                        }
                        // Name matched but range did not, so a new Signal for this slice is
                        // created with the base signal's Name and Type. It is appended, so later
                        // lookups of the same slice find it: for signal bus and actual bus(1), a
                        // separate bus "(1)" signal appears.
                        if (sid > -1 && s == null)
                        {
                            s = new Signal();
                            s.Name = Signals[sid].Name;
                            s.RangeName = tmprng;
                            s.Type = Signals[sid].Type;

                            Signals.Add(s);
                        }

                        // An input instance port becomes a sink. An output port becomes the
                        // driver, unless the signal already has an OUT driver, in which case it is
                        // added as a sink. An existing driver of another direction is moved to the
                        // sinks and replaced.
                        if (s != null)
                        {
                            if(p.Direction == portDirection.IN)
                            {
                                s.To.Add(new PortReference(Instances[a], EntityType.Instance, p, RangeName));
                            }
                            else
                            {
                                if (s.From != null)
                                {
                                    if (s.From.Port.Direction == portDirection.OUT)
                                    {
                                        s.To.Add(new PortReference(Instances[a], EntityType.Instance, p, RangeName));
                                    }
                                    else
                                    {
                                        s.To.Add(s.From);
                                        s.From = new PortReference(Instances[a], EntityType.Instance, p, RangeName);
                                    }
                                }
                                else
                                {
                                    s.From = new PortReference(Instances[a], EntityType.Instance, p, RangeName);
                                }
                            }
                        }
                        else
                        {
                            // The actual is not a signal, so it is looked up among this
                            // architecture's port Connections, with the same slice handling as for
                            // signals.
                            sid = -1;
                            for (int j = 0; j < Connections.Count; j++)
                            {
                                if (String.Compare(Connections[j].Port.Name, tmpstr, true) == 0)
                                {
                                    sid = j;
                                    if (String.Compare(Connections[j].RangeName, tmprng, true) == 0)
                                    {
                                        cselected = Connections[j];
                                        break;
                                    }
                                }
                            }
                            if (sid > -1 && cselected == null)
                            {
                                cselected = new Connection(Connections[sid].Port);
                                cselected.RangeName = tmprng;

                                Connections.Add(cselected);
                            }
                            if(cselected != null)
                            {
                                // Here the instance port is added as a sink of the architecture
                                // port whatever its direction.
                                cselected.To.Add(new PortReference(Instances[a], EntityType.Instance, p, RangeName));
                            }
                        }
                        // An actual that is neither a signal nor a port gets a GLOBAL pseudo-port
                        // anchored Right for an input instance port and Left otherwise. It is
                        // appended to Connections, so a later actual with the same name and range
                        // reuses it instead of creating another.
                        if (s == null && cselected == null)
                        {
                            EntityPort tmp = new EntityPort();
                            tmp.Name =  tmpstr;
                            tmp.Direction = portDirection.GLOBAL;
                            tmp.Type = "";

                            Connection novy = new Connection(tmp);
                            Connections.Add(novy);
                            novy.RangeName = tmprng;
                            if (p.Direction == portDirection.IN)
                            {
                                tmp.Anchor = EAnchor.Right;
                            }
                            else
                            {
                                tmp.Anchor = EAnchor.Left;
                            }
                            novy.To.Add(new PortReference(Instances[a], EntityType.Instance, p, RangeName));
                        }
                    } // KONIEC : FOR JEDNOTLIVE MAP'Y
                }
            } // KONIEC : FOR : INSTANCIES'S

            // Each conditional signal assignment records a value and then wires its source (child
            // 2) to its target (child 0).
            foreach (ITree assignment in ConditionalSignalAssigments)
            {
                String tmpstr1 = "", tmprng1 = ""; // pomocne premenne
                String tmpstr2 = "", tmprng2 = ""; // pomocne premenne
                Signal s1 = null;
                Signal s2 = null;
                Connection c1 = null;
                Connection c2 = null;
                int sid1 = -1;
                int sid2 = -1;
                
            tmpstr1 = assignment.GetChild(0).ToMyString();
            tmprng1 = SystemCToXML.ExtractRangeName(ref tmpstr1);
            tmpstr2 = assignment.GetChild(2).ToMyString();
            tmprng2 = SystemCToXML.ExtractRangeName(ref tmpstr2);
            int pin = -1;
            if (tmprng1 != "" && !Int32.TryParse(tmprng1.Replace("(", "").Replace(")", ""), out pin)) pin = -1;
            // The target gets the source expression's ToMyString2 text with a leading space; the
            // pin comes from the target's range as in the port map case.
            portvalues.Add(tmpstr1, pin, " "+assignment.GetChild(2).ToMyString2());
                    // Same lookup and slice creation as in the port map loop, this time for the
                    // target.
                    for (int j = 0; j < Signals.Count; j++)
                    {
                        if (String.Compare(Signals[j].Name, tmpstr1, true) == 0)
                        {
                            sid1 = j;
                            if (String.Compare(Signals[j].RangeName, tmprng1, true) == 0)
                            {
                                s1 = Signals[j];
                                break;
                            }
                        }
                    }
                    if (sid1 > -1 && s1 == null)
                    {
                        s1 = new Signal();
                        s1.Name = Signals[sid1].Name;
                        s1.RangeName = tmprng1;
                        s1.Type = Signals[sid1].Type;

                        Signals.Add(s1);
                    }
                    // A target that is not a signal is searched among the port Connections. On an
                    // exact match the expression is written into the port itself. setValue is used
                    // for a structural architecture and setBValue otherwise, with pin 0 when there
                    // is no range and the parsed pin (possibly -1) otherwise.
                    if(s1 == null)
                    {
                        sid1 = -1;
                            for (int j = 0; j < Connections.Count; j++)
                            {
                                if (String.Compare(Connections[j].Port.Name, tmpstr1, true) == 0) 
                                {
                                    sid1 = j;
                                    if (String.Compare(Connections[j].RangeName, tmprng1, true) == 0)
                                    {
                                        c1 = Connections[j];
                                        if (tmprng1 == "") {
                            if(IsStructure) c1.Port.setValue(assignment.GetChild(2).ToMyString2(), 0);
                        else c1.Port.setBValue(assignment.GetChild(2).ToMyString2(), 0);
                        }
                                        else {
                            if(IsStructure) c1.Port.setValue(assignment.GetChild(2).ToMyString2(), pin);
                            else c1.Port.setBValue(assignment.GetChild(2).ToMyString2(), pin);
                        }
                                        break;
                                    }
                                }
                            }
                            // In this branch the new slice Connection is not appended to
                            // Connections, unlike the source side below, so it exists only
                            // for this assignment.
                            if (sid1 > -1 && c1 == null)
                            {
                                c1 = new Connection(Connections[sid1].Port);
                                c1.RangeName = tmprng1;

                        if (tmprng1 != "") {
                            if(IsStructure) c1.Port.setValue(assignment.GetChild(2).ToMyString2(), pin);
                            else c1.Port.setBValue(assignment.GetChild(2).ToMyString2(), pin);
                        }
                            }
                    }
                    // An unknown target becomes a GLOBAL pseudo-port. It is not appended to
                    // Connections, so it is reachable only through the source's sink list built
                    // below.
                    if(s1 == null && c1 == null)
                    {
                        EntityPort tmp = new EntityPort();
                        tmp.Name =  tmpstr1;
                        tmp.Direction = portDirection.GLOBAL;
                        tmp.Type = "";

                        c1 = new Connection(tmp);
                        c1.RangeName = tmprng1;
                    }
                    // The source is looked up the same way as the target: first among signals,
                    // then ports, then as a GLOBAL pseudo-port.
                    for (int j = 0; j < Signals.Count; j++)
                    {
                        if (String.Compare(Signals[j].Name, tmpstr2, true) == 0)
                        {
                            sid2 = j;
                            if (String.Compare(Signals[j].RangeName, tmprng2, true) == 0)
                            {
                                s2 = Signals[j];
                                break;
                            }
                        }
                    }
                    if (sid2 > -1 && s2 == null)
                    {
                        s2 = new Signal();
                        s2.Name = Signals[sid2].Name;
                        s2.RangeName = tmprng2;
                        s2.Type = Signals[sid2].Type;

                        Signals.Add(s2);
                    }
                    if(s2 == null)
                    {
                        sid2 = -1;
                            for (int j = 0; j < Connections.Count; j++)
                            {
                                if (String.Compare(Connections[j].Port.Name, tmpstr2, true) == 0) 
                                {
                                    sid2 = j;
                                    if (String.Compare(Connections[j].RangeName, tmprng2, true) == 0)
                                    {
                                        c2 = Connections[j];
                                        break;
                                    }
                                }
                            }
                            if (sid2 > -1 && c2 == null)
                            {
                                c2 = new Connection(Connections[sid2].Port);
                                c2.RangeName = tmprng2;

                                Connections.Add(c2);
                            }
                    }
                    // An unknown source is appended to Connections only when the target is not a
                    // signal; with a signal target it is reachable only through that signal's
                    // From.
                    if(s2 == null && c2 == null)
                    {
                        EntityPort tmp = new EntityPort();
                        tmp.Name =  tmpstr2;
                        tmp.Direction = portDirection.GLOBAL;
                        tmp.Type = "";

                        c2 = new Connection(tmp);
                        c2.RangeName = tmprng2;
                        if(s1 == null) Connections.Add(c2);
                    }
                            // Wiring rule: the source (c2 or s2) gains the target as a sink, but a
                            // signal assigned from a signal takes that signal's driver. When
                            // either side is a GLOBAL pseudo-port, its anchor is set from the
                            // other side's direction: Left if that side is IN, Right otherwise.
                            if (c2 != null && c1 != null)
                            {
                                c2.To.Add(new PortReference(null, EntityType.Entity, c1.Port, c1.RangeName));
                                if(c1.Port.Direction == portDirection.GLOBAL)
                                {
                                    if(c2.Port.Direction == portDirection.IN)
                                    {
                                        c1.Port.Anchor = EAnchor.Left;
                                    }
                                    else
                                    {
                                        c1.Port.Anchor = EAnchor.Right;
                                    }
                                }
                                else if(c2.Port.Direction == portDirection.GLOBAL)
                                {
                                    if(c1.Port.Direction == portDirection.IN)
                                    {
                                        c2.Port.Anchor = EAnchor.Left;
                                    }
                                    else
                                    {
                                        c2.Port.Anchor = EAnchor.Right;
                                    }
                                }
                            }
                            else if (s2 != null && c1 != null)
                            {
                                if(c1.Port.Direction == portDirection.OUT)
                                {
                                    s2.To.Add(new PortReference(null, EntityType.Entity, c1.Port, c1.RangeName));
                                }
                                else
                                {
                                    if (s2.From != null)
                                    {
                                        if (s2.From.Port.Direction == portDirection.IN)
                                        {
                                            s2.To.Add(new PortReference(null, EntityType.Entity, c1.Port, c1.RangeName));
                                        }
                                        else
                                        {
                                            s2.To.Add(s2.From);
                                            s2.From = new PortReference(null, EntityType.Entity, c1.Port, c1.RangeName);
                                        }
                                    }
                                    else
                                    {
                                        s2.From = new PortReference(null, EntityType.Entity, c1.Port, c1.RangeName);
                                    }
                                }
                            }
                            else if (c2 != null && s1 != null)
                            {
                                if(c2.Port.Direction == portDirection.OUT)
                                {
                                    s1.To.Add(new PortReference(null, EntityType.Entity, c2.Port, c2.RangeName));
                                }
                                else
                                {
                                    if (s1.From != null)
                                    {
                                        if (s1.From.Port.Direction == portDirection.IN)
                                        {
                                            s1.To.Add(new PortReference(null, EntityType.Entity, c2.Port, c2.RangeName));
                                        }
                                        else
                                        {
                                            s1.To.Add(s1.From);
                                            s1.From = new PortReference(null, EntityType.Entity, c2.Port, c2.RangeName);
                                        }
                                    }
                                    else
                                    {
                                        s1.From = new PortReference(null, EntityType.Entity, c2.Port, c2.RangeName);
                                    }
                                }
                            }
                            else if (s2 != null && s1 != null)
                            {
                                // Copies the driver reference, which may be null, and adds nothing
                                // to s2's sinks.
                                s1.From = s2.From;
                            }
                        
                    
            }
            // Merges whole signals into their slices. For each signal without a range, every
            // same-named signal with a range takes its sinks if it already has a driver, or takes
            // its driver otherwise. Names are compared here with ==, so case-sensitively.
            foreach(Signal snew in Signals){
            if(String.IsNullOrEmpty(snew.RangeName)){
                foreach (Signal s in Signals)
                    {
                        if (snew.Name == s.Name && !String.IsNullOrEmpty(s.RangeName))
                        {
                                if (s.From != null)
                            {
                                s.To.AddRange(snew.To);
                            }
                            else
                            {
                                s.From = snew.From;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Throws when any two entities in the design share a full name, ignoring case. The check
        /// runs again for every instance, before the entity lookup.
        /// </summary>
        private void FindReferencesForInstance(Entity_Component_Instance instance)
        {
            for (int i = 0; i < EntitiesInDesign.Count; i++)
            {
                for (int j = 0; j < EntitiesInDesign.Count; j++)
                {
                    if (i != j && String.Compare(EntitiesInDesign[i].FullName, EntitiesInDesign[j].FullName, true) == 0)
                    {
                        throw new Exception("Some entities in design have a same name: " + EntitiesInDesign[i].FullName);
                    }
                }
            }

            // The first entity whose full name matches the instance's entity, ignoring case,
            // becomes its EntityInstance.
            for (int i = 0; i < EntitiesInDesign.Count; i++)
            {
                if (String.Compare(EntitiesInDesign[i].FullName, instance.EntityFullName, true) == 0)
                {
                    instance.EntityInstance = EntitiesInDesign[i];
                    break;
                }
            }
            // The ports of the instance are those of its entity, so an entity missing from the
            // design is an error, as a missing port is.
            if (instance.EntityInstance == null)
                throw new Exception("The entity \"" + instance.EntityFullName + "\" of the instance \"" + instance.InstanceName + "\" was not found");

            // Without an architecture name on the instance, the first architecture in the design
            // for that entity is chosen and its name and library are copied onto the instance.
            // With one, both entity and architecture full names must match. If none matches,
            // ArchitectureInstance stays null and no values are copied from it.
            if (String.IsNullOrEmpty(instance.ArchitectureName))
            {
                for (int i = 0; i < ArchitecturesInDesign.Count; i++)
                {
                    if (String.Compare(ArchitecturesInDesign[i].EntityFullName, instance.EntityFullName, true) == 0)
                    {
                        instance.ArchitectureInstance = ArchitecturesInDesign[i];
                        instance.ArchitectureName = ArchitecturesInDesign[i].ArchitectureName;
                        instance.ArchitectureLibraryName = ArchitecturesInDesign[i].ArchitectureLibraryName;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < ArchitecturesInDesign.Count; i++)
                {
                    if (String.Compare(ArchitecturesInDesign[i].EntityFullName, instance.EntityFullName, true) == 0
                        && String.Compare(ArchitecturesInDesign[i].FullName, instance.ArchitectureFullName, true) == 0)
                    {
                        instance.ArchitectureInstance = ArchitecturesInDesign[i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the live store rather than a copy, so instantiating architectures read current
        /// values, including any already rewritten by Zmen.
        /// </summary>
        public Assignments opv
        {
            get
            {
                return portvalues;
            }
        }

        public String GetEntityArchitectureName()
        {
            // Uses the backing fields, which no longer hold the library part: EntityName "counter"
            // with ArchitectureName "rtl" gives "counter(rtl)".
            return (_EntityName + "" + "(" + "" + _ArchitectureName +""+ ")");
        }

        public void prirad()
        {
            // Pin entries are propagated first as "name(pin)", then whole entries under the bare
            // name. Entries whose Vystuny() is true are skipped in both passes.
            foreach (Assignment a in this.portvalues.pr)
            {
                if (a.Pin() != -1 && !a.Vystuny())
                {
                    this.Zmen(a.Nazov() + "(" + a.Pin() + ")", a.Hodnota());
                }
            }
            foreach (Assignment a in this.portvalues.pr)
            {
            if (a.Pin() == -1 && !a.Vystuny()) this.Zmen(a.Nazov(), a.Hodnota());
            }
        }

        /// <summary>
        /// This replaces every whole-token occurrence of " s1 " with s2 in entries that are not
        /// output-side, then recurses on each changed entry so that its new value spreads further.
        /// Note that s2 is inserted without the surrounding spaces of the match. An empty s2 is
        /// ignored, and so is an s2 that holds " s1 " itself, as in the feedback "q <= not q":
        /// putting it in would keep the name and recurse without end.
        /// </summary>
        public void Zmen(String s1, String s2)
        {
            foreach (Assignment a in this.portvalues.pr)
            {
            if(a.Vystuny()){
            continue;
            }
                // With entries y = " a and b " and a = " x ", Zmen("a", " x ") turns y into " x
                // and b " and then calls Zmen("y", " x and b "), so every entry that uses y is
                // rewritten next.
                if (a.Hodnota().Contains(" "+s1+" ") && s2 != "" && !s2.Contains(" "+s1+" "))
                {
                    a.h = (a.h.Replace(" "+s1+" ", s2));
                    if (a.Pin() != -1 && !a.Vystuny())
                    {
                        this.Zmen(a.Nazov() + "(" + a.Pin() + ")", a.Hodnota());
                    }
                    else if (!a.Vystuny()) this.Zmen(a.Nazov(), a.Hodnota());
                }
            }
        }

        public String UpravRangeName(String s)
        {
            // Removing spaces keeps an appended range inside one space-bounded token, so "(3
            // downto 0)" becomes "(3downto0)" and Zmen's " name " matching does not split it.
            return s.Replace(" ", "");
        }

        public void Uloz(String file)
        {
            // Opens the file for appending, so each call adds a block after earlier output. Each
            // line reads like "u1.a(-1) =  x  // False", ending with a dashed separator.
            TextWriter tw = new StreamWriter(file, true);
            foreach (Assignment a in this.portvalues.pr)
            {
                tw.WriteLine(a.Nazov()+"("+a.Pin() +") = "+ a.Hodnota() + " // "+ a.Vystuny());
            }
            tw.WriteLine("------------------------------");
            tw.Close();
        }

        public void UlozSignals(String file)
        {
            TextWriter tw = new StreamWriter(file, true);
            foreach (Signal a in this.Signals)
            {
                // Writes each signal's name and range, its pinCount in brackets, and the driver's
                // port name and range when it has one. Each line is ended with a bare "\n" rather
                // than WriteLine.
                tw.Write(a.Name + a.RangeName + "[" + a.pinCount + "]" + "\t");
                if(a.From != null) tw.Write(a.From.Port.Name + a.From.RangeName + "\t");
                tw.Write("\n");
            }
            tw.WriteLine("------------------------------");
            tw.Close();
        }

    }
}
