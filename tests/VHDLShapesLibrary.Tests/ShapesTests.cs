using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Linq;
using Netron.GraphLib;
using Netron.GraphLib.BasicShapes;
using Netron.GraphLib.UI;
using VHDLShapesLibrary;
using Xunit;

namespace VHDLShapesLibrary.Tests
{
    // The diagrams are Windows Forms controls: run under xvfb-run.
    public class ShapesTests
    {
        /// <summary>
        /// Parses one VHDL file into library "work", positions it and returns the single
        /// Architecture element with this name. Single throws if there is no match or more than
        /// one.
        /// </summary>
        static XElement VhdlArchitecture(string path, string name)
        {
            var v = new VHDL2XML.VHDLToXML();
            v.AddDesignItem(path, "work", File.ReadAllText(path));
            v.Parse();
            v.PositionDesign();
            return v.GenerateXML().Root.Element("Architectures").Elements("Architecture").Single(a => (string)a.Attribute("ArchitectureName") == name);
        }

        /// <summary>
        /// Gives "name:anchor" for each port in collection order. The cast throws if any shape is
        /// not a VHDLPort.
        /// </summary>
        static IEnumerable<string> Ports(IEnumerable<Shape> shapes)
        {
            return shapes.Cast<VHDLPort>().Select(p => p.PortName + ":" + p.ParentAnchor.ToMyString());
        }

        /// <summary>
        /// Checks that the port names stored on the connection match the ports its connectors
        /// belong to. Without this, the string could agree while the wiring does not. A top-level
        /// port has an empty instance name, so it shows as ".x".
        /// </summary>
        static string Ends(Connection c)
        {
            var con = (VHDLConnection)c;
            Assert.Equal(con.ConFromPortName, ((VHDLPort)con.From.BelongsTo).PortName);
            Assert.Equal(con.ConToPortName, ((VHDLPort)con.To.BelongsTo).PortName);
            return con.ConFromInstanceName + "." + con.ConFromPortName + ">" + con.ConToInstanceName + "." + con.ConToPortName;
        }

        [Fact]
        public void StructuralArchitectureShowsInstancesPortsConnectionsAndSignals()
        {
            var gc = new GraphControl();
            new VHDLProject(VhdlArchitecture("data/fa_struct.vhd", "struct").ToString(), gc).CreateDesign();

            List<VHDLEntity> entities = gc.Shapes.OfType<VHDLEntity>().ToList();
            Assert.Equal(new[] { "u1 ha(beh)", "u2 ha(beh)" }, entities.Select(e => e.InstanceName + " " + e.GetEntityArchitectureName()));
            foreach (VHDLEntity e in entities)
            {
                // Both instances have the same four ports, each with the same anchors.
                Assert.Equal(new[] { "a:left", "b:left", "s:right", "c:right" }, Ports(e.InnerShapesCollection));
                // Inner ports are also on the control's own shape list.
                Assert.All(e.InnerShapesCollection, p => Assert.Contains(p, gc.Shapes));
            }
            // Top-level ports are the ones with no parent shape.
            Assert.Equal(new[] { "x:right", "y:right", "cin:right", "sum:left", "cout:left", "c1orc2:right" },
                Ports(gc.Shapes.OfType<VHDLPort>().Where(p => p.ParentShape == null)));

            // Connection order is part of the check. Index 5 is u1.s>u2.a, which the next two
            // lines rely on.
            Assert.Equal(new[] { ".x>u1.a", ".y>u1.b", ".cin>u2.b", "u2.s>.sum", ".cout>.c1orc2", "u1.s>u2.a" }, gc.Connections.Select(Ends));
            // Its target port belongs to the second instance, and the wire is labelled with the
            // signal name.
            Assert.Same(entities[1], ((VHDLPort)gc.Connections[5].To.BelongsTo).ParentShape);
            Assert.Equal("s1", gc.Connections[5].Text);

            List<Shape> signals = gc.GetSignals();
            Assert.Equal(new[] { "s1", "c1", "c2" }, signals.Cast<VHDLPort>().Select(s => s.PortName));
            // GetValue(-1) keeps the surrounding spaces.
            Assert.Equal(" u1.c ", ((VHDLPort)signals[1]).GetValue(-1));
            // A signal that is shown as a wire label is not itself on the control.
            Assert.DoesNotContain(signals[0], gc.Shapes);
        }

        [Fact]
        public void BehaviouralArchitectureShowsOneBlockWithItsPorts()
        {
            var gc = new GraphControl();
            new VHDLProject(VhdlArchitecture("data/fa_struct.vhd", "beh").ToString(), gc).CreateDesign();

            VHDLBehEntity block = gc.Shapes.OfType<VHDLBehEntity>().Single();
            // Position -1 keeps the default place.
            Assert.Equal(new[] { 100f, 70f }, new[] { block.X, block.Y });
            // The ports are in declaration order, inputs on the left and outputs on the right.
            Assert.Equal(new[] { "a:left", "b:left", "s:right", "c:right" }, Ports(block.InnerShapesCollection));
            Assert.Equal(" a xor b ", ((VHDLPort)block.InnerShapesCollection[2]).GetValue(-1));
            // 5 = the block plus its four ports.
            Assert.Equal(5, gc.Shapes.Count);
        }

