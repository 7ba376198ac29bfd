/*
 * Builds a Netron diagram from an XML description of a Verilog design. CreateDesign moves one
 * shared XPathNavigator onto the Module element and then, in order, creates the module instances
 * with their ports, the top-level ports, the connections between port connectors already on the
 * canvas, and finally free graphic shapes. Each reading step moves into a child element or
 * attribute and back to its parent, so the next stage gets the navigator where the previous one
 * found it. Module instances pass their double-clicks on through OnEntityDoubleClick.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Design;

using Netron.GraphLib;
using Netron.GraphLib.UI;
using System.Windows.Forms;
using System.Reflection;

using Netron.GraphLib.Interfaces;
using System.Xml;
using System.IO;
using System.Xml.XPath;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Netron.GraphLib.BasicShapes;

namespace VHDLShapesLibrary
{
    public class VerilogProject
    {

        XmlDocument mXDoc;
        /// <summary>
        /// One navigator is shared by every Create method; each relies on the others to return it
        /// to the element they started on.
        /// </summary>
        XPathNavigator mPathNav;
        /// <summary>
        /// Namespace URI used for every element lookup such as Module, VerilogPorts or Graphic;
        /// attributes are always looked up with an empty namespace.
        /// </summary>
        string mXMLNamespace;
        string mModuleName = "";
        string progresstext = "";

        /// <summary>
        /// Canvas that receives every created module, port, connection and shape; FindPortConnector
        /// also searches its Shapes to resolve connection ends.
        /// </summary>
        protected Netron.GraphLib.UI.GraphControl mgraphControl;

     
        public string ModuleName
        {
            get { return mModuleName; }
            set { mModuleName = value; }
        }

        /// <summary>
        /// With this constructor the document is empty and the navigator sits on an empty root, so
        /// CreateDesign finds no Module until OpenDesignXML loads one; the namespace is "".
        /// </summary>
        public VerilogProject(Netron.GraphLib.UI.GraphControl pGraphControl)
        {
            mXDoc = new XmlDocument();
            mPathNav = mXDoc.CreateNavigator();
            mXMLNamespace = "";

            mgraphControl = pGraphControl;
        }
        /// <summary>
        /// Parses the XML text at once; LoadXml throws XmlException on malformed input, and
        /// elements are then matched with no namespace.
        /// </summary>
        public VerilogProject(string xml, Netron.GraphLib.UI.GraphControl pGraphControl)
        {
            mXDoc = new XmlDocument();
            mXDoc.LoadXml(xml);
            mPathNav = mXDoc.CreateNavigator();
            mXMLNamespace = "";
            mgraphControl = pGraphControl;
        }

        /// <summary>
        /// Loads the file at path and keeps xmlNameSpace, which must match the namespace URI of the
        /// document's elements or none of the MoveToChild lookups will find them.
        /// </summary>
        public VerilogProject(string path, string xmlNameSpace, Netron.GraphLib.UI.GraphControl pGraphControl)
        {
            mXDoc = new XmlDocument();
            mXDoc.Load(path);
            mPathNav = mXDoc.CreateNavigator();
            mXMLNamespace = xmlNameSpace;
            mgraphControl = pGraphControl;
        }


        public System.Xml.XmlDocument XDoc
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
            set { mXMLNamespace = value; }
        }

        public Netron.GraphLib.UI.GraphControl graphControl
        {
            get { return mgraphControl; }
            set
            {
                mgraphControl = value;
            }
        }


        /// <summary>
        /// Loading replaces the document content, and mPathNav starts again at its root.
        /// </summary>
        public void OpenDesignXML(string path)
        {
            mXDoc.Load(path);
            mPathNav = mXDoc.CreateNavigator();
           
        }

        /// <summary>
        /// Expects the navigator at the document root; when it finishes, the navigator is left on
        /// the Module element, not on the root.
        /// </summary>
        public void CreateDesign()
        {
            // If there is no Module element the move fails, the navigator stays at the root, and
            // the later stages look for their elements among the root's children.
            mPathNav.MoveToChild("Module", mXMLNamespace);
            if (mPathNav.MoveToAttribute("ModuleName", ""))
            {
                ModuleName = mPathNav.Value.Trim();
                mPathNav.MoveToParent();
            }

            // Instances and their ports must exist before CreateConnections looks up connectors by
            // instance and port name.
            CreateEntities(mPathNav);
            CreatePort(mPathNav, null);
            // XPathNav returns the same mPathNav object, so this is the same navigator, still on
            // Module.
            CreateConnections(this.XPathNav);
            CreateShapes(mPathNav);

        }

        public event EventHandler ProgressChanged;
         /// <summary>
         /// The parameter hides the field of the same name; CreateDesign passes the field itself,
         /// so moves made here also move the shared navigator.
         /// </summary>
         void CreateShapes(XPathNavigator mPathNav)
        {
            // Each Graphic under Graphics becomes one free shape: its type attribute names the
            // class, and the other attributes and child elements set geometry, text, flags, colors
            // and font.
            if (mPathNav.MoveToChild("Graphics", mXMLNamespace))
            {
                if (mPathNav.MoveToChild("Graphic", mXMLNamespace))
                {
                    // A continue inside this do-while jumps to the while test, so a Graphic with a
                    // missing, unknown or non-Shape type is skipped and the loop still moves to
                    // the next sibling.
                    do
                    {
                        //the attributes to extract from document
                        float x = 0;
                        float y = 0;
                        // These defaults apply only when an attribute is absent; when it is
                        // present but unparsable, TryParse sets the value to 0, so width="abc"
                        // gives 0, not 50.
                        int width = 50;
                        int height = 50;
                        string text = "";
                        string name = "";

                        //this is the type of shape to be instantiated
                        Type shapetype;
                        if (mPathNav.MoveToAttribute("type", ""))
                        {
                            // Type.GetType finds a name without an assembly only in the calling
                            // assembly or the core library, and returns null when the type cannot
                            // be found.
                            shapetype = Type.GetType(mPathNav.Value);
                            // Back on the Graphic element before either continue, so MoveToNext
                            // starts from the right node.
                            mPathNav.MoveToParent();
                            if (shapetype == null) continue;
                            if (!typeof(Shape).IsAssignableFrom(shapetype)) continue;
                        }
                        else continue;

                        //these are the standard attributes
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
                            int.TryParse(mPathNav.Value, out width);
                            mPathNav.MoveToParent();
                        }
                        if (mPathNav.MoveToAttribute("height", ""))
                        {
                            int.TryParse(mPathNav.Value, out height);
                            mPathNav.MoveToParent();
                        }
                        // The text is read from a child element, unlike the other values, which
                        // are attributes.
                        if (mPathNav.MoveToChild("text", mXMLNamespace))
                        {
                            text = mPathNav.Value;
                            mPathNav.MoveToParent();
                        }
                        if (mPathNav.MoveToAttribute("name", ""))
                        {
                            name = mPathNav.Value;
                            mPathNav.MoveToParent();
                        }

                        //now the parameter constructor based stuff
                        ConstructorInfo cons = shapetype.GetConstructor(new Type[] { });
                        Shape s = (Shape)cons.Invoke(new object[] { });

                        //build the layout & construct the shape
                        graphControl.AddShape(s);
                        s.X = x;
                        s.Y = y;
                        s.Width = width;
                        s.Height = height;
                        s.Text = text;
                        s.Name = name;
                       

                        //the textlabel specific stuff
                        if (s is TextLabel)
                        {
                            // bool.TryParse writes false on failure, so showpage="yes" turns
                            // ShowPage off despite the true default.
                            if (mPathNav.MoveToAttribute("showpage", ""))
                            {
                                bool showpage = true;
                                bool.TryParse(mPathNav.Value, out showpage);
                                ((TextLabel)s).ShowPage = showpage;
                                mPathNav.MoveToParent();
                            }
                            if (mPathNav.MoveToAttribute("pinlabel", ""))
                            {
                                bool pinlabel = false;
                                bool.TryParse(mPathNav.Value, out pinlabel);
                                ((TextLabel)s).PinLabel = pinlabel;
                                mPathNav.MoveToParent();
                            }
                        }
                        if (mPathNav.MoveToAttribute("canmove", ""))
                        {
                            bool canmove = false;
                            bool.TryParse(mPathNav.Value, out canmove);
                            s.CanMove = canmove;
                            mPathNav.MoveToParent();
                        }
                        if (mPathNav.MoveToAttribute("isresizable", ""))
                        {
                            bool isresize = false;
                            bool.TryParse(mPathNav.Value, out isresize);
                            s.IsResizable = isresize;
                            mPathNav.MoveToParent();
                        }
                        if (mPathNav.MoveToAttribute("issquare", ""))
                        {
                            bool issquare = false;
                            bool.TryParse(mPathNav.Value, out issquare);
                            s.IsSquare = issquare;
                            mPathNav.MoveToParent();
                        }
                        if (mPathNav.MoveToAttribute("zorder", ""))
                        {
                            // As with the other numbers, an unparsable zorder becomes 0 rather
                            // than 600.
                            int zorder = 600;
                            int.TryParse(mPathNav.Value, out zorder);
                            s.ZOrder = zorder;
                            mPathNav.MoveToParent();
                        }

                        //parse the colors
                        int r = 0;
                        int g = 0;
                        int b = 0;
                        if (mPathNav.MoveToAttribute("shapecolor", ""))
                        {
                            // Needs at least three comma-separated parts, each from 0 to 255 for
                            // Color.FromArgb; "255,128,0" gives r=255, g=128, b=0, an opaque
                            // orange.
                            string[] col = mPathNav.Value.Split(new char[] { ',' });
                            int.TryParse(col[0], out r);
                            int.TryParse(col[1], out g);
                            int.TryParse(col[2], out b);
                            s.ShapeColor = Color.FromArgb(r, g, b);
                            mPathNav.MoveToParent();
                        }

                        if (mPathNav.MoveToAttribute("textcolor", ""))
                        {
                            string[] col = mPathNav.Value.Split(new char[] { ',' });
                            int.TryParse(col[0], out r);
                            int.TryParse(col[1], out g);
                            int.TryParse(col[2], out b);
                            s.TextColor = Color.FromArgb(r, g, b);
                            mPathNav.MoveToParent();
                        }

                        //parse the font
                        if (mPathNav.MoveToChild("font", mXMLNamespace))
                        {

                            // The font element holds a BinaryFormatter stream written out as
                            // comma-separated decimal byte values.
                            Stream mem = null;
                            IFormatter serializer = new BinaryFormatter();
                            // FontBinder limits deserialization to the Font, FontStyle and
                            // GraphicsUnit types.
                            serializer.Binder = new FontBinder();

                            //deserialize the bytearray
                            string[] arr = mPathNav.Value.Split(new char[] { ',' });
                            List<byte> lst = new List<byte>();
                            for (int i = 0; i < arr.Length; i++)
                            {
                                byte a;
                                // Each entry becomes one byte, and an entry that is above 255 or
                                // not a number becomes 0, so "12,300,x" gives the bytes 12, 0, 0.
                                byte.TryParse(arr[i], out a);
                                lst.Add(a);
                            }
                            byte[] res = lst.ToArray();
                            mem = new MemoryStream(res);
                            s.Font = (Font)serializer.Deserialize(mem);
                            mem.Close();

                            mPathNav.MoveToParent();
                        }

                    }
                   
                    while (mPathNav.MoveToNext("Graphic", mXMLNamespace));
                    // Returns from the last Graphic to Graphics; the next MoveToParent returns to
                    // the element CreateShapes started on.
                    mPathNav.MoveToParent();


                }
                mPathNav.MoveToParent();
            }

        }

         /// <summary>
         /// Resolves type names found in serialized font data while ignoring the assembly name:
         /// only Font, FontStyle and GraphicsUnit, taken from the assembly that defines Font, are
         /// accepted, and any other name throws SerializationException, which stops the
         /// deserialization.
         /// </summary>
         private sealed class FontBinder : SerializationBinder
         {
             public override Type BindToType(string assemblyName, string typeName)
             {
                 if (typeName == typeof(Font).FullName || typeName == typeof(FontStyle).FullName || typeName == typeof(GraphicsUnit).FullName)
                 {
                     return typeof(Font).Assembly.GetType(typeName);
                 }
                 throw new SerializationException("Unexpected type in font data: " + typeName);
             }
         }

         /// <summary>
         /// Reads the Port elements under a VerilogPorts child of the current element and returns
         /// how many it saw. With pmodule they become children of that module instance; with null
         /// they are top-level ports on the canvas.
         /// </summary>
         protected int CreatePort(XPathNavigator pxnav, VerilogModule pmodule)
        {
            int ret = 0;
            if (pxnav.MoveToChild("VerilogPorts", mXMLNamespace))
            {
                if (pxnav.MoveToChild("Port", mXMLNamespace))
                {
                    do
                    {
                        // Counted before any parsing, so ret counts every Port element, whatever
                        // it contains.
                        ret++;
                        string name = "";
                        string portType = "";
                        VerilogPortMode portMode =VerilogPortMode.output;
                        // Values for anything missing: left anchor, output mode, origin position,
                        // 20 by 20.
                        Netron.GraphLib.ShapeSinkerAnchoring anchor = ShapeSinkerAnchoring.Left;
                        float x=0;
                        float y=0;
                        float width=20;
                        float height=20;

                        if (pxnav.MoveToAttribute("anchor", ""))
                        {
                            anchor = ShapeExtensionsMethods.StringToAnchor(pxnav.Value);
                            pxnav.MoveToParent();
                        }
                        if (pxnav.MoveToAttribute("x", ""))
                        {
                            // ValueAsDouble throws FormatException on a non-numeric value, unlike
                            // the TryParse calls in CreateShapes.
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
                            width = (float)pxnav.ValueAsDouble;
                            pxnav.MoveToParent();
                        }
                        if (pxnav.MoveToAttribute("height", ""))
                        {
                            height = (float)pxnav.ValueAsDouble;
                            pxnav.MoveToParent();
                        }
                        
                        if (pxnav.MoveToChild("PortName", mXMLNamespace))
                        {
                            name = pxnav.Value.Trim();
                            pxnav.MoveToParent();
                        }

                        if (pxnav.MoveToChild("PortMode", mXMLNamespace))
                        {
                            portMode = ShapeExtensionsMethods.VerilogStringToPortMode(pxnav.Value);
                            pxnav.MoveToParent();
                        }

                        if (pxnav.MoveToChild("PortType", mXMLNamespace))
                        {
                            portType =pxnav.Value.Trim(); 
                            pxnav.MoveToParent();
                        }

                        VerilogPort port = (VerilogPort)mgraphControl.AddShape(new VerilogPort(name,portMode, anchor));
                        port.PortType = portType;
                        // Instance ports take only x and y and join the module through AddPort at
                        // their anchor; the width and height read above are not applied to them.
                        if (pmodule != null)
                        {
						    port.X=x;
                            port.Y=y;

                            port.Text = port.Text + "\nPortType:" + port.PortType;
                            // With PortType "wire" the text gains "\nPortType:wire", then a
                            // "\nModule:" line holding whatever the module's GetFullModuleName
                            // returns.
                            port.Text = port.Text + "\nModule:" + pmodule.GetFullModuleName();
                            pmodule.AddPort(port);

                        }
                        else
                        {
                            graphControl.AddShape(port);
                            port.X=x;
                            port.Y=y;

                            port.Width=width;
                            port.Height=height;

                            port.Text = port.Text + "\nPortType:" + port.PortType;
                        }

                        
                    }

                    while (pxnav.MoveToNext("Port", mXMLNamespace));
                    pxnav.MoveToParent();
                }
                // Back on the element the caller passed in, either a ModuleInstance or Module.
                pxnav.MoveToParent();
            }
            return ret;
        }



        

         /// <summary>
         /// Walks the canvas shapes in order. Inside the module whose InstanceName equals
         /// instanceModuleName it returns the first inner port named portName at once; for shapes
         /// that are not modules it compares only the port name and keeps the latest match,
         /// returning null when nothing matched.
         /// </summary>
         protected Connector FindPortConnector(string portName, string instanceModuleName)
         {
             ShapeCollection shapes = graphControl.Shapes;
             Connector ret = null;

             foreach (Shape shape in shapes)
             {
                 if (typeof(VerilogModule).IsInstanceOfType(shape))
                 {
                     if (((VerilogModule)shape).InstanceName == instanceModuleName)
                     {
                         ShapeCollection instShapes = ((VerilogModule)shape).InnerShapesCollection;
                         foreach (Shape instShape in instShapes)
                         {
                             if (typeof(VerilogPort).IsInstanceOfType(instShape))
                             {
                                 if (((VerilogPort)instShape).PortName == portName)
                                 {
                                     return ((VerilogPort)instShape).PortConnector;
                                 }
                             }
                         }
                     }
                 }
                 else
                 {
                     // The instance name is not compared here, so top-level ports are found by
                     // port name alone, and a later match replaces an earlier one.
                     if (((VerilogPort)shape).PortName == portName)
                     {
                         ret = ((VerilogPort)shape).PortConnector;
                     }
                 }
             }
             return ret;
         }

         /// <summary>
         /// Builds a VerilogConnection for each VerilogConnection element whose two ends resolve to
         /// port connectors already on the canvas, and returns how many the graph control accepted.
         /// </summary>
         protected int CreateConnections(XPathNavigator pxnav)
         {
             int ret = 0;

             Connector connFrom = null;
             Connector connTo = null;

             string ConFromInstanceName = "";
             string ConFromPortName = "";
             string ConFromRangeName = "";
             
             string ConToInstanceName = "";
             string ConToPortName = "";
             string ConToRangeName = "";

             string ConName = "";
             
             if (pxnav.MoveToChild("VerilogConnections", mXMLNamespace))
             {
                 if (pxnav.MoveToChild("VerilogConnection", mXMLNamespace))
                 {
                     do
                     {
                         // Reset for every element, so a missing PortFrom, PortTo or Name
                         // attribute does not reuse values from the previous connection.
                         connFrom = null;
                         connTo   = null;

                         ConFromInstanceName = "";
                         ConFromPortName     = "";
                         ConFromRangeName    = "";
                         ConToInstanceName   = "";
                         ConToPortName       = "";
                         ConToRangeName      = "";
                         ConName = "";

                         if (pxnav.MoveToAttribute("Name", ""))
                         {
                             ConName = pxnav.Value.Trim();
                             pxnav.MoveToParent();
                         }
                         
                         

                         // Each end is named by an instance name, a port name and an optional
                         // range name, all read as attributes.
                         if (pxnav.MoveToChild("PortFrom", mXMLNamespace))
                         {
                             if (pxnav.MoveToAttribute("InstanceModuleName", ""))
                             {
                                 ConFromInstanceName = pxnav.Value.Trim();
                                 pxnav.MoveToParent();
                             }
                             if (pxnav.MoveToAttribute("portName", ""))
                             {
                                 ConFromPortName = pxnav.Value.Trim();
                                 pxnav.MoveToParent();
                             }

                             if (pxnav.MoveToAttribute("portRangeName", ""))
                             {
                                 ConFromRangeName = pxnav.Value.Trim();
                                 pxnav.MoveToParent();
                             }

                             pxnav.MoveToParent();

                         }
                         if (pxnav.MoveToChild("PortTo", mXMLNamespace))
                         {
                             if (pxnav.MoveToAttribute("InstanceModuleName", ""))
                             {
                                 ConToInstanceName = pxnav.Value.Trim();
                                 pxnav.MoveToParent();
                             }
                             if (pxnav.MoveToAttribute("portName", ""))
                             {
                                 ConToPortName = pxnav.Value.Trim();
                                 pxnav.MoveToParent();
                             }
                             if (pxnav.MoveToAttribute("portRangeName", ""))
                             {
                                 ConToRangeName = pxnav.Value.Trim();
                                 pxnav.MoveToParent();
                             }

                             pxnav.MoveToParent();
                         }







                         // Bend points in document order; a missing or unparsable x or y becomes
                         // 0, so <Point x="10"/> gives (10, 0).
                         List<System.Drawing.PointF> connPoints = new List<System.Drawing.PointF>();

                         if (pxnav.MoveToChild("Points", mXMLNamespace))
                         {
                             if (pxnav.MoveToChild("Point", mXMLNamespace))
                             {

                                 do
                                 {
                                     float pX = 0;
                                     float pY = 0;
                                     if (pxnav.MoveToAttribute("x", ""))
                                     {
                                         float.TryParse(pxnav.Value.Trim(), out pX);
                                         pxnav.MoveToParent();
                                     }
                                     if (pxnav.MoveToAttribute("y", ""))
                                     {
                                         float.TryParse(pxnav.Value.Trim(), out pY);
                                         pxnav.MoveToParent();
                                     }
                                     connPoints.Add(new PointF(pX, pY));
                                 }
                                 while (pxnav.MoveToNext("Point", mXMLNamespace));
                                 pxnav.MoveToParent();
                             }
                             pxnav.MoveToParent();
                         }

                         // Ports must already be on the canvas, which is why CreateDesign runs
                         // this after CreateEntities and CreatePort.
                         connFrom = FindPortConnector(ConFromPortName, ConFromInstanceName);
                         connTo = FindPortConnector(ConToPortName, ConToInstanceName);

                         // When either end does not resolve, the connection is skipped: nothing is
                         // added and ret is not incremented.
                         if (connFrom != null && connTo != null)
                         {

                             VerilogConnection VerilogConn = new VerilogConnection(this.graphControl, ConFromInstanceName, ConFromPortName, ConToInstanceName, ConToPortName);

                             VerilogConn.ShowLabel = true;
                             VerilogConn.Text = ConName;
                             // The owning ports then also list the connection in their
                             // Connections; the casts rely on each connector belonging to a
                             // VerilogPort, since FindPortConnector returns only a VerilogPort's
                             // PortConnector.
                             VerilogConn.From = connFrom;
                             VerilogConn.To = connTo;
                             VerilogConn.FromRange = ConFromRangeName;
                             VerilogConn.ToRange = ConToRangeName;


                             ((VerilogPort)VerilogConn.From.BelongsTo).Connections.Add(VerilogConn);
                             ((VerilogPort)VerilogConn.To.BelongsTo).Connections.Add(VerilogConn);

                             // Bend points are added in the order they were read.
                             foreach (PointF pt in connPoints)
                             {
                                 VerilogConn.AddConnectionPoint(pt);
                             }

                             // Counted only when AddConnection returns a non-null result.
                             if (graphControl.AddConnection(connFrom, connTo, VerilogConn) != null) ret++;



                         }
                     }
                     while (pxnav.MoveToNext("VerilogConnection", mXMLNamespace));
                     pxnav.MoveToParent();
                 }
                 pxnav.MoveToParent();
             }

             return ret;
         }

         /// <summary>
         /// Creates one VerilogModule for each ModuleInstance element, together with its ports, and
         /// returns the number of instances.
         /// </summary>
         protected int CreateEntities(XPathNavigator pxnav)
         {
             int ret = 0;
             if (pxnav.MoveToChild("VerilogInstances", mXMLNamespace))
             {
                 if (pxnav.MoveToChild("ModuleInstance", mXMLNamespace))
                 {
                     // Z order starts at 50 and rises by 2 per instance, giving 50, 52 and 54 for
                     // the first three, so each instance gets a distinct, increasing value.
                     int zIndex = 50;
                     do
                     {
                         ret++;
                         VerilogModule module = new VerilogModule();
                         // Every instance passes its double-click through ent_OnDoubleClick on to
                         // OnEntityDoubleClick.
                         module.OnDoubleClick += new MouseEventHandler(ent_OnDoubleClick);



                         // The shape returned by AddShape is cast back to VerilogModule and
                         // configured after it is on the canvas.
                         VerilogModule instModule =  (VerilogModule)mgraphControl.AddShape(module);
                         instModule.ZOrder = zIndex;
                         zIndex = zIndex + 2;
                         if (pxnav.MoveToAttribute("x", ""))
                         {
                             instModule.X = (float)pxnav.ValueAsDouble;
                             pxnav.MoveToParent();
                         }
                         if (pxnav.MoveToAttribute("y", ""))
                         {
                             instModule.Y = (float)pxnav.ValueAsDouble;
                             pxnav.MoveToParent();
                         }
                         if (pxnav.MoveToAttribute("width", ""))
                         {
                             instModule.Width = (float)pxnav.ValueAsDouble;
                             pxnav.MoveToParent();
                         }
                         if (pxnav.MoveToAttribute("height", ""))
                         {
                             instModule.Height = (float)pxnav.ValueAsDouble;
                             pxnav.MoveToParent();
                         }

                         if (pxnav.MoveToChild("InstanceName", mXMLNamespace))
                         {
                             instModule.InstanceName = pxnav.Value.Trim();
                             pxnav.MoveToParent();
                         }
                         if (pxnav.MoveToChild("ModuleName", mXMLNamespace))
                         {
                             instModule.ModuleName = pxnav.Value.Trim();
                             pxnav.MoveToParent();
                         }

                         // Builds two lines from the names, for example "Instance Name: u1\nModule
                         // Name: adder\n".
                         instModule.Text = "Instance Name: " + instModule.InstanceName + "\n";
                         instModule.Text = instModule.Text + "Module Name: " + instModule.ModuleName + "\n";


                         // Runs after the names are set, because each port's text includes the
                         // module name; the navigator is still on this ModuleInstance, so only its
                         // own VerilogPorts are read.
                         CreatePort(pxnav, instModule);



                     }
                     while (pxnav.MoveToNext("ModuleInstance", mXMLNamespace));
                     pxnav.MoveToParent();
                 }
                 pxnav.MoveToParent();
             }
             return ret;
         }

         public event MouseEventHandler OnEntityDoubleClick;

         /// <summary>
         /// Passes the module on as sender; nothing happens when no handler is attached.
         /// </summary>
         void ent_OnDoubleClick(object sender, MouseEventArgs e)
         {
             if (OnEntityDoubleClick != null) OnEntityDoubleClick(sender, e);
         }



         /// <summary>
         /// Returns the ModuleName that CreateDesign read from the Module element; subclasses may
         /// override it.
         /// </summary>
         public virtual string GetFullModuleName()
         {
             return ModuleName;
         }
    }
}
