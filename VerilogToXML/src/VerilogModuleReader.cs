using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using AntlrVerilogParser;

namespace VerilogToXML
{
    /// <summary>
    /// Reads Verilog files into Modules and Primitives and writes the Module document that
    /// VerilogProject draws, for the top module or for any module named by the caller.
    /// </summary>
    public class VerilogModuleReader
    {
        VerilogCode _code = new VerilogCode();
        List<Module> _modules = new List<Module>();

        /// <summary>
        /// The first module that no other module instantiates; null before Read.
        /// </summary>
        public string TopModuleName { get; private set; }

        /// <summary>
        /// Throws "Error: Max length of file limit reached!" once the files hold more than 1000
        /// lines together.
        /// </summary>
        public void AddFile(string file)
        {
            _code.AddVerilogFile(file);
        }

        /// <summary>
        /// Lexes the files into one flat tree, makes every module and primitive (pass A), then the
        /// instances inside the modules (pass B): each name of a known module or primitive starts
        /// an instance, so forms the reader does not take (e.g. "sub #(8) u1 (...)") end in its own
        /// syntax error.
        /// </summary>
        public void Read()
        {
            verilogLexer lexer = new verilogLexer(new ANTLRStringStream(_code.GetVerilogCode()));
            CommonTree tree = new CommonTree();
            IToken token;
            do
            {
                token = lexer.NextToken();
                if (token.Channel == TokenChannels.Default)
                    tree.AddChild(new CommonTree(token));
            } while (token.Type != verilogLexer.EOF);

            _modules.Clear();
            for (int k = 0; k < tree.ChildCount; k++)
            {
                if (tree.GetChild(k).Type == verilogLexer.MODULE)
                {
                    Module m = new Module(tree.GetChild(k + 1).Text, k + 3, tree);
                    k = m.ParsePortRegNet(tree, k + 3);
                    _modules.Add(m);
                }
                else if (tree.GetChild(k).Type == verilogLexer.PRIMITIVE)
                {
                    Primitive p = new Primitive(tree.GetChild(k + 1).Text, k + 3, tree);
                    k = p.ParsePort(tree, k + 3);
                    _modules.Add(p);
                }
            }

            foreach (Module m in _modules.Where(m => !(m is Primitive)))
            {
                int i = m.TreeIndex;
                while (tree.GetChild(i).Type != verilogLexer.ENDMODULE)
                {
                    Module definition = tree.GetChild(i).Type == verilogLexer.IDENT ? Find(tree.GetChild(i).Text) : null;
                    if (definition == null)
                        i++;
                    else if (definition is Primitive)
                        i = m.ParsePrimitiveInstance(tree, i, definition);
                    else
                        i = m.ParseModuleInstance(tree, i, definition);
                }
            }

            Module top = _modules.FirstOrDefault(m => !(m is Primitive) && !_modules.Any(p => p.ModuleInstanceList.Any(mi => mi.Module == m)));
            TopModuleName = top == null ? null : top.Name;
        }

        /// <summary>
        /// The Module document of the named module (or primitive), or of the top module when the
        /// name is null.
        /// </summary>
        public XDocument GetModuleXml(string moduleName = null)
        {
            Module m = Find(moduleName ?? TopModuleName);
            Place(m);

            // One connection per driver and load that share a bit of a net.
            XElement connections = new XElement("VerilogConnections");
            foreach (Net net in m.NetList)
                for (int i = 0; i < net.Range; i++)
                    foreach (PortConnection from in net.Connections.Where(pc => pc.NetBitList[i] && IsDriver(pc)))
                        foreach (PortConnection to in net.Connections.Where(pc => pc.NetBitList[i] && !IsDriver(pc)))
                            connections.Add(new XElement("VerilogConnection", new XAttribute("Name", net.Name), End("PortFrom", from, i), End("PortTo", to, i)));

            return new XDocument(new XElement("Module", new XAttribute("ModuleName", m.Name),
                new XElement("VerilogInstances", m.ModuleInstanceList.Select(mi => new XElement("ModuleInstance", Bounds(mi.Position),
                    new XElement("InstanceName", mi.InstanceName), new XElement("ModuleName", mi.Module.Name),
                    new XElement("VerilogPorts", mi.PortInstanceList.Select(pi =>
                        PortXml(pi.GetAnchor(), pi.Position, pi.GetName(), pi.GetPortXVerilogMode(), pi.GetPortXVerilogType())))))),
                new XElement("VerilogPorts", m.PortList.Select(p =>
                    PortXml(p.GetAnchor(), p.Position, p.GetName(), p.GetPortXVerilogMode(), p.GetPortXVerilogType()))),
                connections,
                new XElement("Graphics")));
        }

        Module Find(string name)
        {
            return _modules.Find(m => m.Name == name);
        }

        /// <summary>
        /// Places instances in columns 390 apart, 25 high per port on the busier side plus 25, with
        /// inputs (and inouts) on the left and outputs on the right; the module's own inputs go in
        /// a column at the left anchored right, its other ports right of the instances anchored left.
        /// </summary>
        void Place(Module m)
        {
            int x = 300, y = 50;
            foreach (ModuleInstance mi in m.ModuleInstanceList)
            {
                int outputs = mi.PortInstanceList.Count(pi => pi.GetPortType() == PortType.output);
                int height = Math.Max(outputs, mi.PortInstanceList.Count - outputs) * 25 + 25;
                if (y > 50 && y + height > 650)
                {
                    x += 390;
                    y = 50;
                }
                mi.Position = new Rectangle(x, y, 250, height);
                int left = 0, right = 0;
                foreach (PortInstance pi in mi.PortInstanceList)
                {
                    bool output = pi.GetPortType() == PortType.output;
                    pi.SetAnchor(output ? PortAnchor.Right : PortAnchor.Left);
                    pi.Position = new Rectangle(output ? x + 250 : x - 20, y + 20 + 25 * (output ? right++ : left++), 20, 10);
                }
                y += height + 50;
            }
            int inputs = 0, others = 0;
            foreach (Port p in m.PortList)
            {
                bool input = p.GetPortType() == PortType.input;
                p.SetAnchor(input ? PortAnchor.Right : PortAnchor.Left);
                p.Position = new Rectangle(input ? 50 : x + 500, 50 + 40 * (input ? inputs++ : others++), 20, 10);
            }
        }

        /// <summary>
        /// A net is driven by the module's own inputs and by the instances' outputs.
        /// </summary>
        static bool IsDriver(PortConnection pc)
        {
            return pc.GetPortType() == (pc.Port is Port ? PortType.input : PortType.output);
        }

        static XElement End(string name, PortConnection pc, int bit)
        {
            return new XElement(name, new XAttribute("InstanceModuleName", pc.GetModuleInstanceName()),
                new XAttribute("portName", pc.Port.GetName()), new XAttribute("portRangeName", pc.GetPortRangeName(bit)));
        }

        static XElement PortXml(string anchor, Rectangle r, string name, string mode, string type)
        {
            return new XElement("Port", new XAttribute("anchor", anchor), Bounds(r),
                new XElement("PortName", name), new XElement("PortMode", mode), new XElement("PortType", type));
        }

        static XAttribute[] Bounds(Rectangle r)
        {
            return new[] { new XAttribute("x", r.X), new XAttribute("y", r.Y), new XAttribute("width", r.Width), new XAttribute("height", r.Height) };
        }
    }
}
