/*
 * Builds a Netron diagram from an XML design description. The XML is loaded into an XmlDocument,
 * and CreateDesign walks it with one shared XPathNavigator, turning each section into shapes on
 * the GraphControl. A structural design becomes entity instances with their ports, top-level
 * ports, connections between port connectors, signals and free graphics. A behavioural design
 * becomes a single behavioural block with its ports, plus signals and graphics. Each Create method
 * steps into its section from the Architecture element and steps back out before returning, so the
 * next method starts from the same place. Connections are resolved by searching shapes already on
 * the control, so ports must exist before they are read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Linq;
using System.Windows.Forms;
using NetronGraphLib = Netron.GraphLib;




namespace VHDLShapesLibrary
{
    /// <summary>
    /// Holds the loaded design document, the cursor into it, the element namespace and the target
    /// GraphControl. The design-level names read from the Architecture element are kept in the
    /// string properties below.
    /// </summary>
    public class VHDLProject
    {
        /// <summary>
        /// Document filled by every constructor and by OpenDesignXML; XDoc exposes it.
        /// </summary>
        private XmlDocument mXDoc;
        /// <summary>
        /// Single cursor shared by CreateDesign and every Create method, passed as an argument and
        /// exposed through XPathNav. The methods move it and rely on each other leaving it on the
        /// Architecture element.
        /// </summary>
        private XPathNavigator mPathNav;
        /// <summary>
        /// Namespace URI passed to every element lookup (MoveToChild, MoveToNext); attribute
        /// lookups always use the empty namespace. An empty value matches elements that are in no
        /// namespace.
        /// </summary>
        private string mXMLNamespace;
        /// <summary>
        /// Control that receives every shape, port, signal and connection built here;
        /// FindPortConnector also searches its Shapes.
        /// </summary>
        private Netron.GraphLib.UI.GraphControl mgraphControl;

        private string _EntityPackageName = "";
        public string EntityPackageName
        {
            get { return _EntityPackageName; }
            // These setters trim the value, so a stored name never carries surrounding whitespace.
            set { _EntityPackageName = value.Trim(); }
        }
        private string _EntityLibraryName = "";
        public string EntityLibraryName
        {
            get { return _EntityLibraryName; }
            set { _EntityLibraryName = value.Trim(); }
        }
        private string _ArchitecturePackageName = "";
        public string ArchitecturePackageName
        {
            get { return _ArchitecturePackageName; }
            set { _ArchitecturePackageName = value.Trim(); }
        }
        private string _ArchitectureLibraryName = "";
        public string ArchitectureLibraryName
        {
            get{ return _ArchitectureLibraryName; }
            set { _ArchitectureLibraryName = value.Trim(); }
        }
        private string _architectureName="";
        public string ArchitectureName
        {
            get { return _architectureName; }
            set { _architectureName = value.Trim(); }
        }
        private string mEntityName="";
        public string EntityName
        {
            get { return mEntityName; }
            // Unlike the other names, EntityName is stored as given; CreateDesign trims the value
            // before assigning it.
            set { mEntityName = value; }
        }
        string progresstext = "";


        /// <summary>
        /// Starts with an empty document. OpenDesignXML must load one before CreateDesign;
        /// otherwise no Architecture element is found, IsStructure stays true and each Create
        /// method finds no section, so nothing is drawn.
        /// </summary>
        public VHDLProject(Netron.GraphLib.UI.GraphControl pGraphControl)
        {
            mXDoc = new XmlDocument();
            // A freshly created navigator sits at the document root, which is where CreateDesign
            // expects to start.
            mPathNav = this.mXDoc.CreateNavigator();
            mXMLNamespace = "";
            mgraphControl = pGraphControl;
        }
        public VHDLProject(string xml, Netron.GraphLib.UI.GraphControl pGraphControl)
        {
            mXDoc = new XmlDocument();
            // LoadXml throws XmlException on malformed text. The namespace is left empty, so the
            // elements must be unqualified.
            mXDoc.LoadXml(xml);
            mPathNav = mXDoc.CreateNavigator();
            mXMLNamespace = "";
            mgraphControl = pGraphControl;
        }
        public VHDLProject(string path, string xmlNameSpace, Netron.GraphLib.UI.GraphControl pGraphControl)
        {
            mXDoc = new XmlDocument();
            // Loads from a file path and keeps the given element namespace for every later lookup.
            mXDoc.Load(path);
            mPathNav = mXDoc.CreateNavigator();
            mXMLNamespace = xmlNameSpace;
            mgraphControl = pGraphControl;
        }
        public XmlDocument XDoc
        {
            get { return mXDoc; }
        }

        public XPathNavigator XPathNav
        {
            get { return mPathNav; }
        }


        public string XMLNameSpace
        {
            get { return mXMLNamespace; }
            // Changing the namespace only affects lookups made after the change.
            set { mXMLNamespace = value; }
        }
        public Netron.GraphLib.UI.GraphControl graphControl
        {
            get { return mgraphControl; }
            set { mgraphControl = value; }
        }



        /// <summary>
        /// Loading replaces the document contents, and mPathNav starts again at its root.
        /// </summary>
        public void OpenDesignXML(string path)
        {
            mXDoc.Load(path);
            mPathNav = mXDoc.CreateNavigator();
        }
        /// <summary>
        /// Entry point for building the diagram. It moves to the root Architecture element, copies
        /// its name attributes into the project properties, then dispatches on IsStructure. Each
        /// attribute read is followed by MoveToParent, so the navigator is back on the element
        /// before the next lookup.
        /// </summary>
        public void CreateDesign()

        {
            // Assumes the navigator is at the document root. If the root element is not
            // Architecture, the move fails and the navigator stays at the root, so no attributes
            // are found and each Create method finds no section.
            mPathNav.MoveToChild("Architecture", mXMLNamespace);
            if (mPathNav.MoveToAttribute("ArchitectureName", ""))
            {
                ArchitectureName = mPathNav.Value.Trim();
                mPathNav.MoveToParent();
            }
            if (mPathNav.MoveToAttribute("ArchitectureLibraryName", ""))
            {
                ArchitectureLibraryName = mPathNav.Value.Trim();
                mPathNav.MoveToParent();
            }
            if (mPathNav.MoveToAttribute("ArchitecturePackageName", ""))
            {
                ArchitecturePackageName = mPathNav.Value.Trim();
                mPathNav.MoveToParent();
            }
            if (mPathNav.MoveToAttribute("EntityName", ""))
            {
                EntityName = mPathNav.Value.Trim();
                mPathNav.MoveToParent();
            }
            if (mPathNav.MoveToAttribute("EntityLibraryName", ""))
            {
                EntityLibraryName = mPathNav.Value.Trim();
                mPathNav.MoveToParent();
            }
            if (mPathNav.MoveToAttribute("EntityPackageName", ""))
            {
                EntityPackageName = mPathNav.Value.Trim();
                mPathNav.MoveToParent();
            }
            // IsStructure defaults to true when the attribute is absent. A value that
            // Boolean.TryParse rejects, such as "yes", sets it to false and selects the
            // behavioural branch.
            Boolean isStructure = true;
            if (mPathNav.MoveToAttribute("IsStructure", ""))
            {
                Boolean.TryParse(mPathNav.Value, out isStructure);
                mPathNav.MoveToParent();
            }
            if (isStructure)
            {
                // Order matters. Entity instances and top-level ports must be on the control
                // before CreateConnections runs, because FindPortConnector looks up connectors
                // among existing shapes.
                CreateEntities(mPathNav);
                CreatePort(mPathNav, null);
                // XPathNav returns mPathNav, so this is the same cursor as in the other calls.
                CreateConnections(this.XPathNav);
                // Signals and free graphics do not depend on connectors, so they are read after
                // them.
                CreateSignals(mPathNav);
                CreateShapes(mPathNav);
            }
            else
            {
                // A behavioural design has no instances or connections; the single block and its
                // ports take their place.
                CreateBeh(mPathNav);
                CreateSignals(mPathNav);
                CreateShapes(mPathNav);
            }


        }
        /// <summary>
        /// Reads each Signal under VHDLSignals into a VHDLPort that stands for the signal, and
        /// passes it to AddSignal rather than AddShape. Returns the number of Signal elements, or 0
        /// when the section is missing. The navigator ends on the element it started on.
        /// </summary>
        protected int CreateSignals(XPathNavigator pxnav)
        {
            int count = 0;
            string signalname = ""; string signaltype = "";
            int signalrange = -1;
            string signalIntialvalue="";

            VHDLPort signal;
            int signalpin = -1;
            String signalsigvstring;



            // A failed MoveToChild leaves the navigator in place, so returning here needs no
            // MoveToParent.
            if (!pxnav.MoveToChild("VHDLSignals", mXMLNamespace))
            {
                return count;
            }
            if (pxnav.MoveToChild("Signal", mXMLNamespace))
            {
                do
                {
                    count += 1;
                    // The per-signal values are reset on each pass, so a missing child does not
                    // inherit the previous signal's value.
                    signalname = "";
                    signaltype = "";
                    signalrange = -1;
                    signalIntialvalue = "";
                    if (pxnav.MoveToChild("Name", mXMLNamespace))
                    {
                        signalname = pxnav.Value.Trim();
                        pxnav.MoveToParent();
                    }

                    if (pxnav.MoveToChild("Type", mXMLNamespace))
                    {
                        signaltype = pxnav.Value.Trim();
                        pxnav.MoveToParent();
                    }
                    if (pxnav.MoveToChild("Range", mXMLNamespace))
                    {
                        // ValueAsInt throws if the Range text is not an integer; when Range is
                        // absent the count stays -1.
                        signalrange = pxnav.ValueAsInt;
                        pxnav.MoveToParent();
                    }
                    if (pxnav.MoveToChild("InitialValue", mXMLNamespace))
                    {
                        signalIntialvalue = pxnav.Value.Trim();
                        pxnav.MoveToParent();
                    }
                    signal = new VHDLPort(signalname);
                    signal.PortType = signaltype;
                    signal.pinCount = signalrange;
                    // The initial value is stored under pin -2, apart from the -1 used for
                    // SignalValue entries without a pin attribute. Each stored value is padded
                    // with one space on each side.
                    signal.AddValue(" " + signalIntialvalue + " ", -2);
                    if (pxnav.MoveToChild("SignalValue", mXMLNamespace))
                    {
                        // Visits every SignalValue sibling and stores its trimmed text under its
                        // pin, or -1. The MoveToParent after the loop returns from the last
                        // SignalValue to the Signal.
                        do
                        {
                            signalpin = -1;
                            signalsigvstring = "";
                            if (pxnav.MoveToAttribute("pin", ""))
                            {
                                signalpin = pxnav.ValueAsInt;
                                pxnav.MoveToParent();
                            }
                            // After MoveToParent from the pin attribute the navigator is on
                            // SignalValue again, so Value is that element's text content.
                            signalsigvstring = pxnav.Value.Trim();
                            signal.AddValue(" " + signalsigvstring + " ", signalpin);

                            if (!pxnav.MoveToNext("SignalValue", mXMLNamespace)) break;
                        } while (true);
                        pxnav.MoveToParent();
                    }
                    // The label always gets the type line. It gets the value block only when
                    // GetAllPinValuesString is non-empty, and that method is called twice: once to
                    // test, once to append.
                    signal.Text += "\nSignalType:" + signal.PortType;
                    if (signal.GetAllPinValuesString() != "")
                        signal.Text += "\nSignalValue:\n" + signal.GetAllPinValuesString();
                    mgraphControl.AddSignal(signal);
                } while (pxnav.MoveToNext("Signal", mXMLNamespace));
                pxnav.MoveToParent();
            }
            pxnav.MoveToParent();
            return count;
        }
        /// <summary>
        /// Builds the single behavioural block: adds a VHDLBehEntity at 100,70 sized 200×50, lets
        /// the Position child of Architecture override that box, then creates ports from VHDLPorts
        /// and attaches them. Returns the Port count. The block is added even when there are no
        /// ports.
        /// </summary>
        protected int CreateBeh(XPathNavigator pxnav)
        {
            VHDLBehEntity entity = (VHDLBehEntity)(this.mgraphControl.AddShape(new VHDLBehEntity()));
            entity.X = 100; entity.Y = 70; entity.Width = 200; entity.Height = 50;
            float val = -1.0F;
            entity.Text = "Behavioural description";
            // Each Position attribute overrides the default only when it is not -1. For example,
            // x="-1" y="40" keeps X at 100 and sets Y to 40. ValueAsDouble throws on non-numeric
            // text.
            if (pxnav.MoveToChild("Position", mXMLNamespace))
            {
                if (pxnav.MoveToAttribute("x", ""))
                {
                    val = (float)pxnav.ValueAsDouble;
                    if (val != -1.0F) entity.X = val;
                    pxnav.MoveToParent();
                }
                if (pxnav.MoveToAttribute("y", ""))
                {
                    val = (float)pxnav.ValueAsDouble;
                    if (val != -1.0F) entity.Y = val;
                    pxnav.MoveToParent();
                }
                if (pxnav.MoveToAttribute("width", ""))
                {
                    val = (float)pxnav.ValueAsDouble;
                    if (val != -1.0F) entity.Width = val;
                    pxnav.MoveToParent();
                }
                if (pxnav.MoveToAttribute("height", ""))
                {
                    val = (float)pxnav.ValueAsDouble;
                    if (val != -1.0F) entity.Height = val;
                    pxnav.MoveToParent();
                }
                pxnav.MoveToParent();
            }

            int count = 0;
            if (!pxnav.MoveToChild("VHDLPorts", mXMLNamespace))
            {
                return count;
            }
            // This port loop follows CreatePort, but reads no anchor, position or size attributes
            // from the Port element.
            if (pxnav.MoveToChild("Port", mXMLNamespace))
            {
                do
                {
                    count += 1;
                    string portname = "";
                    string porttype = "";
                    // Mode defaults to OUT with an EAST anchor. Only a parsed IN mode moves the
                    // anchor to WEST; any other mode stays on the east side.
                    VHDLPortMode portMode = VHDLPortMode.OUT;
                    NetronGraphLib.ShapeSinkerAnchoring portAnchor = NetronGraphLib.ShapeSinkerAnchoring.EAST;
                    int pincount = -1;
                    if (pxnav.MoveToChild("PortName", mXMLNamespace))
                    {
                        portname = pxnav.Value.Trim();
                        pxnav.MoveToParent();
                    }

                    if (pxnav.MoveToChild("PortMode", mXMLNamespace))
                    {
                        portMode = pxnav.Value.StringToPortMode();
                        if (portMode == VHDLPortMode.IN) portAnchor = NetronGraphLib.ShapeSinkerAnchoring.WEST;
                        pxnav.MoveToParent();
                    }

                    if (pxnav.MoveToChild("PortType", mXMLNamespace))
                    {
                        porttype = pxnav.Value.Trim();
                        pxnav.MoveToParent();
                    }
                    if (pxnav.MoveToChild("PortPinCount", mXMLNamespace))
                    {
                        pincount = pxnav.ValueAsInt;
                        pxnav.MoveToParent();
                    }
                    // The object AddShape returns is the one configured from here on; the cast
                    // expects it to be a VHDLPort.
                    var port = (VHDLPort)(mgraphControl.AddShape(new VHDLPort(portname, portMode, portAnchor)));
                    port.PortType = porttype;
                    port.pinCount = pincount;
                    // IsPort is set here and in CreatePort, but not on the VHDLPort objects
                    // CreateSignals builds for signals.
                    port.IsPort = true;

                    // PortValue entries are handled as in CreateSignals: the pin attribute or -1,
                    // and the trimmed text padded with spaces.
                    if (pxnav.MoveToChild("PortValue", mXMLNamespace))
                    {
                        do
                        {
                            int pinvpin = -1;
                            string pinvstring = "";
                            if (pxnav.MoveToAttribute("pin", ""))
                            {
                                pinvpin = pxnav.ValueAsInt;
                                pxnav.MoveToParent();
                            }
                            pinvstring = pxnav.Value.Trim();
                            port.AddValue(" " + pinvstring + " ", pinvpin);

                            if (!pxnav.MoveToNext("PortValue", mXMLNamespace)) break;
                        } while (true);
                        pxnav.MoveToParent();
                    }
                    // X and Y are set to -1 before AddPort hands the port to the block; no
                    // coordinates are read from the XML for these ports.
                    port.X = -1; port.Y = -1;
                    port.Text += "\nPortType:" + port.PortType;
                   
                    // The value block is appended only after AddPort, so at that call the label
                    // holds the type line alone.
                    entity.AddPort(port);
                    if (port.GetAllPinValuesString()!="")
                      port.Text += "\nPortValue:\n" + port.GetAllPinValuesString();
                } while (pxnav.MoveToNext("Port", mXMLNamespace));
                pxnav.MoveToParent();
            }
            pxnav.MoveToParent();
            return count;
        }
        public event EventHandler ProgressChanged;

        /// <summary>
        /// Restricts the BinaryFormatter in CreateShapes to the three System.Drawing types that a
        /// serialized Font needs; any other type name makes Deserialize fail.
        /// </summary>
        private sealed class FontSerializationBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Called by the formatter for every type named in the stream. The type is resolved
            /// in the assembly that holds Font, whatever assembly the data names, and all other
            /// names are refused.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(System.Drawing.Font).FullName
                    || typeName == typeof(System.Drawing.FontStyle).FullName
                    || typeName == typeof(System.Drawing.GraphicsUnit).FullName)
                {
                    return typeof(System.Drawing.Font).Assembly.GetType(typeName);
                }
                // The exception propagates out of Deserialize and CreateShapes uncaught, which
                // ends the rest of CreateDesign.
                throw new System.Runtime.Serialization.SerializationException("Unexpected type in font data: " + typeName);
            }
        }

        /// <summary>
        /// Recreates free-standing shapes from each Graphic under Graphics by reflection. The type
        /// attribute names a Shape subclass, a parameterless instance is added to the control, then
        /// geometry, text, flags, colours and font are applied from attributes and children. The
        /// parameter shadows the mPathNav field; CreateDesign passes that same navigator.
        /// </summary>
        void CreateShapes(System.Xml.XPath.XPathNavigator mPathNav)
        {
            if (mPathNav.MoveToChild("Graphics", mXMLNamespace))
            {
                if (mPathNav.MoveToChild("Graphic", mXMLNamespace))
                {
                    do
                    {

                        float x = 0.0f, y = 0.0f;
                        int w = 50, h = 50;
                        string itemtext = "";
                        string itemname = "";
                        Type o = null;

                        if (mPathNav.MoveToAttribute("type", ""))
                        {
                                // Type.GetType needs an assembly-qualified name unless the type is
                                // in the calling assembly or mscorlib. An unresolved name gives
                                // null, and the Graphic is skipped.
                                o = Type.GetType(mPathNav.Value);
                                // Abstract types and types not derived from Shape are also set to
                                // null, so only concrete Shape subclasses are ever instantiated.
                                if (o != null && (o.IsAbstract || !typeof(Netron.GraphLib.Shape).IsAssignableFrom(o)))
                                {
                                    o = null;
                                }
                                mPathNav.MoveToParent();
                        }
                        if (o != null)
                        {
                            // TryParse writes 0 on failure, replacing the default: width="abc"
                            // gives a width of 0, not 50.
                            if (mPathNav.MoveToAttribute("x", ""))
                            {
                                float.TryParse(mPathNav.Value, out x);
                                mPathNav.MoveToParent();
                            }
                            if (mPathNav.MoveToAttribute("y", ""))
                            {
                                float.TryParse(mPathNav.Value, out y);
                                mPathNav.MoveToParent();
                            }
                            if (mPathNav.MoveToAttribute("width", ""))
                            {
                                int.TryParse(mPathNav.Value, out w);
                                mPathNav.MoveToParent();
                            }
                            if (mPathNav.MoveToAttribute("height", ""))
                            {
                                int.TryParse(mPathNav.Value, out h);
                                mPathNav.MoveToParent();
                            }
                            // text is read from a child element, while name and every other
                            // setting come from attributes.
                            if (mPathNav.MoveToChild("text", mXMLNamespace))
                            {
                                itemtext = mPathNav.Value;
                                mPathNav.MoveToParent();
                            }
                            if (mPathNav.MoveToAttribute("name", ""))
                            {
                                itemname = mPathNav.Value;
                                mPathNav.MoveToParent();
                            }

                            // The type needs a public parameterless constructor; GetConstructor
                            // returns null when there is none.
                            System.Reflection.ConstructorInfo ctor = o.GetConstructor(new Type[0]);

                            Netron.GraphLib.Shape newshape = (Netron.GraphLib.Shape)ctor.Invoke(new object[0]);
                            // The shape is added with its default geometry; the assignments below
                            // then move and size it on the control.
                            graphControl.AddShape(newshape);

                            newshape.X = x;
                            newshape.Y = y;
                            newshape.Width = w;
                            newshape.Height = h;

                            newshape.Text = itemtext;
                            newshape.Name = itemname;
                            // ShowPage and PinLabel exist only on TextLabel, so they are read only
                            // for that type.
                            if (newshape is Netron.GraphLib.BasicShapes.TextLabel)
                            {
                                if (mPathNav.MoveToAttribute("showpage", ""))
                                {
                                    // A present but unparsable value makes TryParse write false,
                                    // overriding the true default.
                                    bool showpage = true;
                                    Boolean.TryParse(mPathNav.Value, out showpage);
                                    ((Netron.GraphLib.BasicShapes.TextLabel)newshape).ShowPage = showpage;
                                    mPathNav.MoveToParent();
                                }
                                if (mPathNav.MoveToAttribute("pinlabel", ""))
                                {
                                    bool pinlabel = false;
                                    Boolean.TryParse(mPathNav.Value, out pinlabel);
                                    ((Netron.GraphLib.BasicShapes.TextLabel)newshape).PinLabel = pinlabel;
                                    mPathNav.MoveToParent();
                                }
                            }
                            if (mPathNav.MoveToAttribute("canmove", ""))
                            {
                                bool canmove = false;
                                Boolean.TryParse(mPathNav.Value, out canmove);
                                newshape.CanMove = canmove;
                                mPathNav.MoveToParent();
                            }
                            if (mPathNav.MoveToAttribute("isresizable", ""))
                            {
                                bool isresizable = false;
                                Boolean.TryParse(mPathNav.Value, out isresizable);
                                newshape.IsResizable = isresizable;
                                mPathNav.MoveToParent();
                            }
                            if (mPathNav.MoveToAttribute("issquare", ""))
                            {
                                bool issquare = false;
                                Boolean.TryParse(mPathNav.Value, out issquare);
                                newshape.IsSquare = issquare;
                                mPathNav.MoveToParent();
                            }
                            if (mPathNav.MoveToAttribute("zorder", ""))
                            {
                                // 600 is only the starting value: a present but unparsable zorder
                                // becomes 0 through TryParse.
                                int zorder = 600;
                                int.TryParse(mPathNav.Value, out zorder);
                                newshape.ZOrder = zorder;
                                mPathNav.MoveToParent();
                            }
                            int r = 0; int g = 0; int b = 0;
                            string[] arrayColor;
                            // A colour is written as "r,g,b", for example "255,128,0". Each part
                            // that fails to parse becomes 0. Fewer than three parts throws
                            // IndexOutOfRangeException, and FromArgb throws for a component
                            // outside 0–255.
                            if (mPathNav.MoveToAttribute("shapecolor", ""))
                            {
                                arrayColor = mPathNav.Value.Split(',');
                                int.TryParse(arrayColor[0], out r);
                                int.TryParse(arrayColor[1], out g);
                                int.TryParse(arrayColor[2], out b);
                                newshape.ShapeColor = System.Drawing.Color.FromArgb(r, g, b);
                                mPathNav.MoveToParent();
                            }

                            if (mPathNav.MoveToAttribute("textcolor", ""))
                            {
                                // r, g and b still hold the shapecolor values, but TryParse
                                // overwrites all three.
                                arrayColor = mPathNav.Value.Split(',');
                                int.TryParse(arrayColor[0], out r);
                                int.TryParse(arrayColor[1], out g);
                                int.TryParse(arrayColor[2], out b);
                                newshape.TextColor = System.Drawing.Color.FromArgb(r, g, b);
                                mPathNav.MoveToParent();
                            }

                            // The font child holds comma-separated decimal byte values that form a
                            // BinaryFormatter stream of a System.Drawing.Font. An entry that does
                            // not parse as a byte (0–255) becomes 0, and the binder limits which
                            // types the stream may name.
                            if (mPathNav.MoveToChild("font", mXMLNamespace))
                            {
                                Stream mstrm = null;
                                System.Runtime.Serialization.IFormatter formatter = 
                                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                                formatter.Binder = new FontSerializationBinder();
                                string[] arraryFont = mPathNav.Value.Split(',');
                                List<byte> fontbytelist = new List<byte>();
                                for (int i=0;i<arraryFont.Length;i++)
                                {
                                    byte b1 = 0;
                                    byte.TryParse(arraryFont[i],out b1);
                                    fontbytelist.Add(b1);
                                }
                                byte[] fontbyte = fontbytelist.ToArray();
                                mstrm = new MemoryStream(fontbyte);
                                newshape.Font = (System.Drawing.Font)formatter.Deserialize(mstrm);
                                mstrm.Close();


                                mPathNav.MoveToParent();
                            }
                        }

                            // Advances even when the type was rejected, so one bad Graphic does
                            // not stop the rest. The navigator ends on the last Graphic before
                            // MoveToParent.
                            if (!mPathNav.MoveToNext("Graphic", mXMLNamespace)) break;
                    } while (true);
                    mPathNav.MoveToParent();
                }
                mPathNav.MoveToParent();
            }
        }

        /// <summary>
        /// Reads each Port under VHDLPorts at the navigator's position. With a null entity these
        /// are top-level design ports placed by their own x, y, width and height. With an entity
        /// they are that instance's ports, placed by x and y, labelled with the entity's full name
        /// and added to it. Returns the Port count, or 0 when VHDLPorts is missing, and leaves the
        /// navigator where it started.
        /// </summary>
        protected int CreatePort(XPathNavigator pxnav, VHDLEntity pentity)
        {
            int count = 0;
            if (!pxnav.MoveToChild("VHDLPorts", mXMLNamespace))
            {
                return count;
            }
            if (pxnav.MoveToChild("Port", mXMLNamespace))
            {
                do
                {
                    count += 1;
                    string portname = "";
                    string porttype = "";
                    VHDLPortMode portMode = VHDLPortMode.OUT;

                    // The anchor defaults to WEST and, unlike CreateBeh, does not follow the mode;
                    // only the anchor attribute changes it.
                    NetronGraphLib.ShapeSinkerAnchoring portAnchor = NetronGraphLib.ShapeSinkerAnchoring.WEST;
                    // These defaults apply when the attributes are absent; ValueAsDouble throws on
                    // non-numeric text.
                    float x = 0; float y = 0; float w = 20; float h = 20;
                    int pincount = -1;
                    if (pxnav.MoveToAttribute("anchor", ""))
                    {
                        portAnchor = pxnav.Value.StringToAnchor();
                        pxnav.MoveToParent();

                    }
                    if (pxnav.MoveToAttribute("x", ""))
                    {
                        x = (float)pxnav.ValueAsDouble;
                        pxnav.MoveToParent();
                    }
                    if (pxnav.MoveToAttribute("y", ""))
                    {
                        y = (float)pxnav.ValueAsDouble;
                        pxnav.MoveToParent();

                    }
                    if (pxnav.MoveToAttribute("width", ""))
                    {
                        w = (float)pxnav.ValueAsDouble;
                        pxnav.MoveToParent();

                    }
                    if (pxnav.MoveToAttribute("height", ""))
                    {
                        h = (float)pxnav.ValueAsDouble;
                        pxnav.MoveToParent();
                    }
                    if (pxnav.MoveToChild("PortName", mXMLNamespace))
                    {
                        portname = pxnav.Value.Trim();
                        pxnav.MoveToParent();
                    }

                    if (pxnav.MoveToChild("PortMode", mXMLNamespace))
                    {
                        portMode = pxnav.Value.StringToPortMode();
                        pxnav.MoveToParent();
                    }

                    if (pxnav.MoveToChild("PortType", mXMLNamespace))
                    {
                        porttype = pxnav.Value.Trim();
                        pxnav.MoveToParent();
                    }
                    if (pxnav.MoveToChild("PortPinCount", mXMLNamespace))
                    {
                        pincount = pxnav.ValueAsInt;
                        pxnav.MoveToParent();
                    }
                    var port = (VHDLPort)(mgraphControl.AddShape(new VHDLPort(portname, portMode, portAnchor)));
                    port.PortType = porttype;
                    port.pinCount = pincount;
                    port.IsPort = true;

                    // PortValue entries are handled as in CreateSignals: the pin attribute or -1,
                    // and the trimmed text padded with spaces.
                    if (pxnav.MoveToChild("PortValue", mXMLNamespace))
                    {
                        do
                        {
                            int pinvpin = -1;
                            string pinvstring = "";
                            if (pxnav.MoveToAttribute("pin", ""))
                            {
                                pinvpin = pxnav.ValueAsInt;
                                pxnav.MoveToParent();
                            }
                            pinvstring = pxnav.Value.Trim();
                            port.AddValue(" " + pinvstring + " ", pinvpin);

                            if (!pxnav.MoveToNext("PortValue", mXMLNamespace)) break;
                        } while (true);
                        pxnav.MoveToParent();
                    }
                    // Entity ports take only x and y from the XML and are labelled with the owning
                    // entity's full name before being added to it.
                    if (pentity != null)
                    {
                        port.X = x; port.Y = y;
                        port.Text += "\nPortType:" + port.PortType;
                        port.Text += "\nEntity:" + pentity.GetFullEntityName();
                        pentity.AddPort(port);
                    }
                    else
                    {                      
                        // Top-level ports take their full box from the Port attributes, defaulting
                        // to 0,0 sized 20×20.
                        port.X = x; port.Y = y; port.Width = w; port.Height = h;
                        port.Text += "\nPortType:" + port.PortType;
                    }
                    if (port.GetAllPinValuesString() != "")
                        port.Text += "\nPortValue:\n" + port.GetAllPinValuesString();
                    if (!pxnav.MoveToNext("Port", mXMLNamespace)) break;
                } while (true);
                pxnav.MoveToParent();
            }
            pxnav.MoveToParent();
            return count;
        }
        /// <param name="portName">The name of the port</param>
        /// <param name="instanceEntityName">empty if the to be found port on the diagram</param>
        protected NetronGraphLib.Connector  FindPortConnector(string portName,string instanceEntityName)
        {
            // Scans every shape on the control. An entity whose InstanceName equals
            // instanceEntityName is searched for a port with that name, and the first such port
            // ends the search. Any other shape is treated as a top-level VHDLPort, and a name
            // match is remembered, with the last match winning. If no entity matches, a top-level
            // port of the same name can still be returned; null means nothing matched.
            NetronGraphLib.ShapeCollection coll = this.graphControl.Shapes;
            NetronGraphLib.ShapeCollection innerShapes;
            NetronGraphLib.Connector connector=null;
            foreach (NetronGraphLib.Shape item in coll)
            {
                if (typeof(VHDLEntity).IsInstanceOfType(item))
                {
                    if (((VHDLEntity)item).InstanceName == instanceEntityName)
                    {
                        innerShapes = ((VHDLEntity)item).InnerShapesCollection;
                        foreach (NetronGraphLib.Shape innerItem in innerShapes)
                        {
                            if (typeof(VHDLPort).IsInstanceOfType(innerItem))
                            {
                                if (((VHDLPort)innerItem).PortName == portName)
                                {
                                    return ((VHDLPort)innerItem).PortConnector;

                                }
                            }
                        }
                    }
                }
                else
                {
                    if (((VHDLPort)item).PortName == portName)
                    {
                        connector=((VHDLPort)item).PortConnector;
                    }
                }
            }
            return connector;

        }
        /// <summary>
        /// Reads each VHDLConnection: its Name attribute, the PortFrom and PortTo endpoints
        /// (instance, port and range names) and optional bend Points. It resolves both ends with
        /// FindPortConnector and wires a VHDLConnection between them; a connection with an
        /// unresolved end is skipped. The count returned is of connections AddConnection accepted,
        /// not of elements read.
        /// </summary>
        protected int CreateConnections(XPathNavigator pxnav)
        {
            int count = 0;
            NetronGraphLib.Connector frmPort = null, toPort = null;
            string frmEnt = "" ,
                frmPortName = "",
                frmRangeName = "",
                toEnt = "",
                toPortName = "",
                toRangeName = "";
            string connectionName = "";
            if (!pxnav.MoveToChild("VHDLConnections", mXMLNamespace))
            {
                return count;
            }
           if (pxnav.MoveToChild("VHDLConnection", mXMLNamespace))
            {
                do
                {
                    // All per-connection values are reset, so an endpoint missing from this
                    // element does not reuse the previous one.
                    frmPort = null; toPort = null;
                    frmEnt = ""; frmPortName = ""; toEnt = ""; frmRangeName = ""; toRangeName = "";
                    toPortName = "";
                    connectionName = "";
                    if (pxnav.MoveToAttribute("Name", ""))
                    {
                        connectionName = pxnav.Value.Trim();
                        pxnav.MoveToParent();
                    }
                    
                    if (pxnav.MoveToChild("PortFrom", mXMLNamespace))
                    {                     
                        if (pxnav.MoveToAttribute("InstanceEntityName", ""))
                        {
                            frmEnt = pxnav.Value.Trim();
                            pxnav.MoveToParent();
                        }
                        if (pxnav.MoveToAttribute("portName", ""))
                        {
                            frmPortName = pxnav.Value.Trim();
                            pxnav.MoveToParent();
                        }

                        if (pxnav.MoveToAttribute("portRangeName", ""))
                        {
                            frmRangeName = pxnav.Value.Trim();
                            pxnav.MoveToParent();
                        }

                       
                        pxnav.MoveToParent();
                    }


                    if (pxnav.MoveToChild("PortTo", mXMLNamespace))
                    {
                        if (pxnav.MoveToAttribute("InstanceEntityName", ""))
                        {
                            toEnt = pxnav.Value.Trim();
                            pxnav.MoveToParent();
                        }
                        if (pxnav.MoveToAttribute("portName", ""))
                        {
                            toPortName = pxnav.Value.Trim();
                            pxnav.MoveToParent();
                        }
                        if (pxnav.MoveToAttribute("portRangeName", ""))
                        {
                            toRangeName = pxnav.Value.Trim();
                            pxnav.MoveToParent();
                        }
                        
                        pxnav.MoveToParent();
                    }
                    // Points are collected first and applied once the connection exists. A Point
                    // without x or y, or with a value TryParse rejects, uses 0 for that
                    // coordinate.
                    List<System.Drawing.PointF> PointList = new List<System.Drawing.PointF>();
                    if (pxnav.MoveToChild("Points", mXMLNamespace))
                    {
                        if (pxnav.MoveToChild("Point", mXMLNamespace))
                        {
                            do
                            {
                                float x1 = 0.0F; float y1 = 0.0F;
                                if (pxnav.MoveToAttribute("x", ""))
                                {
                                    float.TryParse(pxnav.Value.Trim(), out x1);
                                    pxnav.MoveToParent();
                                }
                                if (pxnav.MoveToAttribute("y", ""))
                                {
                                    float.TryParse(pxnav.Value.Trim(), out y1);
                                    pxnav.MoveToParent();
                                }
                                PointList.Add(new System.Drawing.PointF(x1, y1));

                                if (!pxnav.MoveToNext("Point", mXMLNamespace)) break;
                            } while (true);
                            pxnav.MoveToParent();
                        }
                        pxnav.MoveToParent();
                    }
                    // The lookups run after all the XML for this element is read, and depend on
                    // ports created earlier by CreateEntities and CreatePort.
                    frmPort = FindPortConnector(frmPortName, frmEnt);
                    toPort = FindPortConnector(toPortName, toEnt);
                    
                    if ((frmPort != null) && (toPort != null))
                    {
                        VHDLConnection con = new VHDLConnection(this.graphControl,
                            frmEnt, frmPortName, toEnt, toPortName);
                        con.ShowLabel = true;
                        con.Text = connectionName;
                        // The connection is stored in both ports' Connections lists and given its
                        // bend points before it is added to the control.
                        con.From = frmPort; con.To = toPort;
                        con.FromRange = frmRangeName; con.ToRange = toRangeName;
                        ((VHDLPort)con.From.BelongsTo).Connections.Add(con);
                        ((VHDLPort)con.To.BelongsTo).Connections.Add(con);
                        foreach (System.Drawing.PointF p in PointList) con.AddConnectionPoint(p);
                        if (graphControl.AddConnection(frmPort, toPort, con) != null)
                        {
                            count++;
                        }
                    }
                    if (!pxnav.MoveToNext("VHDLConnection", mXMLNamespace)) break;
                } while (true);
                pxnav.MoveToParent();
            }
            pxnav.MoveToParent();
            return count;
        }
        /// <summary>
        /// Creates one VHDLEntity per EntityInstance. It wires the entity's double-click to
        /// OnEntityDoubleClick, reads geometry and the instance, entity and architecture names,
        /// builds a three-line label, then reads the instance's nested ports through CreatePort.
        /// Returns the EntityInstance count.
        /// </summary>
        protected int CreateEntities(XPathNavigator pxnav)
        {
            int count = 0;
            if (!pxnav.MoveToChild("VHDLInstances", mXMLNamespace))
            {
                return count;
            }
            if (pxnav.MoveToChild("EntityInstance", mXMLNamespace))
            {
            // Z-order rises by 2 per instance in document order (50, 52, 54 and so on), so later
            // instances get higher values.
            int zorder = 50;
                do
                {
                    count += 1;
                    // The handler is attached before AddShape, and the shape AddShape returns is
                    // the one configured below.
                    VHDLEntity entity = new VHDLEntity();entity.OnDoubleClick += new System.Windows.Forms.MouseEventHandler(ent_OnDoubleClick);
                    VHDLEntity fEntity = (VHDLEntity)(this.mgraphControl.AddShape(entity));
                    fEntity.ZOrder = zorder;zorder += 2;
                    if (pxnav.MoveToAttribute("x", ""))
                    {
                        // An absent attribute leaves the entity's own default; only height has the
                        // -1 exception below.
                        fEntity.X = (float)pxnav.ValueAsDouble;
                        pxnav.MoveToParent();
                    }
                    if (pxnav.MoveToAttribute("y", ""))
                    {
                        fEntity.Y = (float)pxnav.ValueAsDouble;
                        pxnav.MoveToParent();
                    }
                    if (pxnav.MoveToAttribute("width", ""))
                    {
                        fEntity.Width = (float)pxnav.ValueAsDouble;
                        pxnav.MoveToParent();
                    }
                    if (pxnav.MoveToAttribute("height", ""))
                    {
                        // -1 (the SystemC and Verilog converters) keeps the default height, as in CreateBeh.
                        if (pxnav.ValueAsDouble != -1) fEntity.Height = (float)pxnav.ValueAsDouble;
                        pxnav.MoveToParent();
                    }
                    if (pxnav.MoveToChild("InstanceName", mXMLNamespace))
                    {
                        fEntity.InstanceName = pxnav.Value.Trim();
                        pxnav.MoveToParent();
                    }
                    if (pxnav.MoveToChild("EntityName", mXMLNamespace))
                    {
                        fEntity.EntityName = pxnav.Value.Trim();
                        if (pxnav.MoveToAttribute("PackageName", ""))
                        {
                            fEntity.EntityPackageName = pxnav.Value.Trim();
                            pxnav.MoveToParent();
                        }
                        if (pxnav.MoveToAttribute("LibraryName", ""))
                        {
                            fEntity.EntityLibraryName = pxnav.Value.Trim();
                            pxnav.MoveToParent();
                        }
                        pxnav.MoveToParent();
                    }
                    if (pxnav.MoveToChild("ArchitectureName", mXMLNamespace))
                    {
                        fEntity.ArchitectureName = pxnav.Value.Trim();
                        if (pxnav.MoveToAttribute("PackageName", ""))
                        {
                            fEntity.ArchitecturePackageName = pxnav.Value.Trim();
                            pxnav.MoveToParent();
                        }
                        if (pxnav.MoveToAttribute("LibraryName", ""))
                        {
                            fEntity.ArchitectureLibraryName = pxnav.Value.Trim();
                            pxnav.MoveToParent();
                        }
                        pxnav.MoveToParent();
                    }
                    // The label is built only after all names are read, so it reflects this
                    // element's values.
                    fEntity.Text = "InstanceName: " + fEntity.InstanceName + "\n";
                    fEntity.Text += "Entity: " + VHDL2XML.VHDLToXML.DotConcateName(fEntity.EntityLibraryName, fEntity.EntityPackageName, fEntity.EntityName) + "\n";
                    fEntity.Text += "Architecture: " + VHDL2XML.VHDLToXML.DotConcateName(fEntity.ArchitectureLibraryName, fEntity.ArchitecturePackageName, fEntity.ArchitectureName);
                    // The navigator is still on the EntityInstance, so CreatePort reads the
                    // VHDLPorts nested in it rather than the design-level ones.
                    CreatePort(pxnav, fEntity);
                    if (!pxnav.MoveToNext("EntityInstance", mXMLNamespace)) break;
                } while (true);
                pxnav.MoveToParent();
            }
            pxnav.MoveToParent();
            return count;
        }

        public event MouseEventHandler OnEntityDoubleClick;

        /// <summary>
        /// Forwards the entity's double-click with the entity as sender; nothing happens when no
        /// handler is subscribed.
        /// </summary>
        private void ent_OnDoubleClick(object sender, MouseEventArgs e)
        {
            if (OnEntityDoubleClick != null)
            {
                OnEntityDoubleClick(sender, e);
            }

        }
        /// <summary>
        /// Combines the project-level names set by CreateDesign; GetFullArchitectureName does the
        /// same for the architecture names.
        /// </summary>
        public virtual  string GetFullEntityName()
        {
            return VHDL2XML.VHDLToXML.DotConcateName(EntityLibraryName, EntityPackageName, EntityName);
        }
       public virtual string GetFullArchitectureName()
        {
            return VHDL2XML.VHDLToXML.DotConcateName(ArchitectureLibraryName, ArchitecturePackageName, ArchitectureName);
        }
    }
}
