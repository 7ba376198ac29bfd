/*
 * Tests the form's stepwise simulation of VHDL designs. FullAdder opens the full adder, selects
 * fa(struct) and starts the simulation. Inputs sets x, y and cin and then calls Step, after which
 * port values are read from the diagram through Shown or from the value table through
 * Values.GetVal. Forcing, an input left empty, descent into an instance, time-stepped waveforms
 * and delays read under a locale that uses a decimal comma are each checked on a freshly started
 * form.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using Netron.GraphLib;
using VHDLShapesLibrary;
using Xunit;

namespace VVSVisualizerClient.Tests
{
    public class SimulationTests
    {
        static TestForm FullAdder()
        {
            TestForm f = TestForm.Create();
            f.OpenVhdl(new[] { "data/fa_struct.vhd" }, "work");
            f.Select("fa(struct)");
            f.StartSimulation();
            return f;
        }

        static void Inputs(TestForm f, string x, string y, string cin)
        {
            // The third argument is the forced flag; false sets the value without the hold that
            // ForcedEntryKeepsItsValueUntilReleased relies on.
            f.SetInput("x", x, false);
            f.SetInput("y", y, false);
            f.SetInput("cin", cin, false);
            f.Step();
        }

        /// <summary>
        /// What the ports of the shown diagram display, "port" or "instance.port".
        /// </summary>
        static string Shown(TestForm f, string name)
        {
            // Instance ports are matched as "u1.a" and ports of the shown design by bare name.
            // Single fails if the name matches no port or several.
            return f.Diagram.Shapes.OfType<VHDLPort>().Single(p =>
                (p.ParentShape is VHDLEntity ? ((VHDLEntity)p.ParentShape).InstanceName + "." : "") + p.PortName == name).now_value;
        }

        [Fact]
        public void FullAdderComputesSumAndCarry()
        {
            TestForm f = FullAdder();
            Inputs(f, "1", "1", "0");
            // Inputs 1 + 1 + 0 give sum 0 and carry 1. The value table agrees once GetVal's text
            // is trimmed.
            Assert.Equal(new[] { "0", "1" }, new[] { Shown(f, "sum"), Shown(f, "cout") });
            Assert.Equal("0", f.Values.GetVal("fa(struct)", "sum", -1).Trim());

            Inputs(f, "1", "0", "0");
            Assert.Equal(new[] { "1", "0" }, new[] { Shown(f, "sum"), Shown(f, "cout") });
            // After 1 + 0 + 0 the carry drops to 0, and prev_value still holds the 1 from the step
            // before.
            Assert.Equal("1", f.Diagram.Shapes.OfType<VHDLPort>().Single(p => p.PortName == "cout").prev_value);
        }

        [Fact]
        public void InstancePortsCarryTheirValuesAlsoWhenDescendedInto()
        {
            TestForm f = FullAdder();
            Inputs(f, "1", "1", "0");
            Assert.Equal(new[] { "1", "1", "0", "1" }, new[] { Shown(f, "u1.a"), Shown(f, "u1.b"), Shown(f, "u1.s"), Shown(f, "u1.c") });

            f.DoubleClickOn(f.Diagram.Shapes.OfType<VHDLEntity>().Single(e => e.InstanceName == "u1"));
            Assert.Equal("ha(beh)", f.ShownArchitecture);
            // Inside u1 the half adder's own ports show the same values its instance ports showed
            // from outside: 1 and 1 in, sum 0, carry 1.
            Assert.Equal(new[] { "1", "1", "0", "1" }, new[] { Shown(f, "a"), Shown(f, "b"), Shown(f, "s"), Shown(f, "c") });
        }

        [Fact]
        public void TestbenchSignalFollowsItsWaveformThroughTheTimeSteps()
        {
            TestForm f = TestForm.Create();
            f.OpenVhdl(new[] { "data/gates_beh.vhd" }, "work");
            f.Select("gates(rtl)");
            f.StartSimulation();
            string[] g = new string[3];
            long[] times = new long[3];
            for (int i = 0; i < 3; i++)
            {
                f.NextTimeStep();
                // Each NextTimeStep moves to the next time, here 0, 10 and 20, and g follows the
                // waveform 0, 1, 0.
                times[i] = f.Values.time;
                g[i] = f.Values.GetVal("gates(rtl)", "g", -1).Trim();
            }
            Assert.Equal(new long[] { 0, 10, 20 }, times);
            Assert.Equal(new[] { "0", "1", "0" }, g);
        }

        [Fact]
        public void DelaysInSecondsMinutesAndFractionsGetTheirTimesUnderACommaLocale()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as decimal separator, so delays with fractions in the file must
            // still come out right under it. The finally block restores the thread's culture so
            // later tests are unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                TestForm f = TestForm.Create();
                f.OpenVhdl(new[] { "data/long_delays.vhd" }, "work");
                f.Select("slow(beh)");
                f.StartSimulation();
                // The cas of each entry in Afters is compared in order; the values must not depend
                // on the locale set above.
                Assert.Equal(new long[] { -2, 2, 3000000000, 120000000000 }, f.Values.Afters.Select(z => z.cas));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ForcedEntryKeepsItsValueUntilReleased()
        {
            TestForm f = FullAdder();
            // The forced entry holds cout at 0 even though 1 + 1 + 0 would carry 1.
            f.SetInput("cout", "0", true);
            Inputs(f, "1", "1", "0");
            Assert.Equal("0", Shown(f, "cout"));

            // Setting cout again unforced releases it, and the next step recomputes the carry as
            // 1.
            f.SetInput("cout", "0", false);
            f.Step();
            Assert.Equal("1", Shown(f, "cout"));
        }

        [Fact]
        public void InputLeftEmptyLeavesItsDependentsUnresolved()
        {
            TestForm f = FullAdder();
            Inputs(f, "1", "", "0");
            // With y empty the value table holds nothing for y and sum resolves to neither 0 nor
            // 1. Meanwhile u1.a still shows the 1 that was set.
            Assert.Equal("", f.Values.GetVal("fa(struct)", "y", -1).Trim());
            Assert.DoesNotContain(Shown(f, "sum"), new[] { "0", "1" });
            Assert.Equal("1", Shown(f, "u1.a"));
        }
    }
}
