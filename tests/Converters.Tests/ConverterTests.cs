/*
 * Checks the SystemC and Verilog converters by giving them source text and calling parse, then
 * usually PositionDesign, then createXML. Three helpers turn the XDocument into short strings for
 * architectures, ports and connections, so each whole list can be checked with one Assert.Equal,
 * order included. Some tests write changed source to a temporary file and pass that path along
 * with the text. The tests cover mapping modules to architectures, port order, instances and
 * connections, refusing a second sc_main, parsing twice, and rewriting assignments around a
 * feedback signal.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Converters.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// Single throws when no architecture or more than one carries the name, so a missing or
        /// duplicated module fails here.
        /// </summary>
        static XElement Arch(XDocument x, string name)
        {
            return x.Root.Element("Architectures").Elements("Architecture").Single(a => (string)a.Attribute("ArchitectureName") == name);
        }

        /// <summary>
        /// Each port becomes "name:mode", e.g. "a:IN", in document order.
        /// </summary>
        static string[] Ports(XElement arch)
        {
            return arch.Element("VHDLPorts").Elements("Port").Select(p => (string)p.Element("PortName") + ":" + (string)p.Element("PortMode")).ToArray();
        }

        /// <summary>
        /// Each connection becomes "Name From.port&gt;To.port". A missing attribute casts to null
        /// and concatenates as "", so a port of the architecture itself shows as ".p" and an
        /// unnamed connection starts with a space, as in " .p&gt;g1.a".
        /// </summary>
        static string[] Connections(XElement arch)
        {
            return arch.Element("VHDLConnections").Elements("VHDLConnection").Select(c =>
                (string)c.Attribute("Name") + " " + (string)c.Element("PortFrom").Attribute("InstanceEntityName") + "." + (string)c.Element("PortFrom").Attribute("portName")
                + ">" + (string)c.Element("PortTo").Attribute("InstanceEntityName") + "." + (string)c.Element("PortTo").Attribute("portName")).ToArray();
        }

        [Fact]
        public void SystemCFilesBecomeOneArchitecturePerModuleWithInstancesAndSignals()
        {
            var s = new SystemC2XML.SystemCToXML();
            s.AddDesignItem("data/gates.cpp", "work", File.ReadAllText("data/gates.cpp"));
            // parse reports through its return value whether the source was accepted.
            Assert.True(s.parse());
            s.PositionDesign();
            XDocument x = s.createXML();

            Assert.Equal(new[] { "nand2", "inverter", "main" }, x.Root.Element("Architectures").Elements("Architecture").Select(a => (string)a.Attribute("ArchitectureName")));
            Assert.Equal(new[] { "a:IN", "b:IN", "y:OUT" }, Ports(Arch(x, "nand2")));
            // Element("Port") takes the first port, a, whose type comes from sc_in<bool>.
            Assert.Equal("bool", (string)Arch(x, "nand2").Element("VHDLPorts").Element("Port").Element("PortType"));
            Assert.Equal(new[] { "x:IN", "z:OUT" }, Ports(Arch(x, "inverter")));
            // A module with no instances is not a structure; main, which holds instances, is.
            Assert.Equal("False", (string)Arch(x, "inverter").Attribute("IsStructure"));

            XElement main = Arch(x, "main");
            Assert.Equal("True", (string)main.Attribute("IsStructure"));
            Assert.Equal(new[] { "n1:nand2", "n2:nand2", "i1:inverter" }, main.Element("VHDLInstances").Elements("EntityInstance")
                .Select(i => (string)i.Element("InstanceName") + ":" + (string)i.Element("EntityName")));
            // s1 and s2 reach n1.a and n2.b from an end with neither instance nor port name, while
            // s3 and s4 join two instance ports. Each signal name becomes the connection name.
            Assert.Equal(new[] { "s1 .>n1.a", "s2 .>n2.b", "s3 n1.y>i1.x", "s4 i1.z>n2.a" }, Connections(main));
        }

        [Fact]
        public void SystemCWithTwoMainFunctionsIsRefused()
        {
            string path = Path.GetTempFileName();
            // Appends a second sc_main to the file; parse must then return false.
            File.WriteAllText(path, File.ReadAllText("data/gates.cpp") + "\nint sc_main(int argc, char* argv[]) { return 0; }\n");
            var s = new SystemC2XML.SystemCToXML();
            s.AddDesignItem(path, "work", File.ReadAllText(path));
            Assert.False(s.parse());
            File.Delete(path);
        }

        // q feeds back on itself; y and z are put in terms of it.
        [Fact]
        public void AssignmentsArePutInTermsOfAFeedback()
        {
            var a = new SystemC2XML.ArchitectureDeclaration();
            a.opv.Add("q", -1, " not q ");
            a.opv.Add("y", -1, " q and d ");
            a.opv.Add("z", -1, " y or d ");
            a.prirad();
            // q feeds back and stays in its own terms. z's " y or d " has y replaced by y's text,
            // giving " q and d or d ", and each line is written as "name <= expr \n".
            Assert.Equal("q <=  not q \ny <=  q and d \nz <=  q and d or d \n", a.opv.GetString());
        }

        [Fact]
        public void SystemCOutputsDeclaredBeforeInputs()
        {
            string path = Path.GetTempFileName();
            // Puts the output declaration before the inputs. The expected ports stay a, b, y, so
            // inputs still come first. createXML runs after the file is deleted, so it needs only
            // what parse stored.
            File.WriteAllText(path, File.ReadAllText("data/gates.cpp").Replace("\tsc_in<bool> a, b;\n\tsc_out<bool> y;", "\tsc_out<bool> y;\n\tsc_in<bool> a, b;"));
            var s = new SystemC2XML.SystemCToXML();
            s.AddDesignItem(path, "work", File.ReadAllText(path));
            Assert.True(s.parse());
            File.Delete(path);
            Assert.Equal(new[] { "a:IN", "b:IN", "y:OUT" }, Ports(Arch(s.createXML(), "nand2")));
        }

        [Fact]
        public void SystemCParsedAgainGivesTheSameDesign()
        {
            var s = new SystemC2XML.SystemCToXML();
            s.AddDesignItem("data/gates.cpp", "work", File.ReadAllText("data/gates.cpp"));
            // Both parse calls run on the same object. An equal second XML means the second parse
            // adds no duplicate architectures, ports or connections.
            s.parse();
            string first = s.createXML().ToString();
            s.parse();
            Assert.Equal(first, s.createXML().ToString());
        }

        [Fact]
        public void VerilogFilesBecomeOneArchitecturePerModuleWithCommentsStripped()
        {
            var v = new Verilog2XML.VerilogToXML();
            v.AddDesignItem("data/two_modules.v", "work", File.ReadAllText("data/two_modules.v"));
            v.parse();
            v.PositionDesign();
            XDocument x = v.createXML();

            Assert.Equal(new[] { "xor_gate", "top" }, x.Root.Element("Architectures").Elements("Architecture").Select(a => (string)a.Attribute("ArchitectureName")));
            Assert.Equal(new[] { "a:IN", "b:IN", "y:OUT" }, Ports(Arch(x, "xor_gate")));
            // A module without instances has no VHDLInstances element at all, not an empty one.
            Assert.Null(Arch(x, "xor_gate").Element("VHDLInstances"));

            XElement top = Arch(x, "top");
            Assert.Equal("True", (string)top.Attribute("IsStructure"));
            Assert.Equal(new[] { "p:IN", "q:IN", "r:IN", "s:OUT" }, Ports(top));
            Assert.Equal(new[] { "g1:xor_gate", "g2:xor_gate" }, top.Element("VHDLInstances").Elements("EntityInstance")
                .Select(i => (string)i.Element("InstanceName") + ":" + (string)i.Element("EntityName")));
            // Only the wire n gives a name, to g1.y>g2.a. The other connections are unnamed and
            // join ports of top to instance ports.
            Assert.Equal(new[] { "n g1.y>g2.a", " .p>g1.a", " .q>g1.b", " .r>g2.b", " g2.y>.s" }, Connections(top));
        }

        /// <summary>
        /// The file is deleted right after parse, before positioning and building the XML, so those
        /// steps must not read it.
        /// </summary>
        static XDocument Verilog(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            var v = new Verilog2XML.VerilogToXML();
            v.AddDesignItem(path, "work", text);
            v.parse();
            File.Delete(path);
            v.PositionDesign();
            return v.createXML();
        }

        [Fact]
        public void VerilogFileEndingInEndmodule()
        {
            // TrimEnd removes the trailing whitespace, so the text ends at its last character.
            // Both instances of top must still be found.
            XDocument x = Verilog(File.ReadAllText("data/two_modules.v").TrimEnd());
            Assert.Equal(new[] { "g1:xor_gate", "g2:xor_gate" }, Arch(x, "top").Element("VHDLInstances").Elements("EntityInstance")
                .Select(i => (string)i.Element("InstanceName") + ":" + (string)i.Element("EntityName")));
        }

        // inv declares its output first and has a function with an input; g2 leaves its first input open.
        [Fact]
        public void VerilogFunctionArgumentsAndOpenInputs()
        {
            XDocument x = Verilog("module inv(y, a);\n  output y;\n  input a;\n  function f;\n    input i;\n    f = ~i;\n  endfunction\n  assign y = f(a);\nendmodule\n"
                + "module and_2(x, y, z);\n  input x, y;\n  output z;\n  assign z = x & y;\nendmodule\n"
                + "module top(p, s);\n  input p;\n  output s;\n  wire n;\n  inv g1(.a(p), .y(n));\n  and_2 g2(.x(), .y(n), .z(s));\nendmodule\n");

            // The function's own input i is not taken as a port, and the output y declared first
            // still comes after input a.
            Assert.Equal(new[] { "a:IN", "y:OUT" }, Ports(Arch(x, "inv")));
            // g2's empty .x() makes no connection. n joins g1.y to the and_2 input that is also
            // named y.
            Assert.Equal(new[] { "n g1.y>g2.y", " .p>g1.a", " g2.z>.s" }, Connections(Arch(x, "top")));
        }
    }
}
