/*
 * Windows Forms main window that converts VHDL, SystemC or Verilog files into an XML document,
 * wraps each Architecture element as a Design with its own GraphControl, and shows one diagram at
 * a time. Navigation state lives in `current` (index into `designs`), the `vnorenia` stack for
 * descents into instances, and the `shownModules` stack for the Verilog module view. An
 * interactive simulation keeps `sv` and `simArch`: `Step` recomputes values until none change, and
 * `ShowValues` writes them onto the ports of the diagram shown. A GHDL run finishes
 * asynchronously. Its exit is marshalled back to the form's thread, which then loads the dump into
 * the wave panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using SystemC2XML;
using VHDLShapesLibrary;
using VHDL2XML;
using VerilogToXML;

namespace VVSVisualizerClient
{
    /// <summary>
    /// Main window: the architectures of the opened files on the left, the diagram of the selected
    /// one on the right, and the menus that convert, lay out and simulate them.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Replaced as a whole on every successful load. `current` and each
        /// `ArchVnorenie.Archindex` are indices into it, which is why a load resets them.
        /// </summary>
        private List<Design> designs = new List<Design>();
        /// <summary>
        /// Replaced only after a successful VHDL load. `RunGhdl` passes these paths to GHDL, so
        /// opening SystemC or Verilog files leaves it on the last VHDL files.
        /// </summary>
        private List<Library> libraries = new List<Library>();
        /// <summary>
        /// Instances descended into from the design at the bottom; their names joined with '.'
        /// are the instance path.
        /// </summary>
        private Stack<ArchVnorenie> vnorenia = new Stack<ArchVnorenie>();
        /// <summary>
        /// -1 when nothing is shown or the module view shows a Verilog module. `Up`,
        /// `LayoutDesign`, `StartSimulation` and `RunGhdl` test for that.
        /// </summary>
        private int current = -1;

        internal ListBox architectureList = new ListBox();
        private Panel diagramPanel = new Panel();
        private ToolStripTextBox libraryName = new ToolStripTextBox();
        /// <summary>
        /// Set only after `OpenVerilogModules` succeeds. `Up` reads it when walking back through
        /// `shownModules`.
        /// </summary>
        private VerilogModuleReader moduleReader = null;
        /// <summary>
        /// Modules shown in the module view, the one on top being shown.
        /// </summary>
        private Stack<string> shownModules = new Stack<string>();

        /// <summary>
        /// Null means no interactive simulation. The grid handler, `Step` and `NextTimeStep` return
        /// early on null, and `ShowValues` clears the ports' simulation flag.
        /// </summary>
        private SimulationVal sv = null;
        /// <summary>
        /// Entity(architecture) of the design the simulation started on.
        /// </summary>
        private string simArch = "";
        private DataGridView inputs = new DataGridView();

        private GhdlSim ghdlSim = null;
        private ToolStripTextBox ghdlPath = new ToolStripTextBox();
        private ToolStripTextBox stopTime = new ToolStripTextBox();
        private Panel wavePanel = new Panel();
        private TrackBar timeCursor = new TrackBar();
        private Label cursorTime = new Label();
        private ListBox waves = new ListBox();
        private ListBox changes = new ListBox();

        public MainForm()
        {
            Text = "HDL visualizer";
            Size = new Size(1100, 700);

            libraryName.Text = "work";
            libraryName.ToolTipText = "Library of the VHDL files to open";
            MenuStrip menu = new MenuStrip();
            // The lambda reads `libraryName.Text` when the dialog returns, so the library typed
            // just before opening is the one used.
            menu.Items.Add(new ToolStripMenuItem("File", null,
                new ToolStripMenuItem("Open VHDL files...", null, delegate { Open("VHDL files|*.vhd;*.vhdl|All files|*.*", f => OpenVhdl(f, libraryName.Text)); }),
                libraryName,
                new ToolStripMenuItem("Open SystemC files...", null, delegate { Open("SystemC files|*.cpp;*.h|All files|*.*", OpenSystemC); }),
                new ToolStripMenuItem("Open Verilog files...", null, delegate { Open("Verilog files|*.v|All files|*.*", OpenVerilog); }),
                new ToolStripMenuItem("Open Verilog modules...", null, delegate { Open("Verilog files|*.v|All files|*.*", OpenVerilogModules); }),
                new ToolStripMenuItem("Exit", null, delegate { Close(); })));
            menu.Items.Add(new ToolStripMenuItem("Layout", null, delegate { LayoutDesign(); }));
            menu.Items.Add(new ToolStripMenuItem("Up", null, delegate { Up(); }));
            menu.Items.Add(new ToolStripMenuItem("Simulation", null,
                new ToolStripMenuItem("Start", null, delegate { StartSimulation(); }),
                new ToolStripMenuItem("Stop", null, delegate { StopSimulation(); }),
                new ToolStripMenuItem("Step", null, delegate { Step(); }),
                new ToolStripMenuItem("Next time step", null, delegate { NextTimeStep(); })));
            // Empty when no matching folder is found above the program, leaving the path for the
            // user to type.
            ghdlPath.Text = DefaultGhdl();
            ghdlPath.ToolTipText = @"GHDL: path ending in bin\ghdl.exe";
            ghdlPath.Width = 400;
            stopTime.Text = "1000 ns";
            stopTime.ToolTipText = "Stop time";
            menu.Items.Add(new ToolStripMenuItem("GHDL", null,
                new ToolStripMenuItem("Run", null, delegate { RunGhdl(); }), ghdlPath, stopTime));

            architectureList.Dock = DockStyle.Fill;
            architectureList.SelectedIndexChanged += delegate
            {
                // `ShowDesign` sets `SelectedIndex` itself, which raises this event again. Because
                // `current` is already equal by then, this check stops the `vnorenia` stack just
                // pushed by a double-click from being cleared.
                if (architectureList.SelectedIndex >= 0 && architectureList.SelectedIndex != current)
                {
                    vnorenia.Clear();
                    ShowDesign(architectureList.SelectedIndex);
                }
            };
            Panel left = new Panel();
            left.Dock = DockStyle.Left;
            left.Width = 220;
            left.Controls.Add(architectureList);

            inputs.Dock = DockStyle.Bottom;
            inputs.Height = 200;
            inputs.Visible = false;
            inputs.AllowUserToAddRows = false;
            inputs.RowHeadersVisible = false;
            inputs.EditMode = DataGridViewEditMode.EditOnEnter;
            inputs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            inputs.Columns.Add("port", "Input");
            inputs.Columns.Add("value", "Value");
            inputs.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "force", HeaderText = "Force" });
            inputs.Columns[0].ReadOnly = true;
            // Commits each edit at once, so toggling the Force checkbox raises `CellValueChanged`
            // immediately rather than when the cell loses focus.
            inputs.CurrentCellDirtyStateChanged += delegate { inputs.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            inputs.CellValueChanged += delegate(object sender, DataGridViewCellEventArgs e)
            {
                // `StartSimulation` keeps `sv` null while it fills the rows, so adding rows sets
                // no input.
                if (sv == null || e.RowIndex < 0)
                    return;
                DataGridViewCellCollection row = inputs.Rows[e.RowIndex].Cells;
                // An emptied value cell arrives as null and is sent as "". `Equals` is true only
                // for a boxed true, so a null or false Force cell means not forced.
                SetInput((string)row[0].Value, (string)row[1].Value ?? "", Equals(row[2].Value, true));
            };
            left.Controls.Add(inputs);

            wavePanel.Dock = DockStyle.Right;
            wavePanel.Width = 260;
            wavePanel.Visible = false;
            timeCursor.Dock = DockStyle.Top;
            timeCursor.TickStyle = TickStyle.None;
            timeCursor.ValueChanged += delegate { ShowWaves(); };
            cursorTime.Dock = DockStyle.Top;
            waves.Dock = DockStyle.Fill;
            waves.SelectedIndexChanged += delegate { ShowChanges(); };
            changes.Dock = DockStyle.Bottom;
            changes.Height = 80;
            wavePanel.Controls.Add(waves);
            wavePanel.Controls.Add(changes);
            wavePanel.Controls.Add(timeCursor);
            wavePanel.Controls.Add(cursorTime);

            // Docking is laid out from the last added control back to the first. The fill panel is
            // added first so it takes whatever space the menu and the side panels leave.
            diagramPanel.Dock = DockStyle.Fill;
            Controls.Add(diagramPanel);
            Controls.Add(left);
            Controls.Add(wavePanel);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        /// <summary>
        /// The design shown, or null.
        /// </summary>
        internal Design Current
        {
            get { return current < 0 ? null : designs[current]; }
        }

        protected virtual void ShowError(string text)
        {
            MessageBox.Show(this, text, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void Open(string filter, Action<string[]> open)
        {
            // The dialog is disposed after use. The open action runs only on OK and gets every
            // selected file name.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = filter;
                dialog.Multiselect = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    open(dialog.FileNames);
            }
        }

        internal void OpenVhdl(string[] files, string library)
        {
            VHDLToXML v = new VHDLToXML();
            // The library list is built alongside the parse input but becomes `libraries` only
            // when `LoadDesigns` reports success. A failed parse therefore keeps GHDL on the
            // previously opened files.
            List<Library> opened = new List<Library>();
            foreach (string file in files)
            {
                opened.Add(new Library(file, library));
                v.AddDesignItem(file, library, File.ReadAllText(file));
            }
            // Parsing runs inside the delegate so that its exceptions are caught and shown by
            // `LoadDesigns`.
            if (LoadDesigns(delegate
                {
                    v.Parse();
                    v.PositionDesign();
                    return v.GenerateXML();
                }))
                libraries = opened;
        }

        internal void OpenSystemC(string[] files)
        {
            SystemCToXML s = new SystemCToXML();
            foreach (string file in files)
                s.AddDesignItem(file, libraryName.Text, File.ReadAllText(file));
            LoadDesigns(delegate
            {
                // A false result from `parse` is turned into an exception, so `LoadDesigns` shows
                // this message and keeps the current designs.
                if (!s.parse())
                    throw new Exception("The SystemC files hold more than one sc_main.");
                s.PositionDesign();
                return s.createXML();
            });
        }

        internal void OpenVerilog(string[] files)
        {
            Verilog2XML.VerilogToXML v = new Verilog2XML.VerilogToXML();
            foreach (string file in files)
                v.AddDesignItem(file, libraryName.Text, File.ReadAllText(file));
            LoadDesigns(delegate
            {
                v.parse();
                v.PositionDesign();
                return v.createXML();
            });
        }

        /// <summary>
        /// One Design per Architecture of the converter's document; on an error the message is
        /// shown and the designs open before stay.
        /// </summary>
        private bool LoadDesigns(Func<XDocument> convert)
        {
            // Designs are collected in a separate list, so an exception partway through leaves
            // `designs` and the display untouched.
            List<Design> loaded = new List<Design>();
            try
            {
                XDocument x = convert();
                foreach (XElement a in x.Root.Element("Architectures").Elements("Architecture"))
                {
                    GraphControl gc = new GraphControl();
                    VHDLProject p = new VHDLProject(a.ToString(), gc);
                    p.OnEntityDoubleClick += Entity_DoubleClick;
                    p.CreateDesign();
                    loaded.Add(new Design(p, a));
                }
            }
            catch (Exception e)
            {
                ShowError(e.Message);
                return false;
            }
            // Old navigation indices refer to the previous list, so the stack, the selection and
            // the simulation are all reset.
            designs = loaded;
            vnorenia.Clear();
            current = -1;
            // With `current` already -1, `StopSimulation` skips `ShowValues`.
            StopSimulation();
            wavePanel.Visible = false;
            diagramPanel.Controls.Clear();
            architectureList.Items.Clear();
            // Items are added in the same order as `designs`, so a list index is also a design
            // index.
            foreach (Design d in designs)
                architectureList.Items.Add(d.Architecture.GetEntityArchitectureName());
            return true;
        }

        internal void ShowDesign(int index)
        {
            // `current` must be set before `SelectedIndex`, so that the selection handler sees
            // them equal and does not clear `vnorenia`.
            current = index;
            ShowDiagram(designs[index].VhdlProject.graphControl);
            architectureList.SelectedIndex = index;
            // `ShowValues` also marks whether ports show simulation values, so it runs even when
            // no simulation is active.
            ShowValues();
        }

        private void ShowDiagram(GraphControl gc)
        {
            gc.Dock = DockStyle.Fill;
            diagramPanel.Controls.Clear();
            diagramPanel.Controls.Add(gc);
        }

        /// <summary>
        /// The diagram shown, or null.
        /// </summary>
        internal GraphControl Diagram
        {
            // The panel holds at most the one control added by `ShowDiagram`.
            get { return diagramPanel.Controls.Count == 0 ? null : (GraphControl)diagramPanel.Controls[0]; }
        }

        /// <summary>
        /// Module view: reads the Verilog files into modules and shows the top module.
        /// </summary>
        internal void OpenVerilogModules(string[] files)
        {
            // The reader becomes `moduleReader` only after reading and drawing succeed. On an
            // exception the previous module view state stays.
            VerilogModuleReader reader = new VerilogModuleReader();
            try
            {
                foreach (string file in files)
                    reader.AddFile(file);
                reader.Read();
                ShowModule(reader, reader.TopModuleName);
            }
            catch (Exception e)
            {
                ShowError(e.Message);
                return;
            }
            moduleReader = reader;
            // `current` -1 switches `Up` to the module stack. Clearing the list selection lets a
            // later click on any architecture count as a change.
            current = -1;
            StopSimulation();
            wavePanel.Visible = false;
            architectureList.ClearSelected();
            shownModules.Clear();
            shownModules.Push(reader.TopModuleName);
        }

        private void ShowModule(VerilogModuleReader reader, string name)
        {
            GraphControl gc = new GraphControl();
            // A fresh GraphControl is made on every show, so a module's diagram is rebuilt when it
            // is reached again through `Up`.
            VerilogProject p = new VerilogProject(reader.GetModuleXml(name).ToString(), gc);
            p.OnEntityDoubleClick += delegate(object sender, MouseEventArgs e)
            {
                // The sender's `ModuleName` is pushed before drawing, so `Up` can pop back to the
                // module that contains it.
                shownModules.Push(((VerilogModule)sender).ModuleName);
                ShowModule(reader, shownModules.Peek());
            };
            p.CreateDesign();
            ShowDiagram(gc);
        }

        internal void LayoutDesign()
        {
            // Only VHDL designs are laid out; the module view leaves `current` at -1.
            if (current < 0)
                return;
            GraphControl gc = designs[current].VhdlProject.graphControl;
            DominoExtensionMethods domino = new DominoExtensionMethods();
            domino.optimalize(gc);
            domino.Things(gc);
            gc.Refresh();
        }

        private void Entity_DoubleClick(object sender, MouseEventArgs e)
        {
            VHDLEntity entity = (VHDLEntity)sender;
            // Matches by entity(architecture) name. An instance whose design was not opened does
            // nothing on double-click.
            int index = designs.FindIndex(d => d.Architecture.GetEntityArchitectureName() == entity.GetEntityArchitectureName());
            if (index < 0)
                return;
            // Records the containing design, the instance name and the index to return to. `Up`
            // and `ShowValues` read this entry.
            vnorenia.Push(new ArchVnorenie(designs[current].Architecture, entity.InstanceName, current));
            ShowDesign(index);
        }

        internal void Up()
        {
            // In the module view, the top module is never popped, so at least one name stays on
            // the stack.
            if (current < 0 && shownModules.Count > 1)
            {
                shownModules.Pop();
                ShowModule(moduleReader, shownModules.Peek());
            }
            else if (vnorenia.Count > 0)
                ShowDesign(vnorenia.Pop().Archindex);
        }

        /// <summary>
        /// Starts an interactive simulation with the design shown as the top.
        /// </summary>
        internal void StartSimulation()
        {
            if (current < 0)
                return;
            // Clearing the descent makes the shown design the top, with an empty instance path.
            vnorenia.Clear();
            simArch = designs[current].Architecture.GetEntityArchitectureName();
            SimulationVal values = new SimulationThings(designs).Hodnoty("", simArch);
            sv = null;
            inputs.Rows.Clear();
            // A row is made only for entries flagged `vstupny`, not flagged `instance`, and with
            // index -1.
            foreach (Simulation s in values.SimVal)
                if (s.vstupny && !s.instance && s.index == -1)
                    inputs.Rows.Add(s.port, s.val.Trim(), s.force);
            inputs.Visible = true;
            sv = values;
            ShowValues();
        }

        internal SimulationVal Values
        {
            get { return sv; }
        }

        internal void StopSimulation()
        {
            sv = null;
            inputs.Visible = false;
            // `ShowValues` then clears the simulation flag on every port of the diagram shown.
            if (current >= 0)
                ShowValues();
        }

        /// <summary>
        /// Gives an entry of the top design a value; a forced entry keeps it until released.
        /// </summary>
        internal void SetInput(string port, string value, bool force)
        {
            // An entry already forced keeps using the forcing overload. Unticking Force then calls
            // it with false, rather than the plain overload.
            Simulation s = sv.GetSim(simArch, port, -1);
            if (force || (s != null && s.force))
                sv.SetVal(simArch, port, -1, value, force);
            else
                sv.SetVal(simArch, port, -1, value);
        }

        /// <summary>
        /// Assigns the inputs, then reduces every expression whose names all have values until
        /// nothing changes, and shows the values.
        /// </summary>
        internal void Step()
        {
            if (sv == null)
                return;
            // `Prirad` runs once before the loop, and the loop repeats until a whole pass over
            // `SimVal` changes no value. It ends only when the values settle.
            sv.Prirad(simArch);
            bool changed = true;
            while (changed)
            {
                changed = false;
                foreach (Simulation s in sv.SimVal)
                {
                    string old = s.val;
                    // When `SpeedCalculate` returns true, the general `Calculate` is skipped for
                    // that entry. A null or empty result leaves the value as it was.
                    if (!sv.SpeedCalculate(s) && s.type != null && sv.CanSimulate(s.val))
                    {
                        string r = VHDLToXML.Calculate(s.val, s.type);
                        if (!string.IsNullOrEmpty(r))
                            s.val = " " + r + " ";
                    }
                    if (s.val != old)
                    {
                        // An indexed entry is reported as port(index). For example, port "d" with
                        // index 3 gives "d(3)".
                        sv.Zmen(s.index == -1 ? s.port : s.port + "(" + s.index + ")", s.val, simArch);
                        changed = true;
                    }
                }
            }
            ShowValues();
        }

        /// <summary>
        /// Testbench: moves the simulation time to 0, then to each next time of an after change,
        /// and steps.
        /// </summary>
        internal void NextTimeStep()
        {
            if (sv == null)
                return;
            // The first call only switches to testbench mode at time 0 and steps.
            if (!sv.istestbench)
            {
                sv.istestbench = true;
                sv.time = 0;
            }
            else
            {
                // `Find` takes the first entry in list order whose `cas` is later than the current
                // time. When none is left, time stays and no step runs.
                Zmeny next = sv.Afters.Find(z => z.cas > sv.time);
                if (next == null)
                    return;
                sv.time = next.cas;
            }
            Step();
        }

        /// <summary>
        /// Writes the simulated values to the ports of the diagram shown; entries of a nested
        /// instance carry its instance path.
        /// </summary>
        private void ShowValues()
        {
            // A Stack enumerates from its top, so `Reverse` puts the outermost instance first.
            // Descending through u1 and then u2 gives "u1.u2".
            string path = string.Join(".", vnorenia.Reverse().Select(v => v.InstanceName).ToArray());
            // With no descent, names belong to the simulated top. Otherwise they belong to the
            // design that contains the instance shown, taken from the last entry pushed.
            string own = vnorenia.Count == 0 ? simArch : vnorenia.Peek().Architecture.GetEntityArchitectureName();
            // Every caller reaches this with `current` ≥ 0.
            GraphControl gc = designs[current].VhdlProject.graphControl;
            foreach (Shape shape in gc.Shapes)
            {
                VHDLPort port = shape as VHDLPort;
                if (port == null)
                    continue;
                port.IsSimulation = sv != null;
                if (sv == null)
                    continue;
                // The value shown before this update is kept in `prev_value` for the port to
                // compare.
                port.prev_value = port.now_value;
                // Ports of an inner entity are looked up by instance path plus instance and port
                // name, for example "u1.u2.u3.clk". Ports on the diagram's border use the path
                // plus the port name.
                if (port.ParentShape is VHDLEntity)
                    port.now_value = sv.GetVal(designs[current].Architecture.GetEntityArchitectureName(),
                        (path == "" ? "" : path + ".") + ((VHDLEntity)port.ParentShape).InstanceName + "." + port.PortName, -1).Trim();
                else
                    port.now_value = sv.GetVal(own, path == "" ? port.PortName : path + "." + port.PortName, -1).Trim();
            }
            gc.Refresh();
        }

        /// <summary>
        /// The GHDL stand-in folder beside the program (stubs/ghdl), or "" when there is none.
        /// </summary>
        private static string DefaultGhdl()
        {
            // Walks from the program folder through each parent up to the root, and the first one
            // holding stubs/ghdl/bin wins. The returned path has the form the tooltip asks for.
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "stubs/ghdl/bin")))
                    return Path.Combine(d.FullName, "stubs/ghdl") + @"/bin\ghdl.exe";
            return "";
        }

        internal string GhdlPath
        {
            get { return ghdlPath.Text; }
        }

        internal GhdlSim Ghdl
        {
            get { return ghdlSim; }
        }

        /// <summary>
        /// Runs GHDL on the opened VHDL files with the design shown as the top.
        /// </summary>
        internal void RunGhdl()
        {
            if (current < 0)
                return;
            ArchitectureDeclaration a = designs[current].Architecture;
            // The waves shown belong to the last run's GhdlSim, which this run replaces.
            wavePanel.Visible = false;
            ghdlSim = new GhdlSim(this);
            ghdlSim.ghdl = ghdlPath.Text;
            // `BeginInvoke` runs `GhdlExited` on the form's thread, so it can update controls
            // whatever thread raises `proc_exit`.
            ghdlSim.proc_exit += delegate { BeginInvoke(new MethodInvoker(GhdlExited)); };
            try
            {
                // Uses the VHDL files of the last successful load and the shown design's entity,
                // architecture and library. The stop time is passed as typed.
                ghdlSim.Simulate(libraries.Select(l => l.Path).ToArray(), a.EntityName, a.ArchitectureName, a.ArchitectureLibraryName, stopTime.Text);
            }
            catch (Exception e)
            {
                ShowError(e.Message);
            }
        }

        private void GhdlExited()
        {
            // On a non-zero exit, standard error and then standard output are shown, and the wave
            // panel stays hidden.
            if (ghdlSim.proc.ExitCode != 0)
            {
                ShowError(ghdlSim.proc.StandardError.ReadToEnd() + ghdlSim.proc.StandardOutput.ReadToEnd());
                return;
            }
            waves.Items.Clear();
            ghdlSim.LoadVCD();
            foreach (GhdlSim.Signal s in ghdlSim.Signals)
                waves.Items.Add(s.signal);
            // The cursor range ends at the time of the last entry in `Values`, or 0 when there is
            // none.
            timeCursor.Maximum = ghdlSim.Values.Count == 0 ? 0 : ghdlSim.Values[ghdlSim.Values.Count - 1].time;
            // A page step is a twentieth of the range, at least 1. For example, Maximum 1000000
            // gives 50000, while Maximum 10 gives 0 and so 1.
            timeCursor.LargeChange = Math.Max(1, timeCursor.Maximum / 20);
            timeCursor.Value = 0;
            wavePanel.Visible = true;
            // Setting `Value` to 0 raises `ValueChanged` only if it was not already 0, so the
            // waves are shown explicitly.
            ShowWaves();
        }

        /// <summary>
        /// The values of the signals at the time cursor (in the dump's time unit, fs for GHDL).
        /// </summary>
        private void ShowWaves()
        {
            // `GetValues` sets each signal's `hodnota` for the cursor time. Item i of `waves` and
            // entry i of `Signals` were filled in the same order, so they pair up.
            ghdlSim.GetValues(timeCursor.Value);
            cursorTime.Text = "t = " + timeCursor.Value + " fs";
            for (int i = 0; i < waves.Items.Count; i++)
                waves.Items[i] = ghdlSim.Signals[i].signal + " = " + ghdlSim.Signals[i].hodnota;
            ShowChanges();
        }

        /// <summary>
        /// The changes of the selected signal before, at and after the time cursor.
        /// </summary>
        private void ShowChanges()
        {
            // The list is cleared first, so with no signal selected it stays empty.
            changes.Items.Clear();
            if (waves.SelectedIndex >= 0)
                foreach (string change in ghdlSim.GetSigValIn(ghdlSim.Signals[waves.SelectedIndex].signal, timeCursor.Value))
                    changes.Items.Add(change);
        }
    }
}
