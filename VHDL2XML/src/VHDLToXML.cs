/*
 * Turns VHDL source text into an object model of entities and architectures, then into an XML
 * description with a simple block-diagram layout. Callers queue source texts with AddDesignItem
 * and call Parse, which lexes and parses each text with the vamsCSharp3 ANTLR lexer and parser and
 * walks the tree to fill Entities and Architectures. Parse ends with a PostParse pass over every
 * architecture. PositionDesign and GenerateXML read links that the tree walk here never assigns,
 * such as Connections, EntityInstance and signal endpoints, so the calls go in this order: Parse,
 * then PositionDesign, then GenerateXML. The static helpers split dotted names, join names, strip
 * range suffixes, and evaluate small constant expressions and waveforms with the same parser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Antlr.Runtime.Tree;
using System.IO;
using System.Xml.Linq;
using Antlr.Vhdl;
using Antlr.Runtime;
using System.Drawing;
using SystemC2XML;

namespace VHDL2XML
{
    /// <summary>
    /// One instance holds one run's state: the queued items and the accumulated entity and
    /// architecture lists. Nothing here clears those lists between Parse calls, so a second Parse
    /// on the same instance appends to the results of the first.
    /// </summary>
    public class VHDLToXML
    {
        /// <summary>
        /// Source texts waiting for Parse, processed in insertion order; each keeps its file name
        /// for error messages and its library name as the default library for names without a dot
        /// prefix.
        /// </summary>
        private List<Designitem> designItems = new List<Designitem>();
        /// <summary>
        /// Tree of the design file currently being walked; it is overwritten for every item and is
        /// only read while that item is processed.
        /// </summary>
        private CommonTree dftree = null;
        /// <summary>
        /// Filled by ParseArchitecture in tree order across all files; PostParse, PositionDesign
        /// and GenerateXML all walk this list.
        /// </summary>
        private List<ArchitectureDeclaration> _architectures = new List<ArchitectureDeclaration>();
        /// <summary>
        /// Filled by RecurzParse with one entry per entity declaration, in the order the
        /// declarations appear across all files.
        /// </summary>
        private List<EntityDeclaration> _entities = new List<EntityDeclaration>();
        /// <summary>
        /// Backing field of VHDLCode, which Parse sets to each item's text just before lexing it.
        /// </summary>
        private string _VHDLCode;

        /// <summary>
        /// Adds new design file for parsing.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="libname">library name</param>
        /// <param name="vhdlcode">design file</param>
        public void AddDesignItem(string filename, string libname, string vhdlcode)
        {
            // The source text is stored in the SystemCCode member of Designitem, which is where
            // Parse reads it back from; nothing is lexed or parsed until Parse runs.
            Designitem d = new Designitem();
            d.LibraryName = libname;
            d.SystemCCode = vhdlcode;
            d.FileName = filename;
            designItems.Add(d);
        }

        /// <summary>
        /// Clears the design item list.
        /// </summary>
        public void RemoveDesignItems()
        {
            // Only the queue is emptied; entities and architectures already parsed stay in their
            // lists.
            designItems.Clear();
        }

        /// <summary>
        /// List of architecture descriptions
        /// </summary>
        public List<ArchitectureDeclaration> Architectures
        {
            get { return _architectures; }
            set { _architectures = value; }
        }

        /// <summary>
        /// List of entity descriptions
        /// </summary>
        public List<EntityDeclaration> Entities
        {
            get { return _entities; }
            set { _entities = value; }
        }

        /// <summary>
        /// Parses the design items.
        /// </summary>
        public void Parse()
        {
            // A failure on one item stops the whole run, but entities and architectures from
            // earlier items stay in the lists.
            foreach (Designitem d in designItems)
            {
                VHDLCode = d.SystemCCode;
                try
                {
                    // The whole text is lower-cased before lexing, so every name taken from the
                    // tree (entity, port, instance, signal, library prefix) is lower case,
                    // whatever case the source used.
                    vamsCSharp3Lexer lex = new vamsCSharp3Lexer(
                    new ANTLRStringStream(
                        VHDLCode.ToLower())
                    );

                    CommonTokenStream tokens = new CommonTokenStream(lex);
                    vamsCSharp3Parser parser = new vamsCSharp3Parser(tokens);
                    // design_file is the start rule; its Tree is the root handed to RecurzParse
                    // with depth 0 and an empty package name.
                    vamsCSharp3Parser.design_file_return dfstart = parser.design_file();
                    dftree = dfstart.Tree;
                    // The package argument is never changed on the way down, so every entity and
                    // component created from this walk gets an empty PackageName.
                    RecurzParse(0, d.FileName, d.LibraryName, "", dftree);
                }
                catch (Exception e)
                {
                    // Any exception from lexing, parsing or the tree walk, including the
                    // missing-component error from ParseArchitecture, is rethrown as a plain
                    // Exception that carries the file name and the original message text only.
                    throw new Exception(
                        "Could not parse file: " + d.FileName + " " + e.Message);
                }
            }


            // PostParse runs only after every queued file has been walked, so each architecture
            // receives the complete architecture and entity lists and can refer to units declared
            // in files added after its own.
            foreach (ArchitectureDeclaration ad in Architectures)
                ad.PostParse(Architectures, Entities);
        }

        /// <summary>
        /// Recurz parse.
        /// </summary>
        /// <param name="hlbka"></param>
        /// <param name="file"></param>
        /// <param name="library"></param>
        /// <param name="package"></param>
        /// <param name="tree"></param>
        private void RecurzParse(int hlbka, string file, string library, string package, ITree tree)
        {
            // Searches the file tree for design units. Entity declarations become
            // EntityDeclaration objects, architecture bodies go to ParseArchitecture, and package
            // declarations and bodies are skipped together with everything inside them. Any other
            // node only counts as a container: its children are searched while hlbka is below 6.
            // With the root at 0, a unit nested deeper than six levels is never found.
            if (tree.Type == VHDLLexer.ENTITY_DECLARATION) //Entity
            {
                // ParseEntity is only reached with ENTITY_DECLARATION nodes, so it never returns
                // null here.
                Entities.Add(ParseEntity(file, library, package, tree));
            }
            else if (tree.Type == VHDLLexer.PACKAGE_BODY)
                return;
            else if (tree.Type == VHDLLexer.PACKAGE_DECLARATION)
                return;
            else if (tree.Type == VHDLLexer.ARCHITECTURE_BODY)  //Architecture
            {
                // ParseArchitecture adds the new architecture to Architectures itself; this walk
                // does not descend any further into the body.
                ParseArchitecture(file, library, package, tree, 0, null);
            }
            else if (hlbka < 6)
            {
                // hlbka grows by one per level; the same file, library and package values are
                // passed to every child.
                for (int i = 0; i < tree.ChildCount; i++)
                    RecurzParse(hlbka + 1, file, library, package, tree.GetChild(i));
            }
        }

        /// <summary>
        /// Parses the architecture.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="library"></param>
        /// <param name="package"></param>
        /// <param name="tree"></param>
        /// <param name="hlbka"></param>
        /// <param name="architecture"></param>
        private void ParseArchitecture(string file, string library, string package, ITree tree, int hlbka, ArchitectureDeclaration architecture)
        {
            // temp is reused as the in-out argument of ParseName, which rewrites it to the part
            // after the last dot when a prefix is present.
            string temp;

            // Only the body node creates a new ArchitectureDeclaration; each recursive call below
            // it receives that object as the architecture argument. Child 0 is the architecture
            // name and child 1 the entity name, which may carry a library prefix.
            if (tree.Type == VHDLLexer.ARCHITECTURE_BODY)
            {
                architecture = new ArchitectureDeclaration();
                architecture.ArchitectureName = GrammarTreeToString.ToMyString(tree.GetChild(0));
                architecture.ArchitectureLibraryName = library;
                temp = GrammarTreeToString.ToMyString(tree.GetChild(1));
                architecture.EntityName = temp;
                // EntityName is assigned before the split, so for 'work.adder' it keeps the full
                // text 'work.adder', while ParseName returns 'work' as the library. With no dot,
                // the file's library is used.
                architecture.EntityLibraryName = ParseName(ref temp, library);
                architecture.ComponentDeclarations = new List<ComponentDeclaration>();
                architecture.Signals = new List<Signal>();
                architecture.ComponentConfigSpecifications = new List<ComponentConfigSpec>();
                // The body node matches none of the branches below, so control falls through to
                // the recursive descent at the end, carrying this new architecture.
                Architectures.Add(architecture);
            }

            // Declarations and specifications are appended as the walk reaches them. A component
            // declaration or configuration specification is therefore visible only to
            // instantiations that come after it in tree order.
            if (tree.Type == VHDLLexer.COMPONENT_DECLARATION)  //Component declaration
            {
                // The component's library is the library of the file that contains the
                // architecture.
                architecture.ComponentDeclarations.Add(ParserComponent(file, library, package, tree));
            }
            else if (tree.Type == VHDLLexer.SIGNAL_DECLARATION)  //Architecture declarations
            {
                // A declaration such as 'signal a, b : bit' adds two Signal entries.
                architecture.Signals.AddRange(ParseSignalDeclaration(tree));
            }
            else if (tree.Type == VHDLLexer.CONFIGURATION_SPECIFICATION) //configuration specification
            {
                // Specifications are stored per architecture and are consulted only by later
                // component instantiations in this same architecture.
                architecture.ComponentConfigSpecifications.AddRange(ParseComponentConfigSpecification(tree, library));

            }
            else if (tree.Type == VHDLLexer.CONDITIONAL_SIGNAL_ASSINMENT) //concurent static signal assignment
            {
                // The conditional assignment subtree is stored as is, without interpretation. This
                // method does not create the list (nor Instances), so the ArchitectureDeclaration
                // has to provide it.
                architecture.ConditionalSignalAssigments.Add(tree);
            }
            else if (tree.Type == VHDLLexer.COMPONENT_INSTANTIATION_STATEMENT) //component (entity) instantiation statement
            {
                // Child 0 is the instance label and child 1 is the instantiated-unit node. The
                // unit node's first child tells the form: an ENTITY keyword, a CONFIGURATION
                // keyword, a COMPONENT keyword, or the component name itself.
                ITree inst = tree.GetChild(1).GetChild(0);

                if (inst.Type == VHDLLexer.ENTITY)
                {
                    Entity_Component_Instance eci = new Entity_Component_Instance();
                    eci.InstanceName = GrammarTreeToString.ToMyString(tree.GetChild(0));
                    eci.IsComponentInstance = false;
                    eci.VHDLPortMap = null;

                    // Child 1 of the unit node is the entity name and an optional child 2 is the
                    // architecture name. Both are split by ParseName after being stored, so
                    // 'lib.ent' stays the full name with 'lib' as its library.
                    temp = GrammarTreeToString.ToMyString(tree.GetChild(1).GetChild(1));
                    eci.EntityName = temp;
                    eci.EntityLibraryName = ParseName(ref temp, library);
                    if (tree.GetChild(1).ChildCount > 2)
                    {
                        temp = GrammarTreeToString.ToMyString(tree.GetChild(1).GetChild(2));
                        eci.ArchitectureName = temp;
                        eci.ArchitectureLibraryName = ParseName(ref temp, library);
                    }


                    // If several port map children exist, the last one wins because the loop does
                    // not stop at a match. Without a port map, VHDLPortMap stays null.
                    for (int i = 0; i < tree.ChildCount; i++)
                    {
                        if (tree.GetChild(i).Type == VHDLLexer.PORT_MAP_ASPECT)
                            eci.VHDLPortMap = tree.GetChild(i);
                    }
                    // Entity instances keep no ComponentInstance and take their binding only from
                    // the instantiation text; no configuration specification is applied to them.
                    architecture.Instances.Add(eci);
                }
                else if (inst.Type == VHDLLexer.CONFIGURATION)
                {
                }
                else
                {
                    // Component instantiation: the instance is tied to an earlier component
                    // declaration, then bound to an entity and architecture through the
                    // configuration specifications seen so far.
                    Entity_Component_Instance eci = new Entity_Component_Instance();
                    eci.InstanceName = GrammarTreeToString.ToMyString(tree.GetChild(0));

                    // A plain component instantiation carries the component name directly. The
                    // "component" keyword form carries it as the second child of the unit node.
                    if (inst.Type == VHDLLexer.COMPONENT)
                        eci.ComponentName = GrammarTreeToString.ToMyString(tree.GetChild(1).GetChild(1));
                    else
                        eci.ComponentName = GrammarTreeToString.ToMyString(inst);
                    eci.IsComponentInstance = true;
                    eci.VHDLPortMap = null;
                    eci.ComponentInstance = null;

                    // The lookup ignores case, searches only this architecture's own declarations
                    // and takes the first name that matches.
                    for (int i = 0; i < architecture.ComponentDeclarations.Count; i++)
                    {
                        if (String.Compare(architecture.ComponentDeclarations[i].Name, eci.ComponentName, true) == 0)
                        {
                            eci.ComponentInstance = architecture.ComponentDeclarations[i];
                            break;
                        }
                    }

                    // Without a matching declaration the whole file fails; Parse adds the file
                    // name to this message.
                    if (eci.ComponentInstance == null)
                        throw new Exception("Can not create instance from component with the name: " + eci.ComponentName + ". Could not find the declaration of the component. If it is an entity name, please add the word ENTITY in front of the entity name " + eci.ComponentName + ".");

                    // Binding priority: a specification naming this instance, or one for ALL
                    // instances of the component, binds directly. An OTHERS specification,
                    // remembered in kde, is used only when neither matched. The loop never stops
                    // early, so a later direct match overwrites an earlier one, and kde keeps the
                    // last OTHERS entry.
                    int kde = -1;
                    bool found = false;
                    for (int i = 0; i < architecture.ComponentConfigSpecifications.Count; i++)
                    {
                        if (architecture.ComponentConfigSpecifications[i].ComponentName.ToLower() == eci.ComponentName.ToLower())
                        {
                            if (architecture.ComponentConfigSpecifications[i].ConfigurationFor == ConfigurationFor.SpecificComponent)
                            {
                                if (eci.InstanceName.ToLower() == architecture.ComponentConfigSpecifications[i].InstanceName.ToLower())
                                {
                                    //postnp component sa neberie ani v jednej architekture
                                    eci.EntityName = architecture.ComponentConfigSpecifications[i].EntityName;
                                    eci.EntityLibraryName = architecture.ComponentConfigSpecifications[i].EntityLibraryName;
                                    eci.ArchitectureName = architecture.ComponentConfigSpecifications[i].ArchitectureName;
                                    eci.ArchitectureLibraryName = architecture.ComponentConfigSpecifications[i].ArchitectureLibraryName;
                                    found = true;

                                }
                            }
                            else if (architecture.ComponentConfigSpecifications[i].ConfigurationFor == ConfigurationFor.ALL)
                            {
                                if (eci.ComponentName.ToLower() == architecture.ComponentConfigSpecifications[i].ComponentName.ToLower())
                                {
                                    eci.EntityName = architecture.ComponentConfigSpecifications[i].EntityName;
                                    eci.EntityLibraryName = architecture.ComponentConfigSpecifications[i].EntityLibraryName;
                                    eci.ArchitectureName = architecture.ComponentConfigSpecifications[i].ArchitectureName;
                                    eci.ArchitectureLibraryName = architecture.ComponentConfigSpecifications[i].ArchitectureLibraryName;
                                    found = true;
                                }
                            }
                            else if (architecture.ComponentConfigSpecifications[i].ConfigurationFor == ConfigurationFor.OTHERS)
                            {
                                kde = i;
                            }
                        }

                    }
                    // With no applicable specification, the component name becomes the entity
                    // name, in the file's library or in the library before a dot. The architecture
                    // name and library are not assigned on this path.
                    if (!found)
                    {
                        if (kde > -1)
                        {
                            eci.EntityName = architecture.ComponentConfigSpecifications[kde].EntityName;
                            eci.EntityLibraryName = architecture.ComponentConfigSpecifications[kde].EntityLibraryName;
                            eci.ArchitectureName = architecture.ComponentConfigSpecifications[kde].ArchitectureName;
                            eci.ArchitectureLibraryName = architecture.ComponentConfigSpecifications[kde].ArchitectureLibraryName;
                        }
                        else
                        {
                            temp = eci.ComponentName;
                            eci.EntityName = temp;
                            eci.EntityLibraryName = ParseName(ref temp, library);
                        }
                    }

                    // As in the entity form, the last port map child is the one kept.
                    for (int i = 0; i < tree.ChildCount; i++)
                    {
                        if (tree.GetChild(i).Type == VHDLLexer.PORT_MAP_ASPECT)
                        {
                            eci.VHDLPortMap = tree.GetChild(i);
                        }
                    }
                    architecture.Instances.Add(eci);
                }
            }
            else if (hlbka < 6)
            {
                // Descent stops at depth 6 below the architecture body, counted from 0 at the body
                // itself, so statements nested deeper than that are not seen.
                for (int i = 0; i < tree.ChildCount; i++)
                    ParseArchitecture(file, library, package, tree.GetChild(i), hlbka + 1, architecture);
            }
        }

        /// <summary>
        /// Parses the component (entity) configuration specifiation.
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="library"></param>
        /// <returns></returns>
        private List<ComponentConfigSpec> ParseComponentConfigSpecification(ITree tree, string library)
        {
            // Turns one configuration specification into one or more ComponentConfigSpec entries.
            // Child 1 holds the binding indication. Child 0 is the component specification: its
            // first child is the instantiation list (OTHERS, ALL or instance labels) and its
            // second child is the component name. Any other node type returns null; the only
            // caller passes this node type alone.
            List<ComponentConfigSpec> ccl = new List<ComponentConfigSpec>();
            if (tree.Type == VHDLLexer.CONFIGURATION_SPECIFICATION)
            {
                string eName = "";
                string aName = "";
                string ePackage = "";
                string compName;
                string aPackage = "";
                // Only the 'entity' form of the binding indication is read. For any other form,
                // the entity and architecture names and libraries stay empty strings in every
                // entry produced.
                ITree inst = tree.GetChild(1).GetChild(0);
                //prva cast asociaciacneho zoznamu
                if (inst.Type == VHDLLexer.BINDING_INDICATION)
                {
                    if (inst.GetChild(0).Type == VHDLLexer.ENTITY)
                    {
                        eName = GrammarTreeToString.ToMyString(inst.GetChild(1));

                        // Here the stored name is only the part after the dot: 'lib.ent' leaves
                        // eName 'ent' and ePackage 'lib'. Without a dot the file's library is
                        // used.
                        ePackage = ParseName(ref eName, library);
                        if (inst.ChildCount > 2)
                        {
                            aName = GrammarTreeToString.ToMyString(inst.GetChild(2));
                            aPackage = ParseName(ref aName, library);
                        }
                    }
                }


                //druha cas - nazvy komp v arch
                compName = GrammarTreeToString.ToMyString(tree.GetChild(0).GetChild(1));
                //tretia cast - druh kon
                ITree type = tree.GetChild(0).GetChild(0).GetChild(0);
                // OTHERS and ALL each produce a single entry without an instance name; any other
                // first child is treated as part of a label list.
                if (type.Type == VHDLLexer.OTHERS)
                {
                    ComponentConfigSpec c = new ComponentConfigSpec();
                    c.ConfigurationFor = ConfigurationFor.OTHERS;
                    c.ArchitectureName = aName;
                    c.ArchitectureLibraryName = aPackage;
                    c.ComponentName = compName;
                    c.EntityName = eName;
                    c.EntityLibraryName = ePackage;
                    ccl.Add(c);
                }
                else if (type.Type == VHDLLexer.ALL)
                {
                    ComponentConfigSpec c = new ComponentConfigSpec();
                    c.ConfigurationFor = ConfigurationFor.ALL;
                    c.ArchitectureName = aName;
                    c.ArchitectureLibraryName = aPackage;
                    c.ComponentName = compName;
                    c.EntityName = eName;
                    c.EntityLibraryName = ePackage;
                    ccl.Add(c);
                }
                else
                {
                    // For a label list the code steps back up to the instantiation list so that
                    // each child is one label. 'for u1, u2 : comp use ...' yields two
                    // SpecificComponent entries sharing the same binding.
                    type = tree.GetChild(0).GetChild(0);
                    for (int i = 0; i < type.ChildCount; i++)
                    {
                        ComponentConfigSpec c = new ComponentConfigSpec();
                        c.ConfigurationFor = ConfigurationFor.SpecificComponent;
                        c.ArchitectureName = aName;
                        c.ArchitectureLibraryName = aPackage;
                        c.ComponentName = compName;
                        c.EntityName = eName;
                        c.EntityLibraryName = ePackage;
                        c.InstanceName = GrammarTreeToString.ToMyString(type.GetChild(i));
                        ccl.Add(c);
                    }
                }

                return ccl;
            }
            return null;

        }

        /// <summary>
        /// Parses the Signal Declaration.
        /// </summary>
        /// <param name="tree"></param>
        /// <returns></returns>
        private List<Signal> ParseSignalDeclaration(ITree tree)
        {
            // Builds one Signal per declared name. Child 0 is the name list and child 1 the
            // subtype indication; a default value, when present, is the last child, at index 2 or
            // 3.
            List<Signal> l = new List<Signal>();
            if (tree.Type == VHDLLexer.SIGNAL_DECLARATION)
            {
                // The rendered subtype text is the Type string that GenerateXML later searches for
                // 'downto' when it orders bit concatenations.
                string sType = GrammarTreeToString.ToMyString2(tree.GetChild(1));

                //calculate pin(s) count
                int pinsCount = 0;
                // A subtype node with four children is read as carrying a range whose bounds are
                // children 0 and 2 of its third child. The count is the bound difference plus one
                // in either direction: '7 downto 0' gives 1 + |7 - 0| = 8, and '0 to 3' gives 4.
                // Bounds that are not integer literals make Int32.Parse throw, which fails the
                // whole file.
                if (tree.GetChild(1).GetChild(0).ChildCount == 4)
                    pinsCount = 1 + Math.Abs(Int32.Parse(GrammarTreeToString.ToMyString2(tree.GetChild(1).GetChild(0).GetChild(2).GetChild(0)))
                       - Int32.Parse(GrammarTreeToString.ToMyString2(tree.GetChild(1).GetChild(0).GetChild(2).GetChild(2))));
                else
                    pinsCount = 1;

                // With no default value the string stays empty. && binds tighter than ||, so each
                // child-count case is paired with its own index check.
                string sVal = "";
                if (tree.ChildCount == 3 && tree.GetChild(2).Type == VHDLLexer.SIGNAL_VALUE || tree.ChildCount == 4 && tree.GetChild(3).Type == VHDLLexer.SIGNAL_VALUE)
                    sVal = GrammarTreeToString.ToMyString2(tree.GetChild(tree.ChildCount - 1));

                ITree sNames = tree.GetChild(0);
                for (int i = 0; i < sNames.ChildCount; i++)
                {
                    Signal s = new Signal();
                    // Every name in the list shares the same type, trimmed default value and pin
                    // count.
                    s.Name = GrammarTreeToString.ToMyString(sNames.GetChild(i));
                    s.Type = sType;
                    s.signalvalue = sVal.Trim();
                    s.pinCount = pinsCount;
                    l.Add(s);
                }
                return l;
            }
            // For a node of another type this returns an empty list rather than null, unlike the
            // other parse helpers.
            return l;

        }

        /// <summary>
        /// Parses the component declaration.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="library"></param>
        /// <param name="package"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        private ComponentDeclaration ParserComponent(string file, string library, string package, ITree tree)
        {
            // Child 0 is the component name, and each direct INTERFACE_LIST child contributes
            // ports through ParseInterfaceSignal. Any other node type returns null.
            if (tree.Type == VHDLLexer.COMPONENT_DECLARATION) //Component
            {
                ComponentDeclaration cd = new ComponentDeclaration();
                cd.LibraryName = library;
                cd.PackageName = package;
                cd.Name = GrammarTreeToString.ToMyString(tree.GetChild(0));
                cd.Ports = new List<EntityPort>();
                for (int i = 0; i < tree.ChildCount; i++)
                {
                    //ports
                    if (tree.GetChild(i).Type == VHDLLexer.INTERFACE_LIST)
                    {
                        cd.Ports.AddRange(ParseInterfaceSignal(tree.GetChild(i)));
                    }
                }
                return cd;
            }
            return null;
        }

        /// <summary>
        /// Parses the interface signal.
        /// </summary>
        /// <param name="tree"></param>
        /// <returns></returns>
        private List<EntityPort> ParseInterfaceSignal(ITree tree)
        {
            // Recursively collects ports. On an INTERFACE_SIGNAL_DECLARATION it reads the subtype
            // and mode, then creates one EntityPort per identifier of the first ID_LIST child. Any
            // other node is searched through all its children, so an interface list or any wrapper
            // around declarations can be passed in.
            List<EntityPort> l = new List<EntityPort>();
            if (tree.Type == VHDLLexer.INTERFACE_SIGNAL_DECLARATION)
            {
                // Defaults apply when a child is missing: no mode means IN, and no subtype leaves
                // type 'unknown' with pinCount 0.
                portDirection d = portDirection.IN;
                string sType = "unknown";
                int pinsCount = 0;
                //first get direction and type
                for (int i = 0; i < tree.ChildCount; i++)
                {
                    if (tree.GetChild(i).Type == VHDLLexer.SIGNAL_SUBTYPE_INDICATION)
                    {
                        sType = GrammarTreeToString.ToMyString2(tree.GetChild(i));
                        // Same range rule as for signals: 'std_logic_vector(3 downto 0)' gives 1 +
                        // |3 - 0| = 4 pins, and a scalar subtype gives 1.
                        if (tree.GetChild(i).GetChild(0).ChildCount == 4)
                            pinsCount = 1 + Math.Abs(Int32.Parse(GrammarTreeToString.ToMyString2(tree.GetChild(i).GetChild(0).GetChild(2).GetChild(0)))
                        - Int32.Parse(GrammarTreeToString.ToMyString2(tree.GetChild(i).GetChild(0).GetChild(2).GetChild(2))));
                        else
                            pinsCount = 1;
                    }
                    else if (tree.GetChild(i).Type == VHDLLexer.PORT_MODE_INDICATION)
                    {
                        // The mode keyword is the first child of the mode node; an unrecognised
                        // keyword leaves the direction already set (IN unless an earlier mode
                        // child changed it).
                        int mode = tree.GetChild(i).GetChild(0).Type;
                        if (mode == VHDLLexer.IN)
                        {
                            d = portDirection.IN;
                            continue;
                        }
                        else if (mode == VHDLLexer.OUT)
                        {
                            d = portDirection.OUT;
                            continue;
                        }
                        else if (mode == VHDLLexer.INOUT)
                        {
                            d = portDirection.INOUT;
                            continue;
                        }
                        else if (mode == VHDLLexer.BUFFER)
                        {
                            d = portDirection.BUFFER;
                            continue;
                        }
                        else if (mode == VHDLLexer.LINKAGE)
                        {
                            d = portDirection.LINKAGE;
                            continue;
                        }
                    }
                }

                for (int i = 0; i < tree.ChildCount; i++)
                {
                    // Direction, type and pin count are read in the first loop, before any port is
                    // built, so their child order relative to the identifiers does not matter. 'a,
                    // b : in bit' yields ports a and b.
                    if (tree.GetChild(i).Type == VHDLLexer.ID_LIST)
                    {
                        ITree ids = tree.GetChild(i);
                        //now process all the id's
                        for (int j = 0; j < ids.ChildCount; j++)
                        {
                            EntityPort ep = new EntityPort();
                            ep.Name = GrammarTreeToString.ToMyString(ids.GetChild(j));
                            ep.Direction = d;
                            ep.Type = sType;
                            ep.pinCount = pinsCount;
                            l.Add(ep);
                        }
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < tree.ChildCount; i++)
                {
                    l.AddRange(ParseInterfaceSignal(tree.GetChild(i)));
                }
            }

            return l;
        }

        /// <summary>
        /// parse entity declaration.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="library"></param>
        /// <param name="package"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        private EntityDeclaration ParseEntity(string file, string library, string package, ITree tree)
        {
            // Child 0 is the entity name and child 1 the entity header. Each INTERFACE_LIST
            // directly under the header is handed to ParseInterfaceSignal, which recurses to reach
            // the individual declarations. Any other node type returns null.
            if (tree.Type == VHDLLexer.ENTITY_DECLARATION) //Entity
            {
                EntityDeclaration e = new EntityDeclaration();
                e.Name = GrammarTreeToString.ToMyString(tree.GetChild(0));
                e.LibraryName = library;
                e.PackageName = package;

                e.Ports = new List<EntityPort>();
                ITree entityHeader = tree.GetChild(1);
                for (int i = 0; i < entityHeader.ChildCount; i++)
                {
                    //ports
                    if (entityHeader.GetChild(i).Type == VHDLLexer.INTERFACE_LIST)
                    {
                        e.Ports.AddRange(ParseInterfaceSignal(entityHeader.GetChild(i)));
                    }
                }

                return e;
            }
            return null;
        }

        /// <summary>
        /// Holds the text of the item being parsed; after Parse it holds the last queued item's
        /// text.
        /// </summary>
        public string VHDLCode
        {
            get { return _VHDLCode; }
            set { _VHDLCode = value; }
        }

        /// <summary>
        /// Generates the XML.
        /// </summary>
        /// <returns>string xml</returns>
        public XDocument GenerateXML()
        {
            // Produces a VHDLProject document with one Architecture element per parsed
            // architecture, in list order. Structural architectures get laid-out ports, instances,
            // connections and signals. The others get ports without coordinates, signals, and a
            // Position element of -1 values. Values come from each architecture's opv lookup,
            // where an empty string means no value and pin -1 is used for the value written
            // without a pin attribute.
            List<XElement> l = new List<XElement>();
            for (int archcount = 0; archcount < Architectures.Count; archcount++)
            {
                if (Architectures[archcount].IsStructure == true)
                {
                    List<XElement> leports = new List<XElement>();

                    // Top-level ports (and the GLOBAL connection ports below) are written only
                    // when the architecture is linked to its entity; otherwise VHDLPorts stays
                    // empty.
                    if (Architectures[archcount].EntityReference != null)
                    {
                        // HEnes and HSnes are separate vertical cursors for the two port columns.
                        // Both start at 30 and step 20 per port, so the first port in a column
                        // lands at y = 50 and the next at 70.
                        int HEnes = 30; int HSnes = 30; int hnes; int wnes;
                        portDirection eportDir;
                        EAnchor eanchr;

                        for (int u = 0; u < Architectures[archcount].EntityReference.Ports.Count; u++)
                        {
                            // The anchor attribute comes from the direction: IN faces Right and
                            // OUT, BUFFER, INOUT and LINKAGE face Left. Any other direction keeps
                            // the port's stored anchor.
                            eportDir = Architectures[archcount].EntityReference.Ports[u].Direction;
                            eanchr = Architectures[archcount].EntityReference.Ports[u].Anchor;


                            if (Architectures[archcount].EntityReference.Ports[u].Direction == portDirection.IN)
                            {
                                eportDir = portDirection.IN;
                                eanchr = EAnchor.Right;
                            }
                            else if (Architectures[archcount].EntityReference.Ports[u].Direction == portDirection.OUT)
                            {
                                eportDir = portDirection.OUT;
                                eanchr = EAnchor.Left;
                            }
                            else if (Architectures[archcount].EntityReference.Ports[u].Direction == portDirection.BUFFER)
                            {
                                eanchr = EAnchor.Left;
                            }
                            else if (Architectures[archcount].EntityReference.Ports[u].Direction == portDirection.INOUT)
                            {
                                eanchr = EAnchor.Left;
                            }
                            else if (Architectures[archcount].EntityReference.Ports[u].Direction == portDirection.LINKAGE)
                            {
                                eanchr = EAnchor.Left;
                            }

                            // The column is chosen from the stored anchor set by PositionDesign
                            // (IN ports Left), not from eanchr. Left ports sit at x = 50; the
                            // others sit at MaxLeft, the x just right of all instance columns.
                            if (Architectures[archcount].EntityReference.Ports[u].Anchor == EAnchor.Left)
                            {
                                HEnes += 20;
                                hnes = HEnes;
                                wnes = 50;
                            }
                            else
                            {
                                HSnes += 20;
                                hnes = HSnes;
                                wnes = Architectures[archcount].MaxLeft;
                            }

                            // Diagram ports are always 20 by 10; the pin count is written so
                            // readers can expand vectors.
                            XElement portElement = new XElement("Port", new XAttribute("anchor", eanchr.ToMyString()), new XAttribute("x", wnes.ToString()), new XAttribute("y", hnes.ToString()), new XAttribute("width", "20"), new XAttribute("height", "10"), new XElement("PortName", Architectures[archcount].EntityReference.Ports[u].Name), new XElement("PortMode", eportDir.ToMyString()), new XElement("PortType", Architectures[archcount].EntityReference.Ports[u].Type), new XElement("PortPinCount", Architectures[archcount].EntityReference.Ports[u].pinCount));

                            // Each pin with its own value gets a PortValue with a pin attribute.
                            // If an OUT port has only a whole-port value made of one word, such as
                            // 'q', pin 2 gets ' q(2) '; a whole value containing spaces adds
                            // nothing for that pin.
                            if (Architectures[archcount].EntityReference.Ports[u].pinCount > 1)
                            {
                                for (int e = 0; e < Architectures[archcount].EntityReference.Ports[u].pinCount; e++)
                                {
                                    if (Architectures[archcount].opv.GetValueOf(Architectures[archcount].EntityReference.Ports[u].Name, e) != "")
                                    {
                                        portElement.Add(new XElement("PortValue", new XAttribute("pin", e), Architectures[archcount].opv.GetValueOf(Architectures[archcount].EntityReference.Ports[u].Name, e)));
                                    }
                                    else if (Architectures[archcount].opv.GetValueOf(Architectures[archcount].EntityReference.Ports[u].Name, -1) != "")
                                    {
                                        if (Architectures[archcount].EntityReference.Ports[u].Direction == portDirection.OUT)
                                        {
                                            string mstr = Architectures[archcount].opv.GetValueOf(Architectures[archcount].EntityReference.Ports[u].Name, -1).Trim();
                                            if (mstr.Split(' ').Length == 1)
                                            {
                                                portElement.Add(new XElement("PortValue", new XAttribute("pin", e), " " + mstr + "(" + e + ") "));
                                            }
                                        }
                                    }
                                }
                            }
                            // The whole-port value, if any, is added without a pin attribute.
                            // Otherwise a multi-pin OUT port gets a concatenation of its own bits:
                            // a 4-pin 'y' of a downto type gives ' y(3) & y(2) & y(1) & y(0) ',
                            // and any other type gives ' y(0) & y(1) & y(2) & y(3) '.
                            if (Architectures[archcount].opv.GetValueOf(Architectures[archcount].EntityReference.Ports[u].Name, -1) != "")
                                portElement.Add(new XElement("PortValue", Architectures[archcount].opv.GetValueOf(Architectures[archcount].EntityReference.Ports[u].Name, -1)));
                            else if (Architectures[archcount].EntityReference.Ports[u].pinCount > 1 && Architectures[archcount].EntityReference.Ports[u].Direction == portDirection.OUT)
                            {
                                string tstr = "";
                                String ppstr = Architectures[archcount].EntityReference.Ports[u].Name;

                                for (int gc = 0; gc < Architectures[archcount].EntityReference.Ports[u].pinCount; gc++)
                                {
                                    if (Architectures[archcount].EntityReference.Ports[u].Type.Contains("downto"))
                                    {
                                        tstr += ppstr + "(" + (Architectures[archcount].EntityReference.Ports[u].pinCount - gc - 1) + ")";
                                    }
                                    else
                                    {
                                        tstr += ppstr + "(" + gc + ")";
                                    }

                                    if (gc < Architectures[archcount].EntityReference.Ports[u].pinCount - 1)
                                        tstr += " & ";
                                }
                                portElement.Add(new XElement("PortValue", " " + tstr + " "));
                            }

                            leports.Add(portElement);
                        }
                        // Connections on GLOBAL ports add extra diagram ports that share the two
                        // cursors above. Right-anchored ones go at x = 140, the others at MaxLeft.
                        foreach (Connection c in Architectures[archcount].Connections)
                        {
                            if (c.Port.Direction == portDirection.GLOBAL)
                            {
                                if (c.Port.Anchor == EAnchor.Right)
                                {
                                    HEnes += 20;
                                    hnes = HEnes;
                                    wnes = 140;
                                }
                                else
                                {
                                    HSnes += 20;
                                    hnes = HSnes;
                                    wnes = Architectures[archcount].MaxLeft;
                                }

                                XElement epuv = new XElement("Port", new XAttribute("anchor", c.Port.Anchor.ToMyString()), new XAttribute("x", wnes.ToString()), new XAttribute("y", hnes.ToString()), new XAttribute("width", "20"), new XAttribute("height", "10"), new XElement("PortName", c.Port.Name), new XElement("PortMode", c.Port.Direction.ToMyString()));

                                // The value is the port name with single and double quotes
                                // removed, padded with one space on each side.
                                epuv.Add(new XElement("PortValue", " " + c.Port.Name.Replace("'", "").Replace("\"", "").Trim() + " "));
                                leports.Add(epuv);
                            }
                        }
                    }
                    // Instance elements take their rectangle from PositionDesign. Their ports come
                    // from the bound entity's port list, not from the instance's own Ports copy,
                    // and opv keys for them take the form 'instance.port'.
                    List<XElement> li = new List<XElement>();
                    for (int instn = 0; instn < Architectures[archcount].Instances.Count; instn++)
                    {
                        List<XElement> leports2 = new List<XElement>();

                        foreach (EntityPort epx in Architectures[archcount].Instances[instn].EntityInstance.Ports)
                        {
                            XElement instancePortElement = new XElement("Port", new XAttribute("anchor", epx.Anchor.ToMyString()), new XAttribute("x", epx.Position.X.ToString()), new XAttribute("y", epx.Position.Y.ToString()), new XAttribute("width", epx.Position.Width.ToString()), new XAttribute("height", epx.Position.Height.ToString()), new XElement("PortName", epx.Name), new XElement("PortMode", epx.Direction.ToMyString()), new XElement("PortType", epx.Type), new XElement("PortPinCount", epx.pinCount));
                            if (epx.pinCount > 1)
                            {
                                for (int e = 0; e < epx.pinCount; e++)
                                {
                                    if (Architectures[archcount].opv.GetValueOf(Architectures[archcount].Instances[instn].InstanceName + "." + epx.Name, e) != "")
                                    {
                                        instancePortElement.Add(new XElement("PortValue", new XAttribute("pin", e), Architectures[archcount].opv.GetValueOf(Architectures[archcount].Instances[instn].InstanceName + "." + epx.Name, e)));
                                    }
                                }
                            }
                            // Same value rules as for top-level ports, with two differences: the
                            // bit concatenation is built for every multi-pin instance port,
                            // whatever its direction, and it uses the prefixed name, for example '
                            // u1.d(1) & u1.d(0) '.
                            if (Architectures[archcount].opv.GetValueOf(Architectures[archcount].Instances[instn].InstanceName + "." + epx.Name, -1) != "")
                                instancePortElement.Add(new XElement("PortValue", Architectures[archcount].opv.GetValueOf(Architectures[archcount].Instances[instn].InstanceName + "." + epx.Name, -1)));
                            else
                            {
                                if (epx.pinCount > 1)
                                {
                                    string tstr = "";
                                    String ppstr = Architectures[archcount].Instances[instn].InstanceName + "." + epx.Name;

                                    for (int gc = 0; gc < epx.pinCount; gc++)
                                    {
                                        if (epx.Type.Contains("downto"))
                                        {
                                            tstr += ppstr + "(" + (epx.pinCount - gc - 1) + ")";
                                        }
                                        else
                                        {
                                            tstr += ppstr + "(" + gc + ")";
                                        }

                                        if (gc < epx.pinCount - 1)
                                            tstr += " & ";
                                    }
                                    instancePortElement.Add(new XElement("PortValue", " " + tstr + " "));
                                }
                            }
                            leports2.Add(instancePortElement);
                        }

                        // Both PackageName attributes are written empty; the library and names
                        // come from the binding resolved in ParseArchitecture.
                        li.Add(new XElement("EntityInstance", new XAttribute("x", Architectures[archcount].Instances[instn].Position.X.ToString()), new XAttribute("y", Architectures[archcount].Instances[instn].Position.Y.ToString()), new XAttribute("width", Architectures[archcount].Instances[instn].Position.Width.ToString()), new XAttribute("height", Architectures[archcount].Instances[instn].Position.Height.ToString()), new XElement("InstanceName", Architectures[archcount].Instances[instn].InstanceName), new XElement("EntityName", new XAttribute("PackageName", ""), new XAttribute("LibraryName", Architectures[archcount].Instances[instn].EntityLibraryName), Architectures[archcount].Instances[instn].EntityName), new XElement("ArchitectureName", new XAttribute("PackageName", ""), new XAttribute("LibraryName", Architectures[archcount].Instances[instn].ArchitectureLibraryName), Architectures[archcount].Instances[instn].ArchitectureName), new XElement("VHDLPorts", leports2.ToArray())));
                    }
                    // Each connection lists its endpoints in To. For a connection from an IN
                    // top-level port, the top-level port is the source and each endpoint a target.
                    // For every other direction, the endpoints become sources feeding the
                    // top-level port. An empty InstanceEntityName marks the top-level entity.
                    List<XElement> los = new List<XElement>();
                    foreach (Connection c in Architectures[archcount].Connections)
                    {
                        if (c.Port.Direction == portDirection.IN)
                        {
                            foreach (PortReference p in c.To)
                            {
                                string full_name = "";

                                // A non-null ObjectReference that is not an
                                // Entity_Component_Instance makes this cast throw
                                // InvalidCastException.
                                if (p.ObjectReference != null)
                                {
                                    full_name = ((Entity_Component_Instance)p.ObjectReference).InstanceName;
                                }

                                los.Add(new XElement("VHDLConnection", new XAttribute("Name", ""), new XElement("PortFrom", new XAttribute("InstanceEntityName", ""), new XAttribute("portName", c.Port.Name), new XAttribute("portRangeName", c.RangeName)), new XElement("PortTo", new XAttribute("InstanceEntityName", full_name), new XAttribute("portName", p.Port.Name), new XAttribute("portRangeName", p.RangeName))));
                            }
                        }
                        else
                        {
                            foreach (PortReference p in c.To)
                            {
                                string full_name = "";

                                if (p.ObjectReference != null)
                                {
                                    full_name = ((Entity_Component_Instance)p.ObjectReference).InstanceName;
                                }

                                los.Add(new XElement("VHDLConnection", new XAttribute("Name", ""), new XElement("PortFrom", new XAttribute("InstanceEntityName", full_name), new XAttribute("portName", p.Port.Name), new XAttribute("portRangeName", p.RangeName)), new XElement("PortTo", new XAttribute("InstanceEntityName", ""), new XAttribute("portName", c.Port.Name), new XAttribute("portRangeName", c.RangeName))));
                            }
                        }
                    }

                    // Signals with a known driver add one connection per target to the same list,
                    // named after the signal, so VHDLConnections mixes port connections and signal
                    // connections.
                    List<XElement> lsigs = new List<XElement>();
                    foreach (Signal s in Architectures[archcount].Signals)
                    {
                        if (s.From != null)
                        {
                            foreach (PortReference p in s.To)
                            {
                                string full_name_to = "";
                                if (p.ObjectReference != null)
                                {
                                    full_name_to = ((Entity_Component_Instance)p.ObjectReference).InstanceName;
                                }

                                String full_name_from = "";
                                if (s.From.ObjectReference != null)
                                {
                                    full_name_from = ((Entity_Component_Instance)s.From.ObjectReference).InstanceName;
                                }
                                los.Add(new XElement("VHDLConnection", new XAttribute("Name", s.Name), new XElement("PortFrom", new XAttribute("InstanceEntityName", full_name_from), new XAttribute("portName", s.From.Port.Name), new XAttribute("portRangeName", s.From.RangeName)), new XElement("PortTo", new XAttribute("InstanceEntityName", full_name_to), new XAttribute("portName", p.Port.Name), new XAttribute("portRangeName", p.RangeName))));
                            }
                        }

                        // Signals whose pinCount is 0 produce no Signal element.
                        if (s.pinCount == 0)
                        {
                        }
                        else
                        {
                            // Range holds the pin count, not the VHDL range text. Per-pin and
                            // whole values follow the instance-port rules, with the bare signal
                            // name used for the bit concatenation.
                            XElement signalen = new XElement("Signal", new XElement("Name", s.Name), new XElement("Type", s.Type), new XElement("Range", s.pinCount), new XElement("InitialValue", s.signalvalue));
                            if (s.pinCount > 1)
                            {
                                for (int e = 0; e < s.pinCount; e++)
                                {
                                    if (Architectures[archcount].opv.GetValueOf(s.Name, e) != "")
                                        signalen.Add(new XElement("SignalValue", new XAttribute("pin", e), Architectures[archcount].opv.GetValueOf(s.Name, e)));
                                }
                            }
                            if (Architectures[archcount].opv.GetValueOf(s.Name, -1) != "")
                                signalen.Add(new XElement("SignalValue", Architectures[archcount].opv.GetValueOf(s.Name, -1)));
                            else
                            {
                                if (s.pinCount > 1)
                                {
                                    string tstr = "";
                                    String ppstr = s.Name;

                                    for (int gc = 0; gc < s.pinCount; gc++)
                                    {
                                        if (s.Type.Contains("downto"))
                                        {
                                            tstr += ppstr + "(" + (s.pinCount - gc - 1) + ")";
                                        }
                                        else
                                        {
                                            tstr += ppstr + "(" + gc + ")";
                                        }
                                        if (gc < s.pinCount - 1)
                                            tstr += " & ";
                                    }
                                    signalen.Add(new XElement("SignalValue", " " + tstr + " "));
                                }
                            }
                            lsigs.Add(signalen);
                        }
                    }
                    // ArchitecturePackageName and EntityPackageName are written empty in both
                    // branches.
                    l.Add(new XElement("Architecture", new XAttribute("IsStructure", Architectures[archcount].IsStructure.ToString()), new XAttribute("ArchitectureName", Architectures[archcount].ArchitectureName), new XAttribute("ArchitectureLibraryName", Architectures[archcount].ArchitectureLibraryName), new XAttribute("ArchitecturePackageName", ""), new XAttribute("EntityName", Architectures[archcount].EntityName), new XAttribute("EntityLibraryName", Architectures[archcount].EntityLibraryName), new XAttribute("EntityPackageName", ""), new XElement("VHDLPorts", leports.ToArray()), new XElement("VHDLInstances", li.ToArray()), new XElement("VHDLConnections", los.ToArray()), new XElement("VHDLSignals", lsigs.ToArray())));

                }
                else
                {
                    // Non-structural architectures: ports carry no anchor or coordinates, and the
                    // per-pin expansion of a single-word OUT value is not done. The whole-port
                    // fallback concatenation still applies only to multi-pin OUT ports.
                    List<XElement> leports = new List<XElement>();

                    if (Architectures[archcount].EntityReference != null)
                    {

                        for (int u = 0; u < Architectures[archcount].EntityReference.Ports.Count; u++)
                        {
                            XElement portElement = new XElement("Port", new XElement("PortName", Architectures[archcount].EntityReference.Ports[u].Name), new XElement("PortMode", Architectures[archcount].EntityReference.Ports[u].Direction.ToMyString()), new XElement("PortType", Architectures[archcount].EntityReference.Ports[u].Type), new XElement("PortPinCount", Architectures[archcount].EntityReference.Ports[u].pinCount));

                            if (Architectures[archcount].EntityReference.Ports[u].pinCount > 1)
                            {
                                for (int e = 0; e < Architectures[archcount].EntityReference.Ports[u].pinCount; e++)
                                {
                                    if (Architectures[archcount].opv.GetValueOf(Architectures[archcount].EntityReference.Ports[u].Name, e) != "")
                                    {
                                        portElement.Add(new XElement("PortValue", new XAttribute("pin", e), Architectures[archcount].opv.GetValueOf(Architectures[archcount].EntityReference.Ports[u].Name, e)));
                                    }
                                }
                            }
                            if (Architectures[archcount].opv.GetValueOf(Architectures[archcount].EntityReference.Ports[u].Name, -1) != "")
                                portElement.Add(new XElement("PortValue", Architectures[archcount].opv.GetValueOf(Architectures[archcount].EntityReference.Ports[u].Name, -1)));
                            else if (Architectures[archcount].EntityReference.Ports[u].pinCount > 1 && Architectures[archcount].EntityReference.Ports[u].Direction == portDirection.OUT)
                            {
                                string tstr = "";
                                String ppstr = Architectures[archcount].EntityReference.Ports[u].Name;

                                for (int gc = 0; gc < Architectures[archcount].EntityReference.Ports[u].pinCount; gc++)
                                {
                                    if (Architectures[archcount].EntityReference.Ports[u].Type.Contains("downto"))
                                    {
                                        tstr += ppstr + "(" + (Architectures[archcount].EntityReference.Ports[u].pinCount - gc - 1) + ")";
                                    }
                                    else
                                    {
                                        tstr += ppstr + "(" + gc + ")";
                                    }

                                    if (gc < Architectures[archcount].EntityReference.Ports[u].pinCount - 1)
                                        tstr += " & ";
                                }
                                portElement.Add(new XElement("PortValue", " " + tstr + " "));
                            }

                            leports.Add(portElement);
                        }
                    }
                    // Signals follow the same rules as in the structural branch, but no signal
                    // connections are emitted for them.
                    List<XElement> lsigs = new List<XElement>();
                    foreach (Signal s in Architectures[archcount].Signals)
                    {
                        if (s.pinCount == 0)
                        {
                        }
                        else
                        {
                            XElement signalen = new XElement("Signal", new XElement("Name", s.Name), new XElement("Type", s.Type), new XElement("Range", s.pinCount), new XElement("InitialValue", s.signalvalue));
                            if (s.pinCount > 1)
                            {
                                for (int e = 0; e < s.pinCount; e++)
                                {
                                    if (Architectures[archcount].opv.GetValueOf(s.Name, e) != "")
                                        signalen.Add(new XElement("SignalValue", new XAttribute("pin", e), Architectures[archcount].opv.GetValueOf(s.Name, e)));
                                }
                            }
                            if (Architectures[archcount].opv.GetValueOf(s.Name, -1) != "")
                                signalen.Add(new XElement("SignalValue", Architectures[archcount].opv.GetValueOf(s.Name, -1)));
                            else
                            {
                                if (s.pinCount > 1)
                                {
                                    string tstr = "";
                                    String ppstr = s.Name;

                                    for (int gc = 0; gc < s.pinCount; gc++)
                                    {
                                        if (s.Type.Contains("downto"))
                                        {
                                            tstr += ppstr + "(" + (s.pinCount - gc - 1) + ")";
                                        }
                                        else
                                        {
                                            tstr += ppstr + "(" + gc + ")";
                                        }
                                        if (gc < s.pinCount - 1)
                                            tstr += " & ";
                                    }
                                    signalen.Add(new XElement("SignalValue", " " + tstr + " "));
                                }

                            }
                            lsigs.Add(signalen);
                        }
                    }
                    // All four values are -1, the same marker PositionDesign gives entity port
                    // rectangles.
                    XElement xepos = new XElement("Position", new XAttribute("x", -1), new XAttribute("y", -1), new XAttribute("width", -1), new XAttribute("height", -1));
                    l.Add(new XElement("Architecture", new XAttribute("IsStructure", Architectures[archcount].IsStructure.ToString()), new XAttribute("ArchitectureName", Architectures[archcount].ArchitectureName), new XAttribute("ArchitectureLibraryName", Architectures[archcount].ArchitectureLibraryName), new XAttribute("ArchitecturePackageName", ""), new XAttribute("EntityName", Architectures[archcount].EntityName), new XAttribute("EntityLibraryName", Architectures[archcount].EntityLibraryName), new XAttribute("EntityPackageName", ""), xepos, new XElement("VHDLPorts", leports.ToArray()), new XElement("VHDLSignals", lsigs.ToArray())));

                }
            }
            // Entities are not written on their own; they appear only through the ports of their
            // architectures.
            return new XDocument(new XElement("VHDLProject", new XElement("Architectures", l.ToArray())));
        }

        /// <summary>
        /// Parses the name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        internal static string ParseName(ref string name)
        {
            // Splits a dotted name at its last dot: 'ieee.std_logic_1164.all' sets name to 'all'
            // and returns 'ieee.std_logic_1164'. With no dot, or with the only dot at index 0,
            // name is left exactly as passed (untrimmed) and the result is empty.
            string temp = name.Trim();
            int index = temp.LastIndexOf(".");
            if (index > 0)
            {
                name = temp.Substring(index + 1);
                return temp.Substring(0, index);
            }
            return "";
        }
        /// <summary>
        /// Parses the name.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="returnIfNull"></param>
        /// <returns></returns>
        internal static string ParseName(ref string name, string returnIfNull)
        {
            // Same split as the one-argument overload, but returns returnIfNull when there is no
            // usable dot. Callers pass the file's library, so 'adder' resolves to that library and
            // 'work.adder' to 'work'.
            string temp = name.Trim();
            int index = temp.LastIndexOf(".");
            if (index > 0)
            {
                name = temp.Substring(index + 1);
                return temp.Substring(0, index);
            }
            return returnIfNull;
        }
        /// <summary>
        /// Dots the concate name.
        /// </summary>
        /// <param name="nameA"></param>
        /// <param name="nameB"></param>
        /// <param name="nameC"></param>
        /// <returns></returns>
        public static string DotConcateName(string nameA, string nameB, string nameC)
        {
            // Joins the present parts with '.': ('lib', '', 'ent') gives 'lib.ent'.
            return SignConcateName(nameA, nameB, nameC, ".");
        }
        /// <summary>
        /// Assigns the name of the concate.
        /// </summary>
        /// <param name="nameA"></param>
        /// <param name="nameB"></param>
        /// <param name="nameC"></param>
        /// <returns></returns>
        public static string AssignConcateName(string nameA, string nameB, string nameC)
        {
            // Joins the present parts with '=>': ('a', 'b', null) gives 'a=>b'.
            return SignConcateName(nameA, nameB, nameC, "=>");
        }
        /// <summary>
        /// Signs the name of the concate.
        /// </summary>
        /// <param name="nameA"></param>
        /// <param name="nameB"></param>
        /// <param name="nameC"></param>
        /// <param name="sign"></param>
        /// <returns></returns>
        public static string SignConcateName(string nameA, string nameB, string nameC, string sign)
        {
            // Null or empty parts are skipped, and the separator goes only between parts that are
            // present, so the result never starts, ends or doubles with it. Three empty parts give
            // ''.
            string result = "";
            if (!String.IsNullOrEmpty(nameA))
            {
                result = nameA;
            }
            if (!String.IsNullOrEmpty(nameB))
            {
                if (!String.IsNullOrEmpty(result))
                {
                    result += sign;
                }
                result += nameB;
            }

            if (!String.IsNullOrEmpty(nameC))
            {
                if (!String.IsNullOrEmpty(result))
                {
                    result += sign;
                }
                result += nameC;
            }

            return result;
        }
        /// <summary>
        /// Extracts the name of the range.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ExtractRangeName(ref string str)
        {
            // Splits at the first '(' into a base name, written back to str, and a range suffix,
            // returned, with all spaces removed from both. 'data (3 downto 0)' sets str to 'data'
            // and returns '(3downto0)'. With no '(' or one at index 0, str only loses its spaces
            // and '' is returned. Null or empty input returns '' and leaves str untouched.
            string rangeName = "";

            if (String.IsNullOrEmpty(str))
            {
                return "";
            }

            int index = str.IndexOf('(');
            if (index > 0)
            {
                rangeName = str.Substring(index).Replace(" ", "");
                str = str.Substring(0, index).Replace(" ", "");
            }
            else
            {
                str = str.Replace(" ", "");
                return "";
            }
            return rangeName;
        }
        /// <summary>
        /// Positions the design.
        /// </summary>
        public void PositionDesign()
        {
            // Entity ports get no rectangle of their own (all -1) and are anchored by direction:
            // IN on the Left, every other direction on the Right. The per-side counts size
            // instance boxes below.
            foreach (EntityDeclaration ed in Entities)
            {
                int leftPortsCount = 0;
                int rightPortsCount = 0;
                foreach (EntityPort ep in ed.Ports)
                {
                    ep.Position = new Rectangle(-1, -1, -1, -1);
                    if (ep.Direction == portDirection.IN)
                    {
                        ep.Anchor = EAnchor.Left;
                        leftPortsCount++;
                    }
                    else
                    {
                        ep.Anchor = EAnchor.Right;
                        rightPortsCount++;
                    }
                }
                ed.LeftPortsCount = leftPortsCount;
                ed.RightPortsCount = rightPortsCount;
            }

            foreach (ArchitectureDeclaration ad in Architectures)
            {
                for (int i = 0; i < ad.Instances.Count; i++)
                {
                    // Box height is 25 per port on the busier side: 3 inputs and 2 outputs give
                    // 75. EntityInstance is read for every instance, component instances included,
                    // so each instance must already be linked to an entity.
                    ad.Instances[i].SugestedHeight = (Math.Max(ad.Instances[i].EntityInstance.RightPortsCount, ad.Instances[i].EntityInstance.LeftPortsCount)) * 25;
                    if (ad.Instances[i].IsComponentInstance == true)
                    {
                        // ComponentInstance is always set for component instances, because
                        // ParseArchitecture throws when it cannot resolve one. The copy is a new
                        // list holding the same EntityPort objects.
                        ad.Instances[i].Ports = new List<EntityPort>(ad.Instances[i].ComponentInstance.Ports);
                    }
                    else
                        ad.Instances[i].Ports = new List<EntityPort>(ad.Instances[i].EntityInstance.Ports);

                }

                // Layout cursors: columns are 390 apart and start at x = 300 for instances fed by
                // top-level inputs; orderIndex numbers the instances within a column.
                int currentPositionHeight = 50;
                int orderIndex = 1;
                int currentPositionWidth = 100;

                // First column: each still-unplaced instance (PositionIndex below 0) reached from
                // an IN connection, or from a GLOBAL connection anchored Right, gets PositionIndex
                // 1 and a 250-wide box at x = 300. Boxes are stacked downward with 50 between
                // them. Once any such connection exists, the next column starts at 650.
                foreach (Connection c in ad.Connections)
                {
                    if (c.Port.Direction == portDirection.IN || (c.Port.Direction == portDirection.GLOBAL && c.Port.Anchor == EAnchor.Right))
                    {
                        foreach (PortReference pr in c.To)
                        {
                            if (pr.Type == EntityType.Instance)
                            {
                                Entity_Component_Instance eci = (Entity_Component_Instance)pr.ObjectReference;
                                if (eci.PositionIndex < 0)
                                {
                                    eci.PositionIndex = 1;
                                    eci.OrderIndex = orderIndex++;
                                    // Two first-column boxes of heights 75 and 50 land at y = 50
                                    // and y = 50 + 75 + 50 = 175.
                                    eci.Position = new Rectangle(300, currentPositionHeight, 250, eci.SugestedHeight);
                                    currentPositionHeight += eci.SugestedHeight + 50;
                                }
                            }
                        }
                        currentPositionWidth = 650;

                    }
                }
                // Later columns: each pass finds signals whose driving instance sits in the
                // current column and moves their target instances into the next column. A target
                // is moved only while its PositionIndex is at most 2, so unplaced instances and
                // those in the first two columns can be pulled right, while instances placed
                // further right stay. Passes repeat until one places nothing.
                bool foundClocked = true;
                int currentPosition = 1;
                while (foundClocked)
                {
                    foundClocked = false;

                    currentPositionHeight = 50;

                    foreach (Signal s in ad.Signals)
                    {
                        if (s.From != null)
                        {
                            if (s.From.Type == EntityType.Instance)
                            {
                                if (((Entity_Component_Instance)s.From.ObjectReference).PositionIndex == currentPosition)
                                {
                                    // orderIndex restarts at 1 for every driving signal, so
                                    // instances in one column can share an order number.
                                    orderIndex = 1;
                                    foreach (PortReference pr in s.To)
                                    {
                                        if (pr.Type == EntityType.Instance)
                                        {
                                            Entity_Component_Instance eci = (Entity_Component_Instance)pr.ObjectReference;
                                            if (eci.PositionIndex <= 2)
                                            {
                                                foundClocked = true;
                                                eci.PositionIndex = currentPosition + 1;
                                                eci.OrderIndex = orderIndex++;
                                                if (eci.SugestedHeight < 0)
                                                    eci.SugestedHeight = 100;
                                                // Within a pass, boxes stack 20 apart from y = 50:
                                                // heights 75 and 100 land at y = 50 and y = 145.
                                                eci.Position = new Rectangle(currentPositionWidth, currentPositionHeight, 250, eci.SugestedHeight);
                                                currentPositionHeight = currentPositionHeight + eci.SugestedHeight + 20;

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The column advances only after a pass placed something, so the final pass
                    // leaves currentPositionWidth at the first free column.
                    if (foundClocked)
                    {
                        currentPosition++;
                        currentPositionWidth += 390;
                    }
                }


                // Instances never reached through a connection or signal are stacked in the first
                // free column from y = 100, and their PositionIndex stays below 0.
                currentPositionHeight = 100;
                foundClocked = false;
                foreach (Entity_Component_Instance eci in ad.Instances)
                {
                    if (eci.PositionIndex < 0)
                    {
                        eci.Position = new Rectangle(currentPositionWidth, currentPositionHeight, 250, eci.SugestedHeight);
                        currentPositionHeight += eci.SugestedHeight + 20;
                        foundClocked = true;
                    }
                }

                if (foundClocked)
                    currentPositionWidth += 390; ;


                // MaxLeft is the x of the first column right of all instances; GenerateXML places
                // right-anchored top-level ports there.
                ad.MaxLeft = currentPositionWidth;
            }



        }
        /// <summary>
        /// To the XMLtree.
        /// </summary>
        /// <param name="t"></param>
        /// <param name="file"></param>
        private void ToXMLtree(CommonTree t, string file)
        {
            // Writes the tree's text form to file and an XML copy to file + '.xml'. The root
            // element is named after the root node's text, so creating it throws when that text is
            // not a valid XML name.
            TextWriter tw = new StreamWriter(file);
            tw.Write(t.ToStringTree());
            XDocument doc = new XDocument();
            doc.Add(new XElement(t.Text));
            help(doc.Element(t.Text), t);
            doc.Save(file + ".xml");
            tw.Close();
        }
        /// <summary>
        /// Helps the specified xe.
        /// </summary>
        /// <param name="xe"></param>
        /// <param name="t"></param>
        private void help(XNode xe, ITree t)
        {
            // Mirrors the tree depth first: children whose text starts with 'T_' become elements
            // named after that text, all others become 'value' elements holding the text, and each
            // new element then receives that child's own children.
            for (int i = 0; i < t.ChildCount; i++)
            {
                XNode xn;
                if (t.GetChild(i).Text.StartsWith("T_"))
                    xn = new XElement(t.GetChild(i).Text);
                else
                    xn = new XElement("value", t.GetChild(i).Text);
                ((XElement)xe).Add(xn);
                help(xn, t.GetChild(i));
            }
        }

        /// <summary>
        /// Calculates the specified expr.
        /// </summary>
        /// <param name="expr">The expr.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public static string Calculate(string expr, string type)
        {
            // Empty or all-space input for either argument returns '' without parsing. The
            // expression is lower-cased, but the type is compared as given with 'bit', 'boolean',
            // 'std_logic' and the vector names, so a type in another case matches none of the
            // typed branches.
            if (expr.Replace(" ", "") == "" || type.Replace(" ", "") == "")
                return "";

            vamsCSharp3Parser pt = new vamsCSharp3Parser(
                    new CommonTokenStream(
                        new vamsCSharp3Lexer(
                        new ANTLRStringStream(
                            expr.ToLower())
                        )
                    )
                );
            // The expression rule is used instead of design_file, so a bare expression such as '1
            // and 0' can be parsed.
            vamsCSharp3Parser.expression_return exprstart = pt.expression();

            return RecurzCalc(exprstart.Tree, type);



        }

        /// <summary>
        /// Recurzs the calc.
        /// </summary>
        /// <param name="tree">The tree.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        private static string RecurzCalc(ITree tree, string type)
        {
            //Jednotliva hodnota
            int i = 0;
            // Evaluates a parsed expression tree to a string. Leaves return their own text.
            // Operators appear as AFTER_GWAVFORM nodes whose first child is the operator token. A
            // leading ABS or NOT is handled first; otherwise children are scanned left to right,
            // each operand evaluated into res and each operator applied to res and the operand
            // that follows it.
            string res = "";
            if (tree.ChildCount == 0)
            {
                return tree.Text;
            }
            else if (tree.GetChild(0).Type == VHDLLexer.AFTER_GWAVFORM)
            {
                // ABS applies to any type except the four bit types and parses its operand as int,
                // so an operand evaluating to '-5' returns '5', and a non-integer operand throws.
                if (tree.GetChild(0).GetChild(0).Type == VHDLLexer.ABS &&
                    type != "bit" &&
                    type != "bit_vector" &&
                    type != "std_logic" &&
                    type != "std_logic_vector")
                    return Math.Abs((int.Parse(RecurzCalc(tree.GetChild(1), type)))).ToString();
                else if (tree.GetChild(0).GetChild(0).Type == VHDLLexer.NOT &&
                    (type == "bit" || type == "boolean" || type == "std_logic"))
                {
                    // NOT on bit, boolean or std_logic maps '0' or 'false' to '1', and '1' or
                    // 'true' to '0'. Any other operand text falls through to the general scan
                    // below.
                    res = RecurzCalc(tree.GetChild(1), type);

                    if (res == "0" || res == "false")
                        return "1";
                    else if (res == "1" || res == "true")
                        return "0";
                }
            }

            for (i = 0; i < tree.ChildCount; i++)
            {
                //preskocim prve a posledne elementy pretoze to su zatvorky, nic podstatne
                if (tree.GetChild(i).Text == "(" || tree.GetChild(i).Text == ")")
                    continue;

                // Each evaluated operand replaces res, so when two operands follow each other with
                // no operator between them, only the last one counts.
                if (tree.GetChild(i).Type != VHDLLexer.AFTER_GWAVFORM)
                    res = RecurzCalc(tree.GetChild(i), type);

                // The operator consumes the next child as its right operand, and i++ keeps the
                // loop from evaluating that child again; an operator in the last position is
                // ignored.
                if (tree.GetChild(i).Type == VHDLLexer.AFTER_GWAVFORM && i + 1 < tree.ChildCount)
                {
                    int op = tree.GetChild(i).GetChild(0).Type;
                    i++;

                    // For scalar bit-like types the left value must already be '0', '1', 'true' or
                    // 'false', or the whole evaluation returns null. The right operand is not
                    // checked and counts as false unless it is '1' or 'true'. With type 'bit', '1
                    // xor 0' gives toB('1') ^ toB('0') = true, returned as '1'.
                    if (type == "bit" || type == "boolean" || type == "std_logic")
                    {

                        //prve treba oscipat a dat na true, false, 0 , 1 hodnotu pre konkretny typ aby ju in
                        //aritmeticke a logicke operacie mohli vykovat
                        if (res == "1" || res == "0" || res == "true" || res == "false")
                        { } else
                            return null;

                        switch (op)
                        {
                            case VHDLLexer.AND:
                                res = toS(toB(res) && toB(RecurzCalc(tree.GetChild(i), type)));
                                break;

                            case VHDLLexer.OR:
                                res = toS(toB(res) || toB(RecurzCalc(tree.GetChild(i), type)));
                                break;

                            case VHDLLexer.NAND:
                                // NAND written as !a || !b, which equals !(a && b): '1 nand 1'
                                // gives '0'.
                                res = toS(!toB(res) || !toB(RecurzCalc(tree.GetChild(i), type)));
                                break;

                            case VHDLLexer.NOR:
                                // NOR written as !a && !b, which equals !(a || b): '0 nor 0' gives
                                // '1'.
                                res = toS(!toB(res) && !toB(RecurzCalc(tree.GetChild(i), type)));
                                break;

                            case VHDLLexer.XOR:
                                res = toS(toB(res) ^ toB(RecurzCalc(tree.GetChild(i), type)));
                                break;

                            case VHDLLexer.XNOR:
                                res = toS(!(toB(res) ^ toB(RecurzCalc(tree.GetChild(i), type))));
                                break;

                            case VHDLLexer.EQUAL:
                                // Equality compares truth values, not text, so 'true = 1' gives
                                // '1'.
                                res = toS(toB(res) == toB(RecurzCalc(tree.GetChild(i), type)));
                                break;

                            case VHDLLexer.NOT_EQUAL:
                                res = toS(!(toB(res) == toB(RecurzCalc(tree.GetChild(i), type))));
                                break;
                        }
                    }
                    //vektory
                    //zret mozem vlastne len cez or a concate
                    else if (type == "bit_vector" || type == "std_logic_vector")
                    {
                        // Vector types support only concatenation, which appends the operand's
                        // text; any other operator leaves res unchanged. For types outside both
                        // groups no branch applies, so after the skip the result is the left
                        // operand's value.
                        switch (op)
                        {
                            case VHDLLexer.CONCATENATE:
                                res = res + RecurzCalc(tree.GetChild(i), type);
                                break;


                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Only '1' and 'true' are truthy; '0', 'false', null and any other text are false.
        /// </summary>
        private static bool toB(string s)
        {
            if (s == "1" || s == "true")
                return true;
            return false;
        }
        /// <summary>
        /// Results are always '1' or '0', never 'true' or 'false', even for boolean expressions.
        /// </summary>
        private static string toS(bool b)
        {
            if (b)
                return "1";
            return "0";
        }
        /// <summary>
        /// Maps true to 1 and false to 0.
        /// </summary>
        private static int toI(bool b)
        {
            return (b ? 1 : 0);
        }

        /// <summary>
        /// Waveforms the specified s.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <returns></returns>
        public static List<String> waveform(string s)
        {
            // Splits a waveform into its elements' texts. Blank input returns null rather than an
            // empty list. The text is lower-cased and parsed with the waveform rule, and each
            // child of the result tree except ',' separators is rendered with ToMyString2.
            List<String> ls = new List<string>();
            if (s.Trim() == "")
                return null;
            vamsCSharp3Parser pt = new vamsCSharp3Parser(
                new CommonTokenStream(
                    new vamsCSharp3Lexer(
                        new ANTLRStringStream(
                            s.ToLower())
                        )
                    )
                );
            vamsCSharp3Parser.waveform_return wfstart = pt.waveform();

            for (int i = 0; i < wfstart.Tree.ChildCount; i++)
                if (wfstart.Tree.GetChild(i).Text != ",")
                    ls.Add(GrammarTreeToString.ToMyString2(wfstart.Tree.GetChild(i)));
            return ls;
        }

        /// <summary>
        /// Token types of the grammar tree nodes.
        /// </summary>
        private static class VHDLLexer
        {
            /// <summary>
            /// Token type numbers compared with ITree.Type on trees built by vamsCSharp3Parser.
            /// Each value has to equal the type that parser gives the node; otherwise the branches
            /// above never match, and that construct is skipped without an error.
            /// </summary>
            public const int OTHERS = 33;
            public const int COMPONENT = 34;
            public const int CONFIGURATION = 37;
            public const int ENTITY = 46;
            public const int ALL = 60;
            public const int ABS = 62;
            public const int NOT = 63;
            public const int IN = 70;
            public const int OUT = 71;
            public const int AND = 76;
            public const int OR = 77;
            public const int NAND = 78;
            public const int NOR = 79;
            public const int XOR = 80;
            public const int XNOR = 81;
            public const int INOUT = 83;
            public const int BUFFER = 84;
            public const int LINKAGE = 85;
            public const int ENTITY_DECLARATION = 120;
            public const int INTERFACE_LIST = 122;
            public const int INTERFACE_SIGNAL_DECLARATION = 127;
            public const int ID_LIST = 128;
            public const int SIGNAL_SUBTYPE_INDICATION = 130;
            public const int ARCHITECTURE_BODY = 134;
            public const int SIGNAL_DECLARATION = 139;
            public const int COMPONENT_DECLARATION = 140;
            public const int CONFIGURATION_SPECIFICATION = 141;
            public const int BINDING_INDICATION = 145;
            public const int PORT_MAP_ASPECT = 151;
            public const int COMPONENT_INSTANTIATION_STATEMENT = 154;
            public const int PORT_MODE_INDICATION = 165;
            public const int CONDITIONAL_SIGNAL_ASSINMENT = 166;
            public const int PACKAGE_BODY = 209;
            public const int PACKAGE_DECLARATION = 277;
            public const int SIGNAL_VALUE = 335;
            public const int AFTER_GWAVFORM = 349;
            public const int CONCATENATE = 357;
            public const int EQUAL = 375;
            public const int NOT_EQUAL = 376;
        }
    }
}
