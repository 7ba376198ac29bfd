/*
 * Exercises the form's GHDL support in two ways. Run drives the whole form: it opens a VHDL file,
 * selects an entity(architecture) entry, starts GHDL and pumps the message loop until signals or
 * an error arrive. Simulate builds a GhdlSim directly and waits on its process. Both paths then
 * read the signal list and the timed value changes back from GhdlSim. The dump file sits in the
 * same GHDL folder for every run, so one run's leftovers are seen by the next.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VVSVisualizerClient.Tests
{
    /// <summary>
    /// Real ghdl through the stand-in folder stubs/ghdl (MONO_IOMAP=all maps its backslashes).
    /// </summary>
    public class GhdlTests
    {
        /// <summary>
        /// Runs GHDL from the form on the design shown and waits until the form has handled the end.
        /// </summary>
        static TestForm Run(string file, string design)
        {
            TestForm f = TestForm.Create();
            f.OpenVhdl(new[] { Path.GetFullPath(file) }, "work");
            f.Select(design);
            f.RunGhdl();
            Stopwatch watch = Stopwatch.StartNew();
            // Polls rather than blocking, because the form handles the end of the GHDL run through
            // its message loop, which Application.DoEvents lets run. The loop ends on the first
            // signal, the first error, or after 60 seconds. A run that produces neither returns a
            // form with both lists empty instead of hanging.
            while (f.Ghdl.Signals.Count == 0 && f.Errors.Count == 0 && watch.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return f;
        }

        static GhdlSim Simulate(TestForm f, string file, string entity, string architecture)
        {
            GhdlSim g = new GhdlSim(f);
            // Points the simulator at the same executable that the form's GHDL path gives.
            g.ghdl = f.GhdlPath;
            g.Simulate(new[] { Path.GetFullPath(file) }, entity, architecture, "work", "50 ns");
            // With an empty entity the test expects nothing to run, so there is no process to wait
            // for. Otherwise waiting here means a later LoadVCD reads the finished run.
            if (entity != "")
                g.proc.WaitForExit();
            return g;
        }

        [Fact]
        public void TestbenchRunListsItsSignalsAndTheirValuesAtATime()
        {
            TestForm f = Run("data/tb.vhd", "tb(test)");
            Assert.Empty(f.Errors);
            GhdlSim g = f.Ghdl;
            Assert.Equal(new[] { "tb.a", "tb.b", "tb.y", "tb.u1.a", "tb.u1.b", "tb.u1.y" }, g.Signals.Select(s => s.signal));

            // GetValues fills each signal's hodnota with its value at the given time. At 15000000
            // tb.a has already changed to 1, while tb.b and tb.y are still 0.
            g.GetValues(15000000);
            Assert.Equal("1 0 0", string.Join(" ", g.Signals.Take(3).Select(s => s.hodnota)));
            g.GetValues(25000000);
            Assert.Equal("1 1 1 1", string.Join(" ", g.Signals.Skip(2).Select(s => s.hodnota)));
        }

        [Fact]
        public void SignalChangesAreListedInOrderAndAroundATime()
        {
            TestForm f = Run("data/tb.vhd", "tb(test)");
            GhdlSim g = f.Ghdl;
            // Each entry is "time value". GetSignalValues lists every change of tb.a in time
            // order. GetSigValIn returns the changes around a time: for tb.a at 15000000 that is
            // the whole list, and for tb.y at 20000000 it includes the change exactly at that
            // time.
            Assert.Equal(new[] { "0 0", "10000000 1", "30000000 0" }, g.GetSignalValues("tb.a"));
            Assert.Equal(new[] { "0 0", "10000000 1", "30000000 0" }, g.GetSigValIn("tb.a", 15000000));
            Assert.Equal(new[] { "0 0", "20000000 1", "30000000 0" }, g.GetSigValIn("tb.y", 20000000));

            // Loading the dump again must not add the signals a second time: the count stays at
            // six and the changes of tb.a stay the same.
            g.LoadVCD();
            Assert.Equal(6, g.Signals.Count);
            Assert.Equal(new[] { "0 0", "10000000 1", "30000000 0" }, g.GetSignalValues("tb.a"));
        }

        [Fact]
        public void EnumerationSignalThatGhdlDoesNotDumpIsSkipped()
        {
            TestForm f = TestForm.Create();
            GhdlSim g = Simulate(f, "data/fsm.vhd", "fsm", "test");
            Assert.Equal(0, g.proc.ExitCode);
            g.LoadVCD();
            // Only fsm.clk comes back, because the enumeration-typed signal is absent from the
            // dump and LoadVCD leaves it out rather than failing.
            Assert.Equal(new[] { "fsm.clk" }, g.Signals.Select(s => s.signal));
            Assert.Equal(new[] { "0 0", "10000000 1" }, g.GetSignalValues("fsm.clk"));
        }

        [Fact]
        public void NothingRunsWithoutAnEntityAndGhdlErrorsAreShown()
        {
            TestForm f = TestForm.Create();
            Simulate(f, "data/tb.vhd", "tb", "test").LoadVCD();
            // The dump is tmp.vcd next to ghdl.exe. A run with an entity creates it, and a later
            // Simulate with no entity must remove it, so LoadVCD then finds no signals.
            string dump = f.GhdlPath.Replace("ghdl.exe", "tmp.vcd");
            Assert.True(File.Exists(dump));
            GhdlSim g = Simulate(f, "data/tb.vhd", "", "");
            Assert.False(File.Exists(dump));
            g.LoadVCD();
            Assert.Empty(g.Signals);

            f = Run("data/undeclared.vhd", "gate(beh)");
            // An undeclared name yields exactly one error, and that error quotes the name c.
            Assert.Contains("\"c\"", Assert.Single(f.Errors));

            f = Run("data/tb.vhd", "tb(test)");
            // The form is shown so that the wave panel's Visible reflects the form's own choice,
            // since WinForms reports Visible as false for any control on a hidden form.
            f.Show();
            ((ToolStripTextBox)typeof(MainForm).GetField("ghdlPath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Text = @"/none/bin\ghdl.exe";
            f.RunGhdl();
            Assert.Single(f.Errors);
            Assert.False(((Control)typeof(MainForm).GetField("wavePanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Visible);
        }
    }
}
