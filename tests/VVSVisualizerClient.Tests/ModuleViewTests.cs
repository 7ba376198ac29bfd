/*
 * Tests the Verilog module view. Opening a file draws the top module's instances as VerilogModule
 * shapes, with their ports and connections. A double-click descends into an instance's own ports
 * and Up returns, while a construct the reader refuses becomes one reported error and no diagram.
 */
using System.Linq;
using VHDLShapesLibrary;
using Xunit;

namespace VVSVisualizerClient.Tests
{
    public class ModuleViewTests
    {
        [Fact]
        public void VerilogModulesShowTheTopModuleAndDescendIntoAnInstance()
        {
            TestForm f = TestForm.Create();
            f.OpenVerilogModules(new[] { "data/sample.v" });
            Assert.Equal(new[] { "u1 sub", "u2 sub", "u3 sub" }, f.Diagram.Shapes.OfType<VerilogModule>().Select(m => m.InstanceName + " " + m.ModuleName));
            // The first instance carries its three ports, a, b and y, as inner shapes.
            Assert.Equal(3, f.Diagram.Shapes.OfType<VerilogModule>().First().InnerShapesCollection.Count);
            Assert.NotEmpty(f.Diagram.Connections.OfType<VerilogConnection>());

            f.DoubleClickOn(f.Diagram.Shapes.OfType<VerilogModule>().First());
            Assert.Empty(f.Diagram.Shapes.OfType<VerilogModule>());
            Assert.Equal(new[] { "a", "b", "y" }, f.Diagram.Shapes.OfType<VerilogPort>().Select(p => p.PortName));

            f.Up();
            Assert.Equal(3, f.Diagram.Shapes.OfType<VerilogModule>().Count());
        }

        [Fact]
        public void VerilogConstructTheReaderRejectsIsReported()
        {
            TestForm f = TestForm.Create();
            f.OpenVerilogModules(new[] { "data/input_wire.v" });
            Assert.StartsWith("Syntax error!", Assert.Single(f.Errors));
            // With nothing opened before, a refused file leaves no diagram at all.
            Assert.Null(f.Diagram);
        }
    }
}
