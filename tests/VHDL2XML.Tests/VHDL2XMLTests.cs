/*
 * Checks the VHDL converter. Load adds data files under library work, and Xml runs Parse,
 * PositionDesign and GenerateXML in that order. The other helpers turn architectures, ports,
 * values, placements, connections and instances of the XML into strings. The tests cover
 * behavioural and structural architectures, binding instances by entity instantiation or
 * configuration specifications, slices, signal drivers, waveforms and packages. They also cover
 * the static Calculate and waveform helpers and the exception messages Parse throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using VHDL2XML;
using Xunit;

namespace VHDL2XML.Tests
{
    public class VHDL2XMLTests
    {
        static VHDLToXML Load(params string[] files)
        {
            VHDLToXML v = new VHDLToXML();
            foreach (string f in files)
                v.AddDesignItem(f, "work", File.ReadAllText("data/" + f));
            return v;
        }

        static XDocument Xml(VHDLToXML v)
        {
            v.Parse();
            v.PositionDesign();
            return v.GenerateXML();
        }

        static XElement Arch(XDocument x, string entity)
        {
            // Architectures are matched by EntityName here. Single fails on a missing or repeated
            // entity.
            return x.Root.Element("Architectures").Elements("Architecture").Single(a => (string)a.Attribute("EntityName") == entity);
        }

        static XElement Port(XElement parent, string name)
        {
            // Works on an architecture or an instance element, since both carry VHDLPorts.
            return parent.Element("VHDLPorts").Elements("Port").Single(p => (string)p.Element("PortName") == name);
        }

        // "value" for the whole port, "pin:value" per pin
        static string[] Values(XElement port, string element = "PortValue")
        {
            // Values stay in document order, so the per-pin entries are checked in the order the
            // XML holds them.
            return port.Elements(element).Select(v => (v.Attribute("pin") == null ? "" : (string)v.Attribute("pin") + ":") + v.Value).ToArray();
        }

        static string Place(XElement e)
        {
            // Only present attributes are joined, always in the order anchor, x, y, width, height.
            // A Position with four attributes gives "-1,-1,-1,-1" and a placed port gives
            // "right,50,50,20,10".
            return string.Join(",", new[] { "anchor", "x", "y", "width", "height" }.Where(a => e.Attribute(a) != null).Select(a => (string)e.Attribute(a)));
        }

        static string[] Connections(XElement arch)
        {
            // End appends portRangeName straight after the port name, so a slice shows as
            // ".a(3downto2)".
            return arch.Element("VHDLConnections").Elements("VHDLConnection").Select(c =>
                (string)c.Attribute("Name") + " " + End(c.Element("PortFrom")) + ">" + End(c.Element("PortTo"))).ToArray();
        }

        static string End(XElement e)
        {
            return (string)e.Attribute("InstanceEntityName") + "." + (string)e.Attribute("portName") + (string)e.Attribute("portRangeName");
        }

        static XElement Instance(XElement arch, string name)
        {
            return arch.Element("VHDLInstances").Elements("EntityInstance").Single(i => (string)i.Element("InstanceName") == name);
        }

        [Fact]
        public void StructuralAndBehaviouralArchitecturesOfOneFile()
        {
            XDocument x = Xml(Load("fa_struct.vhd"));

            XElement beh = Arch(x, "ha");
            Assert.Equal("False", (string)beh.Attribute("IsStructure"));
            // After PositionDesign the behavioural architecture's Position still holds -1 in all
            // four attributes.
            Assert.Equal("-1,-1,-1,-1", Place(beh.Element("Position")));
            Assert.Equal(new[] { " a xor b " }, Values(Port(beh, "s")));
            Assert.Equal(new[] { " a and b " }, Values(Port(beh, "c")));

            XElement fa = Arch(x, "fa");
            Assert.Equal("True", (string)fa.Attribute("IsStructure"));
            Assert.Equal("struct", (string)fa.Attribute("ArchitectureName"));
            // Three ports are anchored right at x 50, with y 50, 70 and 90, 20 apart. Two are
            // anchored left at x 1040, and one is anchored right at 140,110. All are 20 by 10.
            Assert.Equal(new[] { "right,50,50,20,10", "right,50,70,20,10", "right,50,90,20,10", "left,1040,50,20,10", "left,1040,70,20,10", "right,140,110,20,10" },
                fa.Element("VHDLPorts").Elements("Port").Select(Place));
            Assert.Equal(new[] { " u2.s " }, Values(Port(fa, "sum")));
            Assert.Equal(new[] { " c1 or c2 " }, Values(Port(fa, "cout")));

            XElement u1 = Instance(fa, "u1");
            // Instances are 250 by 50. u2 sits 350 to the right of u1, at the same y.
            Assert.Equal("300,50,250,50", Place(u1));
            Assert.Equal("650,50,250,50", Place(Instance(fa, "u2")));
            Assert.Equal("beh", (string)u1.Element("ArchitectureName"));
            Assert.Equal(new[] { " x " }, Values(Port(u1, "a")));
            // ha's output expression " a xor b " is repeated with each port prefixed by the
            // instance label, giving " u1.a xor u1.b ".
            Assert.Equal(new[] { " u1.a xor u1.b " }, Values(Port(u1, "s")));
            Assert.Equal(new[] { " s1 " }, Values(Port(Instance(fa, "u2"), "a")));
            // The cout expression " c1 or c2 " turns up as a port named "c1orc2", with its spaces
            // removed.
            Assert.Equal(new[] { " .x>u1.a", " .y>u1.b", " .cin>u2.b", " u2.s>.sum", " .cout>.c1orc2", "s1 u1.s>u2.a" }, Connections(fa));

            // Each signal has initial value '0' and, as its value, the instance port that drives
            // it.
            Assert.Equal(new[] { "s1 '0'  u1.s ", "c1 '0'  u1.c ", "c2 '0'  u2.c " }, fa.Element("VHDLSignals").Elements("Signal")
                .Select(s => (string)s.Element("Name") + " " + (string)s.Element("InitialValue") + " " + (string)s.Element("SignalValue")));
        }

        // The second run binds both instances through configuration specifications only: b1 by
        // its label and b0 by "others", to entity fa although the component is called fa2.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EntityInstantiationIndexedActualsAndConfigurationSpecs(bool bySpecs)
        {
            VHDLToXML v = Load("fa_struct.vhd");
            string add2 = File.ReadAllText("data/add2_struct.vhd");
            if (bySpecs)
                add2 = add2.Replace("component fa", "component fa2").Replace(": fa ", ": fa2 ").Replace("b0 : entity work.fa(struct)", "b0 : fa2");
            v.AddDesignItem("add2_struct.vhd", "work", add2);
            XElement arch = Arch(Xml(v), "add2");

            foreach (string b in new[] { "b0", "b1" })
            {
                Assert.Equal("fa", (string)Instance(arch, b).Element("EntityName"));
                Assert.Equal("struct", (string)Instance(arch, b).Element("ArchitectureName"));
            }
            // b0's sum value reaches through two levels of instances, to b0.u2.s.
            Assert.Equal(new[] { " b0.u2.s " }, Values(Port(Instance(arch, "b0"), "sum")));
            Assert.Equal(new[] { " a(1) " }, Values(Port(Instance(arch, "b1"), "x")));
            Assert.Equal("bit_vector(1 downto 0)", (string)Port(arch, "s").Element("PortType"));
            // s gets one entry per pin, 0 and 1, then a whole-port concatenation listing the
            // highest pin first.
            Assert.Equal(new[] { "0: b0.sum ", "1: b1.sum ", " s(1) & s(0) " }, Values(Port(arch, "s")));
            Assert.Equal(new[] { " .ci>b0.cin", " b1.cout>.co", " .a(0)>b0.x", " .b(0)>b0.y", " b0.sum>.s(0)", " .a(1)>b1.x", " .b(1)>b1.y", " b1.sum>.s(1)", "c b0.cout>b1.cin" },
                Connections(arch));
        }

        [Fact]
        public void InstanceOfAnEntityNotInTheDesignIsReported()
        {
            VHDLToXML v = new VHDLToXML();
            // Only the entity name in the instantiation changes. Parse throws a plain Exception
            // whose exact message names library, entity and instance label.
            v.AddDesignItem("fa_struct.vhd", "work", File.ReadAllText("data/fa_struct.vhd").Replace("work.ha(beh)", "work.hb(beh)"));
            Exception e = Assert.Throws<Exception>(() => v.Parse());
            Assert.Equal("The entity \"work.hb\" of the instance \"u1\" was not found", e.Message);
        }

        // Slices on the formal and on the actual of a port map and as the target of an assignment.
        [Fact]
        public void SlicesAreConnected()
        {
            VHDLToXML v = new VHDLToXML();
            v.AddDesignItem("slices.vhd", "work",
                "entity pass2 is port (d : in bit_vector(1 downto 0); q : out bit_vector(1 downto 0)); end entity pass2;\n"
                + "architecture beh of pass2 is begin q <= d; end architecture beh;\n"
                + "entity top is port (a : in bit_vector(3 downto 0); y : out bit_vector(3 downto 0)); end entity top;\n"
                + "architecture struct of top is\n  component pass2 port (d : in bit_vector(1 downto 0); q : out bit_vector(1 downto 0)); end component;\nbegin\n"
                + "  u1 : pass2 port map (d(1 downto 0) => a(3 downto 2), q => y(3 downto 2));\n  y(1 downto 0) <= a(1 downto 0);\nend architecture struct;\n");

            // A formal slice, a sliced actual and a sliced assignment target each keep their range
            // without spaces. The assignment joins two ports of top.
            Assert.Equal(new[] { " .a(3downto2)>u1.d(1downto0)", " u1.q>.y(3downto2)", " .a(1downto0)>.y(1downto0)" }, Connections(Arch(Xml(v), "top")));
        }

        [Fact]
        public void SignalAssignedFromASignalTakesItsDriver()
        {
            VHDLToXML v = new VHDLToXML();
            // Inserts s0 between s1 and u2. The connection named s0 must start at u1.s, the driver
            // of s1.
            v.AddDesignItem("fa_struct.vhd", "work", File.ReadAllText("data/fa_struct.vhd")
                .Replace("signal s1,", "signal s0, s1,").Replace("u2 : ha port map (s1,", "s0 <= s1;\n  u2 : ha port map (s0,"));

            Assert.Contains("s0 u1.s>u2.a", Connections(Arch(Xml(v), "fa")));
        }

        [Fact]
        public void BehaviouralDesignWithPackageWaveformsAndProcess()
        {
            VHDLToXML v = Load("gates_beh.vhd");
            XElement arch = Arch(Xml(v), "gates");

            // Entities lists only gates.
            Assert.Equal(new[] { "gates" }, v.Entities.Select(e => e.Name));
            Assert.Equal("False", (string)arch.Attribute("IsStructure"));
            // PortPinCount is 4 and 2 for the vectors and 1 for each single bit.
            Assert.Equal(new[] { "d:IN:4", "sel:IN:1", "en:IN:1", "y:OUT:4", "z:OUT:1", "q:BUFFER:2" }, arch.Element("VHDLPorts").Elements("Port")
                .Select(p => (string)p.Element("PortName") + ":" + (string)p.Element("PortMode") + ":" + (string)p.Element("PortPinCount")));
            // Only pins 0 and 1 get their own values, and the concatenation still lists all four
            // pins from 3 down to 0.
            Assert.Equal(new[] { "0: d(0) and sel ", "1: ( d(1) or sel ) and g ", " y(3) & y(2) & y(1) & y(0) " }, Values(Port(arch, "y")));
            Assert.Equal(new[] { " not sel after 5 ns " }, Values(Port(arch, "z")));
            // A port that is never assigned has no PortValue element.
            Assert.Empty(Values(Port(arch, "q")));

            // Each signal's children in order are name, type, pin count, initial value and value.
            // g keeps its waveform commas and after clauses.
            Assert.Equal(new[] { "t|bit_vector(0 to 3)|4|\"0000\"| d ", "g|bit|1|'1'| '0' , '1' after 10 ns , '0' after 20 ns ", "h|bit|1|'1'| d(2) when sel = '1' else d(3) " },
                arch.Element("VHDLSignals").Elements("Signal").Select(s => string.Join("|", s.Elements().Select(e => e.Value))));
        }

        /// <summary>
        /// Calculate works strictly left to right with no operator precedence, e.g. "1 or 0 and 0"
        /// is (1 or 0) = 1, then 1 and 0 = 0. Parenthesised groups come first. Booleans also give
        /// "0" or "1", a trailing after clause is dropped, and a character literal or a name gives
        /// null.
        /// </summary>
        [Theory]
        [InlineData("1 or 0 and 0", "bit", "0")]
        [InlineData("not 1 and 1", "bit", "0")]
        [InlineData("( 0 or 1 ) and ( 1 xor 0 )", "bit", "1")]
        [InlineData("1 nand 1", "bit", "0")]
        [InlineData("1 nor 0", "bit", "0")]
        [InlineData("0 xnor 0", "bit", "1")]
        [InlineData("true and false", "boolean", "0")]
        [InlineData("1 = 1", "bit", "1")]
        [InlineData("1 /= 0", "bit", "1")]
        [InlineData("\"01\" & \"10\"", "bit_vector", "\"01\"\"10\"")]
        [InlineData("abs 5", "integer", "5")]
        [InlineData("'1' and 1", "bit", null)]
        [InlineData("a and 1", "bit", null)]
        [InlineData(" not 1 after 5 ns ", "bit", "0")]
        public void CalculateEvaluatesLeftToRight(string expr, string type, string result)
        {
            Assert.Equal(result, VHDLToXML.Calculate(expr, type));
        }

        [Fact]
        public void WaveformIsSplitAtItsCommas()
        {
            // The text is split at its commas. Each piece loses its leading space and keeps its
            // trailing one, and text without a comma gives one piece.
            Assert.Equal(new[] { "'0' ", "'1' after 10 ns ", "'0' after 20 ns " }, VHDLToXML.waveform(" '0' , '1' after 10 ns , '0' after 20 ns "));
            Assert.Equal(new[] { "not sel after 5 ns " }, VHDLToXML.waveform(" not sel after 5 ns "));
        }

        /// <summary>
        /// StartsWith is used because the message goes on past this prefix, with the line number
        /// for syntax mistakes.
        /// </summary>
        [Theory]
        [InlineData("s <= a xor b;", "s <= a xor b", "Could not parse file: bad.vhd line ")]
        [InlineData("s <= a xor b;", "s <= a $ b;", "Could not parse file: bad.vhd line ")]
        [InlineData("u2 : ha port map", "u2 : hb port map", "Could not parse file: bad.vhd Can not create instance from component with the name: hb.")]
        public void MistakesInTheSourceAreReportedWithTheFileName(string from, string to, string message)
        {
            VHDLToXML v = new VHDLToXML();
            // The name given to AddDesignItem, not the data path, is the file name shown in the
            // message.
            v.AddDesignItem("bad.vhd", "work", File.ReadAllText("data/fa_struct.vhd").Replace(from, to));
            Exception e = Assert.Throws<Exception>(() => v.Parse());
            Assert.StartsWith(message, e.Message);
        }
    }
}