        [Fact]
        public void ModuleDocumentShowsModulesPortsAndConnections()
        {
            var gc = new GraphControl();
            new VerilogProject(File.ReadAllText("data/sample.expected.xml"), gc).CreateDesign();

            List<VerilogModule> modules = gc.Shapes.OfType<VerilogModule>().ToList();
            Assert.Equal(new[] { "u1 sub", "u2 sub", "u3 sub" }, modules.Select(m => m.InstanceName + " " + m.ModuleName));
            Assert.All(modules, m => Assert.Equal(new[] { "a", "b", "y" }, m.InnerShapesCollection.Cast<VerilogPort>().Select(p => p.PortName)));
            // Top-level ports are added twice; they are on the control once.
            Assert.Equal(new[] { "x", "v", "z", "w" }, gc.Shapes.OfType<VerilogPort>().Where(p => p.ParentShape == null).Select(p => p.PortName));
            // 16 = 3 modules with 3 ports each (12) plus 4 top-level ports.
            Assert.Equal(16, gc.Shapes.Count);

            List<VerilogConnection> cons = gc.Connections.Cast<VerilogConnection>().ToList();
            Assert.Equal(17, cons.Count);
            Assert.Equal("u1.y>u3.a", cons[1].ConFromInstanceName + "." + cons[1].ConFromPortName + ">" + cons[1].ConToInstanceName + "." + cons[1].ConToPortName);
            Assert.Same(modules[2], ((VerilogPort)cons[1].To.BelongsTo).ParentShape);
            // Index 13 depends on the order in which the shapes are added.
            Assert.Equal(12, ((VerilogPort)gc.Shapes[13]).Connections.Count);
        }

        /// <summary>
        /// Verilog is converted to the same XML and shown with VHDLProject. Note that this
        /// converter's methods are lower-case. The last architecture in the generated XML is used.
        /// </summary>
        static GraphControl TwoModulesDesign()
        {
            var v = new Verilog2XML.VerilogToXML();
            v.AddDesignItem("data/two_modules.v", "work", File.ReadAllText("data/two_modules.v"));
            v.parse();
            v.PositionDesign();
            XElement top = v.createXML().Root.Element("Architectures").Elements("Architecture").Last();
            var gc = new GraphControl();
            new VHDLProject(top.ToString(), gc).CreateDesign();
            return gc;
        }

        [Fact]
        public void LayoutPlacesEveryShapeAndRoutesEveryConnection()
        {
            GraphControl gc = TwoModulesDesign();
            // Before layout, every top-level shape is unplaced at -1.
            Assert.All(gc.Shapes.Cast<ShapeSinker>().Where(s => s.ParentShape == null), s => Assert.Equal(-1f, s.X));
            // Point counts are recorded before layout so they can be compared with the routed
            // ones.
            List<int> before = gc.Connections.Select(c => c.GetConnectionPoints().Length).ToList();

            new DominoExtensionMethods().optimalize(gc);

            // The converter's -1 height keeps the entity's own height, so the lanes run below the top row.
            Assert.Equal(70f, gc.MaxHeight);
            List<VHDLEntity> entities = gc.Shapes.OfType<VHDLEntity>().ToList();
            // One column: the second entity is 150 below the first, with the same width and
            // height.
            Assert.Equal(new[] { "270,50,250,70", "270,200,250,70" }, entities.Select(e => e.X + "," + e.Y + "," + e.Width + "," + e.Height));
            // Left ports sit 20 left of the entity (270 - 20 = 250). The right port sits on its
            // right edge (270 + 250 = 520).
            Assert.Equal(new[] { 250f, 250f, 520f }, entities[1].InnerShapesCollection.Select(p => p.X));
            // Input ports are stacked 12 apart at x 100. The output is at 670.
            Assert.Equal(new[] { "100,143", "100,155", "100,167", "670,179" },
                gc.Shapes.OfType<VHDLPort>().Where(p => p.ParentShape == null).Select(p => p.X + "," + p.Y));

            // Each connection has 4 points before layout and 8 after it.
            Assert.Equal(new[] { 4, 4, 4, 4, 4 }, before);
            Assert.All(gc.Connections, c => Assert.Equal(8, c.GetConnectionPoints().Length));
            // Connection n (g1.y > g2.a) drops from g1.y to its lane and rises to g2.a.
            Assert.Equal(new[] { "550,62.5", "550,136", "240,136", "240,212.5" },
                gc.Connections[0].GetIntersectionPoints().Select(p => p.X + "," + p.Y));
        }

        [Fact]
        public void ConnectionLayoutRoutesOneWireBetweenTwoPorts()
        {
            GraphControl gc = TwoModulesDesign();
            new DominoExtensionMethods().optimalize(gc);
            Connection n = gc.Connections[0];

            var layout = new ConnectionLayout();
            // A fresh router on an already laid-out design finds a shorter, 3-point path than the
            // layout did.
            layout.CreateConnectionPath(n, gc);

            Assert.True(layout.FoundPath);
            Assert.Equal(new[] { "550,62.5", "550,182.5", "250,182.5" }, n.GetIntersectionPoints().Select(p => p.X + "," + p.Y));
        }

