/*
 * Turns SystemC source text into an XML description of modules, instances and signal connections,
 * and separately lays out diagram objects. parse joins the text of every registered design item,
 * cuts out each SC_MODULE to read its name and port declarations by plain string searching, and
 * adds a synthetic "main" module with a clk input. It then collects sc_signal declarations and
 * clock signals, finds instances by searching the top-level text for module names, and binds
 * signals to instance ports by scanning tokens backwards. createXML reads the module, instancie
 * and signal arrays that parse fills, so it needs a prior parse that returned true. PositionDesign
 * works only on the Entities and Architectures lists, giving ports anchors and placing instances
 * in columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Drawing;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using System.Xml;
using System.Xml.Linq;

namespace SystemC2XML
{
    /// <summary>
    /// State flows from AddDesignItem through parse into the private arrays, which createXML and
    /// pocetArchitektur then read.
    /// </summary>
    public class SystemCToXML
    {
        /// <summary>
        /// Working text for parse, which overwrites and trims it many times, so after parse it no
        /// longer holds the full source.
        /// </summary>
        public string input;
        /// <summary>
        /// Count of case-insensitive whole-word SC_MODULE matches from the last parse, excluding
        /// the synthetic main module.
        /// </summary>
        long countOfModules;
        /// <summary>
        /// Instances found by parse, sized exactly to their count; each entry's instancia holds the
        /// instance name.
        /// </summary>
        module[] instancie;
        /// <summary>
        /// One entry per parsed SC_MODULE, followed by the synthetic main module at the last index.
        /// </summary>
        module[] module;
        /// <summary>
        /// sc_signal declarations in text order, followed by one clk entry per clock match.
        /// </summary>
        signal[] signal;
        /// <summary>
        /// Scratch buffer of 1000 instance slots filled before instancie is sized.
        /// </summary>
        module[] instanciek;

        /// <summary>
        /// Registers one design unit for the next parse, which reads each item's text from the file
        /// at FileName.
        /// </summary>
        public void AddDesignItem(string filename, string libname, string systemCCode)
        {
            Designitem item = new Designitem();
            item.LibraryName = libname;
            item.SystemCCode = systemCCode;
            item.FileName = filename;

            designItems.Add(item);
        }

        /// <summary>
        /// Clears the list, so the next parse reads only items added after this call.
        /// </summary>
        public void RemoveDesignItems()
        {
            designItems.Clear();
        }

        /// <summary>
        /// Returns false only when sc_main occurs more than once, checked as a whole word ignoring
        /// case; otherwise fills module, signal and instancie and returns true. Text that lacks the
        /// expected delimiters makes Substring throw, and the exception reaches the caller.
        /// </summary>
        public bool parse()
        {
            // Reset first, so a repeated parse does not append to the previous text.
            input = "";
            foreach (Designitem file in designItems)
            {
                // Files are concatenated in list order with no separator between them.
                StreamReader sr = new StreamReader(file.FileName);
                input = input + sr.ReadToEnd();
                sr.Close();
            }

            // copyInput keeps the full text; input is restored from it before signal parsing and
            // before the instance search.
            string copyInput = input;
            string patternFilter = @"\bSC_MODULE\b";
            // Whole-word match ignoring case; the resulting count sets how many times the module
            // loop below runs.
            Regex regexInputFilter = new Regex(patternFilter, RegexOptions.IgnoreCase);
            MatchCollection matchesInputFilter = regexInputFilter.Matches(input);
            countOfModules = matchesInputFilter.Count;

            string patternsc_main = @"\bsc_main\b";
            Regex regexsc_main = new Regex(patternsc_main, RegexOptions.IgnoreCase);
            MatchCollection matchessc_main = regexsc_main.Matches(input);
            long pocetsc_main = matchessc_main.Count;
            // Rejects the input before any array is rebuilt, so module, signal and instancie keep
            // their previous contents.
            if (pocetsc_main > 1)
            {
                return false;
            }

            // One slot more than the module count, reserved for main.
            module = new module[countOfModules + 1];
            for (int i = 0; i < countOfModules; i++)
            {
                module[i] = new module();
                //zjednodusene moduly
                string zjednModuleString = input.Substring(input.IndexOf("};") + "};".Length, input.Length - input.IndexOf("};") - "};".Length);
                // The text after the first "};" was set aside above as the input for the next
                // iteration; here input shrinks to the span from SC_MODULE up to that "};". For
                // "SC_MODULE(adder){ sc_in<bool> a; };" the span is "SC_MODULE(adder){ sc_in<bool>
                // a; ". Each module body is taken to end at its first "};".
                input = input.Substring(input.IndexOf("SC_MODULE"), input.IndexOf("};") - input.IndexOf("SC_MODULE"));
                // Name is the text between the first "(" and the first ")" with spaces removed, so
                // "SC_MODULE( adder )" gives "adder".
                module[i].name = input.Substring(input.IndexOf("(") + 1, input.IndexOf(")") - input.IndexOf("(") - 1).Replace(" ", string.Empty);

                string[] ports; string[] ports2; string[] ports3; string[] types;
                // ports collects inputs, ports2 outputs and ports3 inouts; types is shared by all
                // three and filled in that order.
                ports = new string[1000]; ports2 = new string[1000]; ports3 = new string[1000]; types = new string[1000];

                // Drops the header up to ")" so that the module name is not searched again.
                input = input.Substring(input.IndexOf(")"), input.Length - input.IndexOf(")"));
                // porty restarts for each direction, but typy keeps running so types ends up
                // ordered inputs, outputs, inouts; createXML depends on this order.
                int porty = 0; int typy = 0;
                //input
                while (input.IndexOf("sc_in ") != -1 || input.IndexOf("sc_in<") != -1)
                {
                    //filter based on type
                    //type se zisti ako substring medzi <..>;
                    string declaration = input.Substring(input.IndexOf("sc_in"), input.IndexOf(";", input.IndexOf("sc_in")) - input.IndexOf("sc_in") + 1);
                    // Type is the text between the first "<" and the last ">", so
                    // "sc_in<sc_uint<8> > a, b;" gives "sc_uint<8> ", and its spaces are removed
                    // later.
                    string portType = declaration.Substring(declaration.IndexOf("<") + 1, declaration.LastIndexOf(">") - declaration.IndexOf("<") - 1);

                    // Names lie between the last ">" and the ";". " a, b" splits on space and
                    // comma into "", "a", "", "b", and the empty pieces are skipped below.
                    string nameList = declaration.Substring(declaration.LastIndexOf(">") + 1, declaration.IndexOf(";") - declaration.LastIndexOf(">") - 1);
                    string[] portNames = nameList.Split(' ', ',');
                    foreach (string item in portNames)
                    {
                        // Empty pieces come from adjacent separators such as ", ".
                        if (!item.Equals(""))
                        {
                            ports[porty] = item;
                            types[typy] = portType;
                            porty++;
                            typy++;
                        }
                    }

                    // Removes the declaration up to and including its ";" so the while condition
                    // moves on to the next sc_in; declarations before it stay for the loops below.
                    input = input.Remove(input.IndexOf("sc_in"), declaration.Length);
                }

                // Sized to exactly the number of names found, with spaces stripped.
                module[i].iPorts = new string[porty];
                for (int x = 0; x < porty; x++)
                {
                    module[i].iPorts[x] = ports[x].Replace(" ", string.Empty);
                }
                // Reset so that output names start at index 0 of ports2.
                porty = 0;

                //outputs
                while (input.IndexOf("sc_out") != -1)
                {
                    //filter based on type
                    string declaration = input.Substring(input.IndexOf("sc_out"), input.IndexOf(";", input.IndexOf("sc_out")) - input.IndexOf("sc_out") + 1);
                    // Same type extraction as for inputs, applied to an sc_out declaration.
                    string portType = declaration.Substring(declaration.IndexOf("<") + 1, declaration.LastIndexOf(">") - declaration.IndexOf("<") - 1);

                    // Output names are taken from between the last ">" and the ";", as for inputs.
                    string nameList = declaration.Substring(declaration.LastIndexOf(">") + 1, declaration.IndexOf(";") - declaration.LastIndexOf(">") - 1);
                    string[] portNames = nameList.Split(' ', ',');
                    foreach (string item in portNames)
                    {
                        if (!item.Equals(""))
                        {
                            ports2[porty] = item;
                            types[typy] = portType;
                            porty++;
                            typy++;
                        }
                    }

                    // Removing the declaration makes the next search find the following sc_out,
                    // and the loop ends once none are left.
                    input = input.Remove(input.IndexOf("sc_out"), declaration.Length);
                }

                // Outputs are copied the same way into an array of exactly porty entries.
                module[i].oPorts = new string[porty];
                for (int x = 0; x < porty; x++)
                {
                    module[i].oPorts[x] = ports2[x].Replace(" ", string.Empty);
                }
                porty = 0;

                //inouts
                while (input.IndexOf("sc_inout") != -1)
                {
                    //filter based on type
                    string declaration = input.Substring(input.IndexOf("sc_inout"), input.IndexOf(";", input.IndexOf("sc_inout")) - input.IndexOf("sc_inout") + 1);
                    // Same type extraction, applied to an sc_inout declaration.
                    string portType = declaration.Substring(declaration.IndexOf("<") + 1, declaration.LastIndexOf(">") - declaration.IndexOf("<") - 1);

                    string nameList = declaration.Substring(declaration.LastIndexOf(">") + 1, declaration.IndexOf(";") - declaration.LastIndexOf(">") - 1);
                    string[] portNames = nameList.Split(' ', ',');
                    foreach (string item in portNames)
                    {
                        if (!item.Equals(""))
                        {
                            ports3[porty] = item;
                            types[typy] = portType;
                            porty++;
                            typy++;
                        }
                    }
                    
                    // Removed so that the loop moves on, as in the other two loops.
                    input = input.Remove(input.IndexOf("sc_inout"), declaration.Length);
                }

                // Inouts are stored on the module but are not written out by createXML.
                module[i].ioPorts = new string[porty];
                for (int x = 0; x < porty; x++)
                {
                    module[i].ioPorts[x] = ports3[x].Replace(" ", string.Empty);
                }

                // One type per port in input, output, inout order; two bool inputs and one int
                // output give ["bool","bool","int"].
                module[i].type = new string[typy];
                for (int x = 0; x < typy; x++)
                {
                    module[i].type[x] = types[x].Replace(" ", string.Empty);
                }

                // Continue with the text that follows this module's "};".
                input = zjednModuleString;
            }

            // Synthetic top-level module: a single input clk of type sc_logic and no outputs.
            // createXML places all instances and connections under it.
            module[countOfModules] = new module();
            module[countOfModules].name = "main";
            module[countOfModules].iPorts = new string[1];
            module[countOfModules].iPorts[0] = "clk";
            module[countOfModules].type = new string[1];
            module[countOfModules].type[0] = "sc_logic";
            module[countOfModules].oPorts = new string[0];



            // Restore the full text for signal parsing.
            input = copyInput;
            ///input parsing end
            ///___________________________________________
            ///signals parsing

            int signalCount = 0;
            // Fixed capacity of 1000 signal names and their matching types.
            string[] names = new string[1000]; string[] types2 = new string[1000];

            while (input.IndexOf("sc_signal") != -1)
            {
                // Discard everything before the next sc_signal.
                input = input.Substring(input.IndexOf("sc_signal"), input.Length - input.IndexOf("sc_signal"));

                // Text between "sc_signal" and the next ";": "sc_signal<bool> s1, s2;" gives
                // "<bool> s1, s2", then type "bool" and names "s1" and "s2".
                string declaration = input.Substring(input.IndexOf("sc_signal") + "sc_signal".Length, input.IndexOf(";") - input.IndexOf("sc_signal") - "sc_signal".Length);
                string signalType = declaration.Substring(declaration.IndexOf("<") + 1, declaration.LastIndexOf(">") - declaration.IndexOf("<") - 1).Replace(" ", string.Empty);
                string nameList = declaration.Substring(declaration.LastIndexOf(">") + 1, declaration.Length - declaration.LastIndexOf(">") - 1);
                string[] signalNames = nameList.Split(' ', ',');

                foreach (string item in signalNames)
                {
                    if (!item.Equals(""))
                    {
                        names[signalCount] = item;
                        types2[signalCount] = signalType;
                        signalCount++;
                    }
                }

                // Skip past this declaration's ";" so the loop finds the next one.
                input = input.Substring(input.IndexOf(";") + 1, input.Length - input.IndexOf(";") - 1);
            }

            // After the signal loop, input holds only the text after the last sc_signal ";", so
            // clocks are counted there. The pattern needs a word character directly before "(clk",
            // so "a1.clk(clk);" counts once.
            string patternClock = @"\b\(clk\b";
            Regex regexClock = new Regex(patternClock, RegexOptions.IgnoreCase);
            MatchCollection matchesClock = regexClock.Matches(input);
            long pocetClock = matchesClock.Count;

            //pre kazdy clock v module pridam signal
            for (int i = 0; i < pocetClock; i++)
            {
                // Each clock match adds its own signal named clk of type clock.
                names[signalCount] = "clk";
                types2[signalCount] = "clock";
                signalCount++;
            }

            // Sized exactly to the declared signals plus the clock signals.
            signal = new signal[signalCount];
            for (int i = 0; i < signalCount; i++)
            {
                signal[i] = new signal();
                signal[i].name = names[i];
                signal[i].type = types2[i];

                // Clock signals start bound to main.clk at both ends. The binding loop below
                // treats "main.clk" like null, so a real instance port can replace it.
                if (names[i] == "clk") //hardcoded
                {
                    signal[i].iPort = "main.clk";
                    signal[i].oPort = "main.clk";
                }
            }

            // Restore the full text for the instance search.
            input = copyInput;
            //___________________________________________________________________________
            //input na instancie
            while (input.IndexOf("SC_MODULE") != -1)
            {
                // Each pass cuts the span from SC_MODULE to the first "};", leaving only top-level
                // text such as sc_main. This search is case-sensitive.
                input = input.Substring(0, input.IndexOf("SC_MODULE")) + input.Substring(input.IndexOf("};") + "};".Length, input.Length - input.IndexOf("};") - "};".Length);
            }

            // uprava holds the top-level text, and the search for every module restarts from it.
            string uprava = input;
            int countOfInstances = 0;
            // Fixed capacity of 1000 instances.
            instanciek = new module[1000];

            //module ma ulozene jednotlive moduly a input, output. cez tieto moduly budem hladat instancie
            for (int i = 0; i < countOfModules; i++)
            {
                // Each module searches the whole top-level text again.
                input = uprava;
                // Each occurrence of the module name in the top-level text counts as one
                // instance. The first word after the name, up to a space or "(", becomes the
                // instance name; for "adder a1(\"a1\");" that gives "a1".
                for (; input.IndexOf(module[i].name) != -1; )
                {
                    // deklaracie runs from this occurrence of the name to the end of the text.
                    string deklaracie = input.Substring(input.IndexOf(module[i].name), input.Length - input.IndexOf(module[i].name));

                    // Advance input past the name, so the loop condition finds the next
                    // occurrence.
                    input = input.Substring(input.IndexOf(module[i].name) + module[i].name.Length, input.Length - input.IndexOf(module[i].name) - module[i].name.Length);

                    // The slice runs from the end of the name up to the first ";" after it.
                    deklaracie = deklaracie.Substring(deklaracie.IndexOf(module[i].name) + module[i].name.Length, deklaracie.IndexOf(";") - deklaracie.IndexOf(module[i].name) - module[i].name.Length);

                    // Split on space and "(" so the first word after the type name is the instance
                    // name.
                    string[] words = deklaracie.Split(' ', '(');
                    foreach (string item in words)
                    {
                        if (!item.Equals(""))
                        {
                            //pridanie instanciek
                            instanciek[countOfInstances] = module[i].kopirovanie(module[i]);
                            // The name is set on the object returned by kopirovanie, not on the
                            // module entry itself.
                            instanciek[countOfInstances].instancia = item;
                            countOfInstances = countOfInstances + 1;
                            // Only the first non-empty word is used per occurrence.
                            break;
                        }
                    }
                }
            }

            // Final array sized exactly to the number of instances found.
            instancie = new module[countOfInstances];
            for (int i = 0; i < countOfInstances; i++)
            {
                // Each stored instance is the value kopirovanie returns for the scratch entry.
                instancie[i] = instanciek[i].kopirovanie(instanciek[i]);
                //módul bude schranka pre všetky instancie skopírované cez metodu kopírovania
            }
            //mám inputy + instancie, niektoré inputy sú priamo z systemcovej funkcie, kodifikované ako modul -> modul main, ktorý má všetky 
            //inputy systému ako svoje outputy.
            
            //pripajanie signálov
            //zoberiem tu odparsovaný originál v dokumente 'input'
            //tu čítam riadky reverse - odpredu
            string[] tokens = copyInput.Split(new char[] { '\n', '(', ')', '\t', '\r' });
            // Tokens come from splitting the full text on newlines, tabs, carriage returns and
            // parentheses, so "a1.x(s1);" yields "a1.x", "s1" and ";". A token equal to a signal
            // name binds that signal to the port named by the token before it, and the loop walks
            // from the last token to the first.
            for (int h = tokens.Length - 1; h >= 0; --h)
            {
                // Signals are tried in array order, so equal names such as clk are tried first to
                // last.
                for (int p = 0; p < signal.Length; p++)
                {
                    // Set to 1 once this token binds a port; that stops the remaining signals from
                    // being checked for the same token.
                    int jebni = 0;
                    // Exact whole-token comparison.
                    if (tokens[h] == signal[p].name)
                    {
                        for (int i = 0; i < instancie.Length; i++)
                        {
                            // Because the scan runs backwards, a non-clock signal takes the last
                            // matching input in the text, and earlier matches cannot overwrite it
                            // once iPort is non-null. With several clk signals, a clk whose iPort
                            // is already a real port fails the check, so the next clk signal takes
                            // the binding.
                            for (int j = 0; j < instancie[i].iPorts.Length; j++)
                            {
                                //te sa overi napriklad, ci je 3. zo zero zozadu instancia + "." + iporty8] -> nejaký tam je.
                                if (tokens[h - 1] == instancie[i].instancia + "." + instancie[i].iPorts[j] && (signal[p].iPort == null || signal[p].iPort == "main.clk"))
                                {
                                    //sebe casti pripisem len tak, lebo som overila, ze to je tokens[h-1]...čiže to isté čo instancie[i]+"."+iPorty[j]
                                    //teraz už len do casti pripisujem
                                    signal[p].iPort = instancie[i].instancia + "." + instancie[i].iPorts[j];
                                    jebni = 1;
                                }
                            }

                            // Same binding rule for outputs, stored in oPort.
                            for (int j = 0; j < instancie[i].oPorts.Length; j++)
                            {
                                if (tokens[h - 1] == instancie[i].instancia + "." + instancie[i].oPorts[j] && (signal[p].oPort == null || signal[p].oPort == "main.clk"))
                                {
                                    signal[p].oPort = instancie[i].instancia + "." + instancie[i].oPorts[j];
                                    jebni = 1;
                                }
                            }
                        }
                    }

                    // Stop after the first signal that bound a port for this token.
                    if (jebni == 1)
                        break;
                }
            }

            // Reached whenever the single-sc_main check passed.
            return true;
        }

        /// <summary>
        /// Builds VHDLProject &gt; Architectures with one Architecture per module in module order,
        /// main last. Only main gets VHDLInstances and VHDLConnections. The result is returned as
        /// an XDocument parsed from the XmlDocument's text.
        /// </summary>
        public XDocument createXML()
        {
            XmlDocument xmlDoc = new XmlDocument();
            //'<VHDLProject/>' content
            xmlDoc.AppendChild(xmlDoc.CreateElement("", "VHDLProject", ""));

            XmlElement root = xmlDoc.DocumentElement;
            // '<Architectures/>' content
            XmlElement architectures = xmlDoc.CreateElement("", "Architectures", "");

            // Each module, main included, gets an Architecture element.
            for (int i = 0; i < module.Length; i++)
            {
                /*
                 *  '<Architecture>' content
                 *      '<VHDLPorts Size="4">' content
                 */

                // '<Architecture>'
                XmlElement arch = xmlDoc.CreateElement("", "Architecture", "");

                // instantiated becomes 1 when at least one instance of this module exists, and
                // IsStructure is "True" only for modules that are never instantiated, which
                // includes main.
                int instantiated = 0;
                for (int j = 0; j < instancie.Length; j++){
                    if (module[i].name == instancie[j].name){
                        instantiated = 1;
                        break;
                    }
                }

                if (instantiated != 1)
                    arch.SetAttribute("IsStructure", "", "True");
                else
                    arch.SetAttribute("IsStructure", "", "False");
                
                // Architecture and entity both take the module name, with library "work" and an
                // empty package.
                arch.SetAttribute("ArchitectureName", "", module[i].name);
                arch.SetAttribute("ArchitectureLibraryName", "", "work");
                arch.SetAttribute("ArchitecturePackageName", "", "");
                arch.SetAttribute("EntityName", "", module[i].name);
                arch.SetAttribute("EntityLibraryName", "", "work");
                arch.SetAttribute("EntityPackageName", "", "");


                // '<VHDLPorts>'
                XmlElement ports = xmlDoc.CreateElement("", "VHDLPorts", "");
                // Appended while still empty; later AppendChild calls fill this same node.
                arch.AppendChild(ports);
                architectures.AppendChild(arch);

                // k walks the module's type array: inputs use its first iPorts.Length entries and
                // outputs the next ones, so ["bool","bool","int"] with two inputs and one output
                // gives k = 0, 1, then 2. Inout ports are not written.
                int k = 0;
                // iPort
                //  '<Port>'
                for (int j = 0; j < module[i].iPorts.Length; j++)
                {
                    //  '<Port>'
                    XmlElement port = xmlDoc.CreateElement("", "Port", "");
                    // A module's own inputs are anchored right and its outputs left, the reverse
                    // of the instance ports under main below.
                    port.SetAttribute("anchor", "", "right");
                    port.SetAttribute("x", "", "-1");
                    port.SetAttribute("y", "", "-1");
                    port.SetAttribute("width", "", "-1");
                    // Height 10 for the module's own ports, against -1 for instance ports.
                    port.SetAttribute("height", "", "10");

                    XmlElement portName = xmlDoc.CreateElement("", "PortName", "");
                    XmlText portNameText = xmlDoc.CreateTextNode(module[i].iPorts[j]);
                    portName.AppendChild(portNameText);

                    XmlElement portMode = xmlDoc.CreateElement("", "PortMode", "");
                    XmlText portModeText = xmlDoc.CreateTextNode("IN");
                    portMode.AppendChild(portModeText);

                    XmlElement portType = xmlDoc.CreateElement("", "PortType", "");
                    // The type for this input, taken at index k.
                    XmlText portTypeText = xmlDoc.CreateTextNode(module[i].type[k]);
                    portType.AppendChild(portTypeText);

                    port.AppendChild(portName);
                    port.AppendChild(portMode);
                    port.AppendChild(portType);


                    ports.AppendChild(port);

                    k++;
                }


                // oPort
                //  '<Port>'
                for (int j = 0; j < module[i].oPorts.Length; j++)
                {
                    //  '<Port>'
                    XmlElement port = xmlDoc.CreateElement("", "Port", "");
                    // Outputs of the module itself are anchored left.
                    port.SetAttribute("anchor", "", "left");
                    port.SetAttribute("x", "", "-1");
                    port.SetAttribute("y", "", "-1");
                    port.SetAttribute("width", "", "-1");
                    port.SetAttribute("height", "", "10");

                    XmlElement upPort = xmlDoc.CreateElement("", "PortName", "");
                    XmlText textPort = xmlDoc.CreateTextNode(module[i].oPorts[j]);
                    upPort.AppendChild(textPort);

                    XmlElement upPortMode = xmlDoc.CreateElement("", "PortMode", "");
                    XmlText textPortMode = xmlDoc.CreateTextNode("OUT");
                    upPortMode.AppendChild(textPortMode);

                    XmlElement upPortType = xmlDoc.CreateElement("", "PortType", "");
                    // The type for this output, at the index following the inputs.
                    XmlText textPortType = xmlDoc.CreateTextNode(module[i].type[k]);
                    upPortType.AppendChild(textPortType);

                    port.AppendChild(upPort);
                    port.AppendChild(upPortMode);
                    port.AppendChild(upPortType);


                    ports.AppendChild(port);

                    k++;
                }

                /*
                 *  '<VHDLInstances>'content
                 *      '<EntityInstance'
                 *  '</VHDLInstances>'
                 */
                if (module[i].name == "main")
                {
                    // '<VHDLInstances>'
                    XmlElement vhdlinstances = xmlDoc.CreateElement("", "VHDLInstances", "");

                    
                    // Lists every instance found by parse, whatever module it came from.
                    for (int j = 0; j < instancie.Length; j++)
                    {
                        // '<EntityInstance'
                        XmlElement entityinst = xmlDoc.CreateElement("", "EntityInstance", "");
                        entityinst.SetAttribute("x", "", "-1");
                        entityinst.SetAttribute("y", "", "-1");
                        entityinst.SetAttribute("width", "", "-1");
                        entityinst.SetAttribute("height", "", "-1");

                        // '<InstanceName>'
                        XmlElement instancename = xmlDoc.CreateElement("", "InstanceName", "");
                        XmlText instanceNameText = xmlDoc.CreateTextNode(instancie[j].instancia);
                        instancename.AppendChild(instanceNameText);

                        // '<EntityName PackageName="" LibraryName="work">'
                        XmlElement entityname = xmlDoc.CreateElement("", "EntityName", "");
                        XmlText entityNameText = xmlDoc.CreateTextNode(instancie[j].name);
                        entityname.AppendChild(entityNameText);

                        entityname.SetAttribute("PackageName", "", "");
                        entityname.SetAttribute("LibraryName", "", "work");

                        // '<ArchitectureName PackageName="" LibraryName="work" />'
                        XmlElement architecturename = xmlDoc.CreateElement("", "ArchitectureName", "");
                        // ArchitectureName gets an empty text node.
                        XmlText architectureNameText = xmlDoc.CreateTextNode("");
                        architecturename.AppendChild(architectureNameText);

                        architecturename.SetAttribute("PackageName", "", "");
                        architecturename.SetAttribute("LibraryName", "", "work");

                        // A new VHDLPorts per instance; main's own VHDLPorts node is already
                        // attached, so reassigning the variable leaves it intact.
                        ports = xmlDoc.CreateElement("", "VHDLPorts", "");
                        // '<VHDLPorts>'
                        //  '<Port anchor="left" x="-1" y="-1" width="-1" height="-1">'
                        for (int z = 0; z < instancie[j].iPorts.Length; z++)
                        {
                            //  '<Port>'
                            XmlElement port = xmlDoc.CreateElement("", "Port", "");
                            port.SetAttribute("anchor", "", "left");
                            port.SetAttribute("x", "", "-1");
                            port.SetAttribute("y", "", "-1");
                            port.SetAttribute("width", "", "-1");
                            port.SetAttribute("height", "", "-1");

                            XmlElement portName = xmlDoc.CreateElement("", "PortName", "");
                            XmlText portNameText = xmlDoc.CreateTextNode(instancie[j].iPorts[z]);
                            portName.AppendChild(portNameText);

                            XmlElement portMode = xmlDoc.CreateElement("", "PortMode", "");
                            XmlText portModeText = xmlDoc.CreateTextNode("IN");
                            portMode.AppendChild(portModeText);

                            XmlElement portType = xmlDoc.CreateElement("", "PortType", "");
                            // Instance port types are always "bit", whatever type parse found.
                            XmlText portTypeText = xmlDoc.CreateTextNode("bit");
                            portType.AppendChild(portTypeText);

                            port.AppendChild(portName);
                            port.AppendChild(portMode);
                            port.AppendChild(portType);


                            ports.AppendChild(port);
                        }

                        for (int z = 0; z < instancie[j].oPorts.Length; z++)
                        {
                            //  '<Port anchor="right" x="-1" y="-1" width="-1" height="-1">'
                            XmlElement port = xmlDoc.CreateElement("", "Port", "");
                            port.SetAttribute("anchor", "", "right");
                            port.SetAttribute("x", "", "-1");
                            port.SetAttribute("y", "", "-1");
                            port.SetAttribute("width", "", "-1");
                            port.SetAttribute("height", "", "-1");

                            XmlElement portName = xmlDoc.CreateElement("", "PortName", "");
                            XmlText portNameText = xmlDoc.CreateTextNode(instancie[j].oPorts[z]);
                            portName.AppendChild(portNameText);

                            XmlElement portMode = xmlDoc.CreateElement("", "PortMode", "");
                            XmlText portModeText = xmlDoc.CreateTextNode("OUT");
                            portMode.AppendChild(portModeText);

                            XmlElement portType = xmlDoc.CreateElement("", "PortType", "");
                            // Same fixed "bit" type for instance outputs.
                            XmlText portTypeText = xmlDoc.CreateTextNode("bit");
                            portType.AppendChild(portTypeText);

                            port.AppendChild(portName);
                            port.AppendChild(portMode);
                            port.AppendChild(portType);


                            ports.AppendChild(port);
                        }

                        entityinst.AppendChild(instancename);
                        entityinst.AppendChild(entityname);
                        entityinst.AppendChild(architecturename);
                        entityinst.AppendChild(ports);

                        //  '</EntityInstance>'
                        vhdlinstances.AppendChild(entityinst);
                    }

                    // '</VHDLInstances>'
                    arch.AppendChild(vhdlinstances);
                } // if "main"



                /* '<VHDLConnections>'
                 *      '<VHDLConnection Name="signal">'
                 *          '<PortFrom InstanceEntityName="" portName="port" />'
                 *          '<PortTo InstanceEntityName="main" portName="port" />'
                 */
                if (module[i].name == "main")
                {
                    // Connections are written only under main.
                    XmlElement vhdlconnections = xmlDoc.CreateElement("", "VHDLConnections", "");

                    for (int j = 0; j < signal.Length; j++)
                    {
                        // '<VHDLConnection Name="signal">'
                        XmlElement vhdlcon = xmlDoc.CreateElement("", "VHDLConnection", "");

                        // Clock signals all share the name clk, so the index is appended to tell
                        // them apart; clk at index 3 becomes "clk3".
                        if (signal[j].name == "clk")
                            vhdlcon.SetAttribute("Name", "", signal[j].name + Convert.ToString(j));
                        else
                            vhdlcon.SetAttribute("Name", "", signal[j].name);

                        //rozdelenie toho z oPortu na instanciu a na port.
                        string upInstanceName = "", upPortName = "";
                        // The oPort becomes PortFrom: "a1.y" gives InstanceEntityName "a1" and
                        // portName "y". A null oPort leaves both attributes empty.
                        if (signal[j].oPort != null){
                            string[] instanceAndPort = signal[j].oPort.Split('.');
                            upInstanceName = instanceAndPort[0];
                            upPortName = instanceAndPort[1];
                        }

                        // '<PortFrom InstanceEntityName="" portName="port" />'
                        XmlElement portFrom = xmlDoc.CreateElement("", "PortFrom", "");
                        portFrom.SetAttribute("InstanceEntityName", "", upInstanceName);
                        portFrom.SetAttribute("portName", "", upPortName);
                        vhdlcon.AppendChild(portFrom);

                        //rozdelenie toho z iPortu na instanciu a na port.
                        upInstanceName = "";
                        upPortName = "";
                        // The iPort becomes PortTo, split the same way, with empty attributes when
                        // it is null.
                        if (signal[j].iPort != null)
                        {
                            string[] instanceAndPort = signal[j].iPort.Split('.');
                            upInstanceName = instanceAndPort[0];
                            upPortName = instanceAndPort[1];
                        }

                        // '<PortTo InstanceEntityName="" portName="port" />'
                        XmlElement portTo = xmlDoc.CreateElement("", "PortTo", "");
                        portTo.SetAttribute("InstanceEntityName", "", upInstanceName);
                        portTo.SetAttribute("portName", "", upPortName);
                        vhdlcon.AppendChild(portTo);

                        // '<Points />'
                        XmlElement points = xmlDoc.CreateElement("", "Points", "");
                        // Points is written empty.
                        vhdlcon.AppendChild(points);

                        vhdlconnections.AppendChild(vhdlcon);
                        //  '</VHDLConnection>'
                    }

                    // '</VHDLConnections>'
                    arch.AppendChild(vhdlconnections);
                } // if "main"



                // '</Architecture>'
                //skonci arch
            }

            // '</Architectures>'
            root.AppendChild(architectures);

            // Writes the generated XML to the console as a side effect.
            System.Console.WriteLine(xmlDoc.InnerXml);

            // konvert z XmlDocument do XDocument
            System.Xml.Linq.XDocument xd = System.Xml.Linq.XDocument.Parse(xmlDoc.OuterXml);

            // The XDocument is parsed from the XmlDocument's OuterXml.
            return xd;
        }

        /// <summary>
        /// Count from the last parse, not including main; 0 if parse has not counted any modules.
        /// </summary>
        public long pocetArchitektur()
        {
            return countOfModules;
        }

        /// <summary>
        /// Position all objects
        /// </summary>
        public void PositionDesign()
        {
            // Each entity port gets the rectangle (-1,-1,-1,-1). IN ports are anchored left and
            // every other direction right, with a count for each side.
            foreach (EntityDeclaration ent in Entities)
            {
                int leftPortsCount = 0;
                int rightPortsCount = 0;
                foreach (EntityPort port in ent.Ports)
                {
                    port.Position = new Rectangle(-1, -1, -1, -1);

                    if (port.Direction == portDirection.IN)
                    {
                        port.Anchor = EAnchor.Left;
                        leftPortsCount++;
                    }
                    else
                    {
                        port.Anchor = EAnchor.Right;
                        rightPortsCount++;
                    }
                }
                // The side counts feed the instance height below.
                ent.LeftPortsCount = leftPortsCount;
                ent.RightPortsCount = rightPortsCount;
            }

            // Per architecture: size the instances, place the first column, expand column by
            // column along signals, then place any instances that are left.
            foreach (ArchitectureDeclaration arch in Architectures)
            {

                for (int i = 0; i < arch.Instances.Count; i++)
                {
                    // Height is 25 per port on the fuller side, so 3 left and 1 right ports give
                    // 75. The counts always come from EntityInstance, even for component
                    // instances.
                    arch.Instances[i].SugestedHeight = Math.Max(arch.Instances[i].EntityInstance.RightPortsCount, arch.Instances[i].EntityInstance.LeftPortsCount) * 25;
                    // Each instance gets its own new list filled from the component's or the
                    // entity's ports.
                    if (arch.Instances[i].IsComponentInstance)
                        arch.Instances[i].Ports = new List<EntityPort>(arch.Instances[i].ComponentInstance.Ports);
                    else
                        arch.Instances[i].Ports = new List<EntityPort>(arch.Instances[i].EntityInstance.Ports);
                }

                #region Position entity instance
                // leftPos is used as the y coordinate of the Rectangle, and leftMax as the x
                // coordinate.
                int leftPos = 50; //Top z instance
                int orderIndex = 1;
                int leftMax = (100); //Defaultný left pre main entitu

                // First column: instances reached by a connection whose port is IN, or GLOBAL and
                // anchored right, go at x=300 with width 250, stacked from y=50 with a gap of 50.
                // Heights 75 and 50 give y=50 and y=175.
                foreach (Connection con in arch.Connections)
                {
                    //Hľadám konštantu
                    if (con.Port.Direction == portDirection.IN || (con.Port.Direction == portDirection.GLOBAL && con.Port.Anchor == EAnchor.Right))
                    {
                        foreach (PortReference to in con.To)
                        {
                            if (to.Type == EntityType.Instance)
                            {
                                Entity_Component_Instance toInst = (Entity_Component_Instance)to.ObjectReference;
                                // Only instances whose PositionIndex is negative are placed here,
                                // which marks them as column 1.
                                if (toInst.PositionIndex < 0)
                                {
                                    toInst.PositionIndex = 1;
                                    toInst.OrderIndex = orderIndex++;
                                    toInst.Position = new Rectangle(300, leftPos, 250, toInst.SugestedHeight);//Pozícia prvých inštancií
                                    leftPos += toInst.SugestedHeight + 50; //inkrementujem ľavý index  
                                }
                            }

                        }
                        // Once such a connection exists, the next column starts at x=650;
                        // otherwise it stays at 100.
                        leftMax = (650); //Posuniem left pre nasledujúcu pozíciu
                    }
                }
                #endregion

                #region Position signals
                // Pass number index looks at signals driven from instances in column index and
                // places their instance targets in column index+1 at x=leftMax. Passes continue
                // while any instance was placed.
                bool repeat = true;
                int index = 1;
                while (repeat)
                {
                    repeat = false;
                    leftPos = 50; //Top z instance

                    foreach (Signal sig in arch.Signals)
                    {
                        if (sig.From != null)
                            if (sig.From.Type == EntityType.Instance)
                                if (((Entity_Component_Instance)sig.From.ObjectReference).PositionIndex == index)
                                {
                                    orderIndex = 1;
                                    foreach (PortReference to in sig.To)
                                    {
                                        if (to.Type == EntityType.Instance)
                                        {
                                            Entity_Component_Instance toInst = (Entity_Component_Instance)to.ObjectReference;
                                            // Unplaced instances and those in columns 1 or 2 may
                                            // be moved. A move from pass 2 onward sets
                                            // PositionIndex above 2, after which the instance is
                                            // not moved again, so the passes end.
                                            if (toInst.PositionIndex <= 2)
                                            {
                                                repeat = true;
                                                toInst.PositionIndex = index + 1;
                                                toInst.OrderIndex = orderIndex++;
                                                // A negative height falls back to 100.
                                                if (toInst.SugestedHeight < 0) toInst.SugestedHeight = 100;
                                                toInst.Position = new Rectangle(leftMax, leftPos, 250, toInst.SugestedHeight);
                                                // Targets in one pass stack downward with a gap of
                                                // 20.
                                                leftPos += toInst.SugestedHeight + 20;
                                            }
                                        }
                                    }
                                }
                    }
                    if (repeat)
                    {
                        index++;
                        // Columns are 390 apart.
                        leftMax += 390; //Posuniem left pre nasledujúcu pozíciu
                    }

                }
                #endregion

                #region position unpositioned instances
                // Instances not reached by any of the rules above are stacked in one more column,
                // starting at y=100.
                leftPos = 100; //Top z instance

                repeat = false;
                foreach (Entity_Component_Instance inst in arch.Instances)
                {
                    if (inst.PositionIndex < 0)
                    {
                        inst.Position = new Rectangle(leftMax, leftPos, 250, inst.SugestedHeight);//Pozícia prvých inštancií
                        leftPos += inst.SugestedHeight + 20; //inkrementujem ľavý index
                        repeat = true;
                    }
                }
                if (repeat) leftMax += 390; //Posuniem left pre nasledujúcu pozíciu

                // MaxLeft is the x coordinate after the last column used.
                arch.MaxLeft = leftMax;
                #endregion
            }
        }


        /// <summary>
        /// Architectures that PositionDesign lays out.
        /// </summary>
        public List<ArchitectureDeclaration> Architectures
        {
            get { return _architectures; }
            set { _architectures = value; }
        }
        /// <summary>
        /// Entities whose port anchors and counts PositionDesign sets; the instance heights read
        /// those counts.
        /// </summary>
        public List<EntityDeclaration> Entities
        {
            get { return _entities; }
            set { _entities = value; }
        }
        #region parsing names
        /// <summary>
        /// Parse name
        /// </summary>
        /// <param name="name"></param>
        /// <returns>Libname</returns>
        static internal string ParseName(ref string name)
        {
            // Splits at the last dot: " work.adder " sets name to "adder" and returns "work". With
            // no dot, or only a leading dot, name stays unchanged and untrimmed and "" is
            // returned.
            string trimedName = name.Trim();
            int lastDot = trimedName.LastIndexOf(".");
            if (lastDot > 0)
            {
                name = trimedName.Substring(lastDot + 1);
                return trimedName.Substring(0, lastDot);
            }
            else
            {
                return "";
            }
        }
        static internal string ParseName(ref string name, string returnIfNull)
        {
            // Same split as the overload above, but returns returnIfNull when there is no usable
            // dot.
            string trimedName = name.Trim();
            int lastDot = trimedName.LastIndexOf(".");
            if (lastDot > 0)
            {
                name = trimedName.Substring(lastDot + 1);
                return trimedName.Substring(0, lastDot);
            }
            else
            {
                return returnIfNull;
            }
        }
        /// <summary>
        /// Concate name add . between fields
        /// </summary>
        /// <param name="nameA"></param>
        /// <param name="nameB"></param>
        /// <returns></returns>
        public static string DotConcateName(string nameA, string nameB, string nameC)
        {
            // Joins the non-empty parts with ".".
            return SignConcateName(nameA, nameB, nameC, ".");
        }
        /// <summary>
        /// Concate name add => between fields
        /// </summary>
        /// <param name="nameA"></param>
        /// <param name="nameB"></param>
        /// <returns></returns>
        public static string AssignConcateName(string nameA, string nameB, string nameC)
        {
            // Joins the non-empty parts with "=>".
            return SignConcateName(nameA, nameB, nameC, "=>");
        }
        /// <summary>
        /// Concate name add "sign" between fields
        /// </summary>
        /// <returns></returns>
        public static string SignConcateName(string nameA, string nameB, string nameC, string sign)
        {
            // Null or empty parts are skipped, with sign placed only between kept parts: ("a", "",
            // "c", ".") gives "a.c", and all empty parts give "".
            string retStr = "";
            if (!string.IsNullOrEmpty(nameA))
            {
                retStr = (nameA);
            }
            if (!string.IsNullOrEmpty(nameB))
            {
                if (!string.IsNullOrEmpty(retStr))
                    retStr += sign;
                retStr += (nameB);
            }
            if (!string.IsNullOrEmpty(nameC))
            {
                if (!string.IsNullOrEmpty(retStr))
                    retStr += sign;
                retStr += (nameC);
            }
            return retStr;
        }
        /// <summary>
        /// ALU_OPER1(31 downto 0) -> ALU_OPER1
        /// return range of string (31 downto 0)
        /// or empty
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ExtractRangeName(ref string str)
        {
            // "ALU_OPER1(31 downto 0)" sets str to "ALU_OPER1" and returns "(31downto0)", because
            // spaces are removed from both parts. A "(" at index 0, or no "(", returns "" and only
            // strips spaces from str. Null or empty input returns "" and leaves str untouched.
            string range = "";
            if (string.IsNullOrEmpty(str))
                return "";
            int index = str.IndexOf('(');
            if (index > 0)
            {
                range = str.Substring(index).Replace(" ", "");
                str = str.Substring(0, index).Replace(" ", "");
            }
            else
            {
                str = str.Replace(" ", "");
                return "";
            }

            return range;
        }
        #endregion



        /// <summary>
        /// Items read in order by parse; filled by AddDesignItem and emptied by RemoveDesignItems.
        /// </summary>
        List<Designitem> designItems = new List<Designitem>();
        /// <summary>
        /// Backing list for Architectures; it starts empty.
        /// </summary>
        private List<ArchitectureDeclaration> _architectures = new List<ArchitectureDeclaration>();
        /// <summary>
        /// Backing list for Entities; it starts empty.
        /// </summary>
        private List<EntityDeclaration> _entities = new List<EntityDeclaration>();

    }
}
