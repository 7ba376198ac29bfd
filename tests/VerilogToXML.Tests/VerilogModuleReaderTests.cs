/*
 * Tests VerilogModuleReader, which takes files through AddFile, parses them with Read, and then
 * gives the top module's name and an XML description of a module through GetModuleXml. The helpers
 * flatten that XML into short strings: a port as name:mode:anchor, an instance as
 * name:module[ports], and a connection as a net name followed by from>to. Each end is written
 * instance.port plus any bit range, and an empty instance part stands for the module's own port.
 * Each test reads one small Verilog file and compares those strings, or checks the exception text
 * when the reader refuses the input.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using VerilogToXML;
using Xunit;

namespace VerilogToXML.Tests
{
    public class VerilogModuleReaderTests
    {
        static VerilogModuleReader Read(string file)
        {
            // Files are added before Read parses them, the order every test here uses.
            var reader = new VerilogModuleReader();
            reader.AddFile(file);
            reader.Read();
            return reader;
        }

        static string[] Ports(XElement parent)
        {
            return parent.Element("VerilogPorts").Elements("Port").Select(p =>
                (string)p.Element("PortName") + ":" + (string)p.Element("PortMode") + ":" + (string)p.Attribute("anchor")).ToArray();
        }

        static string[] Instances(XDocument x)
        {
            return x.Root.Element("VerilogInstances").Elements("ModuleInstance").Select(i =>
                (string)i.Element("InstanceName") + ":" + (string)i.Element("ModuleName") + "[" + string.Join(",", Ports(i)) + "]").ToArray();
        }

        static string End(XElement e)
        {
            // Casting a missing attribute to string yields null, which concatenates as empty. So a
            // module port shows as ".z", and a port with no range gets no suffix.
            return (string)e.Attribute("InstanceModuleName") + "." + (string)e.Attribute("portName") + (string)e.Attribute("portRangeName");
        }

        static string[] Connections(XDocument x)
        {
            return x.Root.Element("VerilogConnections").Elements("VerilogConnection").Select(c =>
                (string)c.Attribute("Name") + " " + End(c.Element("PortFrom")) + ">" + End(c.Element("PortTo"))).ToArray();
        }

        [Fact]
        public void SampleGivesTheTopModuleWithItsInstancesPortsAndConnections()
        {
            VerilogModuleReader reader = Read("data/sample.v");
            Assert.Equal("top", reader.TopModuleName);

            XDocument x = reader.GetModuleXml();
            Assert.Equal("top", (string)x.Root.Attribute("ModuleName"));
            // An instance's inputs sit on the left and its outputs on the right. The top module's
            // own ports are anchored the other way round, as the next assertion shows.
            string sub = "[a:input:left,b:input:left,y:output:right]";
            Assert.Equal(new[] { "u1:sub" + sub, "u2:sub" + sub, "u3:sub" + sub }, Instances(x));
            Assert.Equal(new[] { "x:input:right", "v:input:right", "z:output:left", "w:output:left" }, Ports(x.Root));
            // The 4-bit net v is split per bit: each bit 0 to 3 runs to the same bit of b on u1,
            // u2 and u3, giving twelve connections between the single-bit ones.
            Assert.Equal(new[] { "n1 u1.y>u2.a", "n1 u1.y>u3.a", "x .x>u1.a" }
                .Concat(from bit in Enumerable.Range(0, 4) from u in new[] { "u1", "u2", "u3" } select "v .v(" + bit + ")>" + u + ".b(" + bit + ")")
                .Concat(new[] { "z u2.y>.z", "w u3.y>.w" }), Connections(x));
            // No x or y attribute anywhere in the document may be negative.
            Assert.DoesNotContain(x.Descendants().Attributes().Where(a => a.Name == "x" || a.Name == "y"), a => (int)a < 0);

            // Naming a module gives that module's XML instead of the top module's; sub has ports
            // but no instances.
            XDocument s = reader.GetModuleXml("sub");
            Assert.Equal(new[] { "a:input:right", "b:input:right", "y:output:left" }, Ports(s.Root));
            Assert.Empty(Instances(s));
        }

        [Fact]
        public void UserDefinedPrimitiveInstanceAppearsWithItsPorts()
        {
            VerilogModuleReader reader = Read("data/udp.v");
            Assert.Equal("voter", reader.TopModuleName);

            XDocument x = reader.GetModuleXml();
            // A primitive instance gets " (UDP)" appended to its name, and its output port comes
            // first.
            Assert.Equal(new[] { "m1 (UDP):maj[y:output:right,a:input:left,b:input:left,c:input:left]" }, Instances(x));
            Assert.Equal(new[] { "v m1 (UDP).y>.v", "p .p>m1 (UDP).a", "q .q>m1 (UDP).b", "r .r>m1 (UDP).c" }, Connections(x));
        }

        [Fact]
        public void WireDeclaredWithAPortsNameStaysJoinedToThatPort()
        {
            XDocument x = Read("data/port_wire.v").GetModuleXml();
            // The connection for z comes first, then the internal net m, then input a.
            Assert.Equal(new[] { "z b1.o>.z", "m b0.o>b1.i", "a .a>b0.i" }, Connections(x));
        }

        [Fact]
        public void PositionalConcatenationIsJoinedToItsPort()
        {
            XDocument x = Read("data/concat.v").GetModuleXml();
            // In the positional concatenation, nets p and q both reach u.a, while r joins u.y bit
            // by bit.
            Assert.Equal(new[] { "p .p>u.a", "q .q>u.a", "r u.y(0)>.r(0)", "r u.y(1)>.r(1)" }, Connections(x));
        }

        [Fact]
        public void PartSelectJoinsTheSelectedBitsOfTheBus()
        {
            XDocument x = Read("data/part_select.v").GetModuleXml();
            // Bits 0 and 1 of v go to u2 and bits 2 and 3 go to u1, each at the same bit index on
            // the instance port.
            Assert.Equal(new[] { "v .v(0)>u2.a(0)", "v .v(1)>u2.a(1)", "v .v(2)>u1.a(2)", "v .v(3)>u1.a(3)", "y u1.y>.y", "z u2.y>.z" }, Connections(x));
        }

        [Fact]
        public void NetsListedAfterAnInitialisedNetAreDeclared()
        {
            XDocument x = Read("data/net_init.v").GetModuleXml();
            // Net m is still declared although it follows an initialised net. Its two bits come
            // from different instances.
            Assert.Equal(new[] { "m u0.o(0)>u2.a(0)", "m u1.o(1)>u2.a(1)", "a .a>u0.i", "b .b>u1.i", "y u2.y>.y" }, Connections(x));
        }

        [Fact]
        public void FilesOverThousandLinesAreRefused()
        {
            string path = Path.GetTempFileName();
            // The 990 line breaks, added to the lines already counted from sample.v, go over the
            // reader's limit. AddFile then throws a plain Exception with exactly this message.
            File.WriteAllText(path, new string('\n', 990));
            var reader = new VerilogModuleReader();
            reader.AddFile("data/sample.v");
            Assert.Equal("Error: Max length of file limit reached!", Assert.Throws<Exception>(() => reader.AddFile(path)).Message);
            File.Delete(path);
            // The refused file's lines are not counted, so a small file still fits.
            reader.AddFile("data/concat.v");
        }

        [Fact]
        public void ConstructsRejectedByTheReaderGiveItsSyntaxErrors()
        {
            // input wire is refused by the declaration scan (pass A), a parameter value by the
            // instance scan (pass B).
            Assert.StartsWith("Syntax error!\r\nMaybe unsupported language construction in Port 'input', 'output' or 'inout' declaration.",
                Assert.Throws<Exception>(() => Read("data/input_wire.v")).Message);
            // A parameter value on an instance stops the instance scan at a missing semicolon, and
            // this message is compared whole.
            Assert.Equal("---- ParseModuleInstance - Syntax Error, missing SEMI! ----", Assert.Throws<Exception>(() => Read("data/parameter.v")).Message);
        }
    }
}
