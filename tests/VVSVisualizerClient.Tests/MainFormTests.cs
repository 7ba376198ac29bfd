/*
 * Defines TestForm, a MainForm that records error messages instead of displaying them and exposes
 * the architecture list, the selection, the shown architecture and a simulated double-click. The
 * tests use it to check how opened VHDL, SystemC and Verilog files are listed and drawn. Each test
 * builds its own form with Create, opens files, selects an entity(architecture) entry and then
 * inspects the shapes in Diagram.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using VHDLShapesLibrary;
using Xunit;

// The tests share one display and the GHDL folder's dump.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VVSVisualizerClient.Tests
{
    /// <summary>
    /// The main form under Xvfb; the messages it would show are collected instead.
    /// </summary>
    class TestForm : MainForm
    {
        /// <summary>
        /// Holds every message the form would have shown, in order; tests assert on its count and
        /// text.
        /// </summary>
        public List<string> Errors = new List<string>();

        protected override void ShowError(string text)
        {
            Errors.Add(text);
        }

        public static TestForm Create()
        {
            TestForm f = new TestForm();
            // Reading Handle makes WinForms create the window handle without showing the form.
            IntPtr handle = f.Handle;
            return f;
        }

        public string[] Listed
        {
            // Returns the entries as "entity(architecture)" strings, in the order the form added
            // them.
            get { return architectureList.Items.Cast<string>().ToArray(); }
        }

        public void Select(string entityArchitecture)
        {
            // Selecting an entry is what makes the form show that design, as the tests then check
            // through ShownArchitecture and Diagram.
            architectureList.SelectedItem = entityArchitecture;
        }

        public string ShownArchitecture
        {
            get { return Current.Architecture.GetEntityArchitectureName(); }
        }

        /// <summary>
        /// Double-clicks the shown diagram in the middle of the shape.
        /// </summary>
        public void DoubleClickOn(Shape shape)
        {
            // OnMouseDoubleClick is protected, so it is invoked through reflection on the diagram
            // control. The click count is 2 and the point is the shape's centre: a shape at X 100
            // with width 40 is clicked at X 120.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Diagram,
                new object[] { new MouseEventArgs(MouseButtons.Left, 2, (int)(shape.X + shape.Width / 2), (int)(shape.Y + shape.Height / 2), 0) });
        }
    }

    public class MainFormTests
    {
        static VHDLEntity Instance(TestForm f, string name)
        {
            // Single throws if no instance or more than one has the name, so a test fails at once
            // on a missing or duplicated instance.
            return f.Diagram.Shapes.OfType<VHDLEntity>().Single(e => e.InstanceName == name);
        }

        [Fact]
        public void OpenedVhdlFileListsItsArchitecturesAndShowsTheSelectedDiagram()
        {
            TestForm f = TestForm.Create();
            f.OpenVhdl(new[] { "data/fa_struct.vhd" }, "work");
            // Architectures are listed in file order, with the half adder before the full adder
            // whose instances use it.
            Assert.Equal(new[] { "ha(beh)", "fa(struct)" }, f.Listed);

            f.Select("fa(struct)");
            Assert.Equal("fa(struct)", f.ShownArchitecture);
            Assert.Equal(new[] { "u1", "u2" }, f.Diagram.Shapes.OfType<VHDLEntity>().Select(e => e.InstanceName));
        }

        [Fact]
        public void DoubleClickOnAnInstanceShowsItsArchitectureAndUpGoesBack()
        {
            TestForm f = TestForm.Create();
            f.OpenVhdl(new[] { "data/fa_struct.vhd" }, "work");
            f.Select("fa(struct)");

            f.DoubleClickOn(Instance(f, "u1"));
            Assert.Equal("ha(beh)", f.ShownArchitecture);
            // The half adder is behavioural, so its diagram holds one VHDLBehEntity instead of
            // instances.
            Assert.Single(f.Diagram.Shapes.OfType<VHDLBehEntity>());

            f.Up();
            Assert.Equal("fa(struct)", f.ShownArchitecture);
            // Calling Up at the top design leaves the view where it is.
            f.Up();
            Assert.Equal("fa(struct)", f.ShownArchitecture);
        }

        [Theory]
        [InlineData("systemc", "data/gates.cpp", "main(main)")]
        [InlineData("verilog", "data/two_modules.v", "top(top)")]
        public void SystemCAndVerilogDesignsAreListedAndLaidOut(string language, string file, string top)
        {
            TestForm f = TestForm.Create();
            if (language == "systemc")
                f.OpenSystemC(new[] { file });
            else
                f.OpenVerilog(new[] { file });
            Assert.Contains(top, f.Listed);

            f.Select(top);
            // Right after selection at least one shape still has X of -1. LayoutDesign must then
            // give every shape non-negative coordinates.
            Assert.Contains(f.Diagram.Shapes.Cast<Shape>(), s => s.X == -1);
            f.LayoutDesign();
            Assert.NotEmpty(f.Diagram.Shapes.OfType<VHDLEntity>());
            // The shape's text is passed as the assertion message, so a failure names the shape
            // left with a negative coordinate.
            Assert.All(f.Diagram.Shapes.Cast<Shape>(), s => Assert.True(s.X >= 0 && s.Y >= 0, s.Text));
        }

        [Fact]
        public void VhdlFileWithASyntaxErrorIsReportedAndKeepsWhatWasOpen()
        {
            TestForm f = TestForm.Create();
            f.OpenVhdl(new[] { "data/fa_struct.vhd" }, "work");
            f.Select("fa(struct)");

            // A file that fails to parse reports exactly one error and must leave the earlier list
            // and diagram untouched.
            f.OpenVhdl(new[] { "data/bad.vhd" }, "work");
            Assert.StartsWith("Could not parse file: data/bad.vhd", Assert.Single(f.Errors));
            Assert.Equal(new[] { "ha(beh)", "fa(struct)" }, f.Listed);
            Assert.Equal("fa(struct)", f.ShownArchitecture);
        }
    }
}