        [Fact]
        public void ArchitectureFileOpensAsDesign()
        {
            var gc = new GraphControl();
            // With a file path and an empty namespace, the design is read from the file.
            var project = new VHDLProject("data/fa_struct_arch.xml", "", gc);
            project.CreateDesign();

            Assert.Equal("work.fa", project.GetFullEntityName());
            Assert.Equal("struct", project.ArchitectureName);
            Assert.Equal(new[] { 300f, 650f }, gc.Shapes.OfType<VHDLEntity>().Select(e => e.X));
            Assert.Equal(6, gc.Connections.Count);
            Assert.Equal(3, gc.GetSignals().Count);
        }

        [Fact]
        public void ArchitectureFileInANamespaceOpensWithItsNamesAndGraphics()
        {
            XElement root = XElement.Load("data/fa_struct_arch.xml");
            var font = new MemoryStream();
            // The font is stored as its BinaryFormatter bytes, written as comma-separated
            // decimals.
            new BinaryFormatter().Serialize(font, new Font(FontFamily.GenericSansSerif, 12, FontStyle.Italic));
            root.Add(new XElement("Graphics", new XElement("Graphic", new XAttribute("type", typeof(TextLabel).AssemblyQualifiedName), new XAttribute("x", "30"),
                new XElement("text", "note"), new XElement("font", string.Join(",", font.ToArray())))));
            XNamespace ns = "urn:vhdl";
            // Only element names move into the namespace; attributes stay unqualified. The reader
            // must use the namespace it is given.
            foreach (XElement e in root.DescendantsAndSelf()) e.Name = ns + e.Name.LocalName;
            string path = Path.GetTempFileName();
            root.Save(path);

            var gc = new GraphControl();
            var project = new VHDLProject(path, ns.NamespaceName, gc);
            project.CreateDesign();
            // The file is no longer needed once CreateDesign has read it.
            File.Delete(path);

            Assert.Equal("work.fa(struct)", project.GetFullEntityName() + "(" + project.ArchitectureName + ")");
            Assert.Equal("work.ha", gc.Shapes.OfType<VHDLEntity>().First().GetFullEntityName());
            TextLabel label = gc.Shapes.OfType<TextLabel>().Single();
            // x comes from the attribute; size and style come from the deserialized font.
            Assert.Equal("note 30 12 Italic", label.Text + " " + label.X + " " + label.Font.Size + " " + label.Font.Style);
        }

        [Fact]
        public void ModuleGraphicsAfterOneOfAnUnknownTypeAreRead()
        {
            XElement module = XElement.Load("data/sample.expected.xml");
            // The unknown type comes first, so reading has to carry on past it to reach the label.
            module.Element("Graphics").Add(new XElement("Graphic", new XAttribute("type", "NoSuchShape")),
                new XElement("Graphic", new XAttribute("type", typeof(TextLabel).AssemblyQualifiedName), new XElement("text", "note")));
            var gc = new GraphControl();
            new VerilogProject(module.ToString(), gc).CreateDesign();

            Assert.Equal("note", gc.Shapes.OfType<TextLabel>().Single().Text);
        }

        [Fact]
        public void ProjectsMadeWithTheControlOnlyOpenADesignFile()
        {
            // Made with the control only; the design file is given later through OpenDesignXML.
            var vhdl = new VHDLProject(new GraphControl());
            var verilog = new VerilogProject(new GraphControl());
            vhdl.OpenDesignXML("data/fa_struct_arch.xml");
            vhdl.CreateDesign();
            verilog.OpenDesignXML("data/sample.expected.xml");
            verilog.CreateDesign();

            Assert.Equal(2, vhdl.graphControl.Shapes.OfType<VHDLEntity>().Count());
            Assert.Equal(3, verilog.graphControl.Shapes.OfType<VerilogModule>().Count());
        }

        [Fact]
        public void LayoutKeepsConnectedPortsOnTheBehaviouralBlock()
        {
            var gc = new GraphControl();
            new VHDLProject(VhdlArchitecture("data/fa_struct.vhd", "beh").ToString(), gc).CreateDesign();
            VHDLBehEntity block = gc.Shapes.OfType<VHDLBehEntity>().Single();
            var a = (VHDLPort)block.InnerShapesCollection[0];
            // An extra top-level port is wired to the block's first port.
            var x = (VHDLPort)gc.AddShape(new VHDLPort("x", VHDLPortMode.IN, ShapeSinkerAnchoring.EAST));
            var con = new VHDLConnection(gc, "", "x", "", "a");
            gc.AddConnection(x.PortConnector, a.PortConnector, con);
            // The ports' own connection lists are filled here as well.
            x.Connections.Add(con); a.Connections.Add(con);
            // The layout may move the block, but the port must keep this offset from it.
            float below = a.Y - block.Y;

            new DominoExtensionMethods().optimalize(gc);

            Assert.Equal(below, a.Y - block.Y);
        }
    }
}
