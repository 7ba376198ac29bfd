/*
 * Holds the data model that the converter fills while reading hardware descriptions: ports and
 * signals with per-pin values, placed entity or component instances, configuration specifications,
 * and the enums that classify them. EntityPort, Signal and Entity_Component_Instance share the
 * ILocation members, so layout code can set a rectangle, an anchor side and an index on any of
 * them. Name setters trim their input and pass it by reference to SystemCToXML helpers. Each
 * helper may rewrite the name, and its return value is stored in a paired library or range
 * property, so that partner reflects the last name assigned. A resource class creates one
 * ResourceManager for the assembly's embedded resources on first use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using Antlr.Runtime.Tree;

namespace SystemC2XML
{
    /// <summary>
    /// Placement members shared by ports, signals and instances: a rectangle for geometry, the side
    /// the item is anchored to, and an ordering index.
    /// </summary>
    public interface ILocation
    {
        Rectangle Position
        { get; set; }

        EAnchor Anchor
        { get; set; }

        int PositionIndex
        { get; set; }
    }

    /// <summary>
    /// A port endpoint that, besides name, type and direction, keeps two independent pin-indexed
    /// string tables, one filled by setValue and one by setBValue.
    /// </summary>
    public class EntityPort : ILocation
    {
        private string name;
        private string rangename = "";
        private string type;
        private portDirection direction;
        private Rectangle _Position;  //Port position
        private EAnchor _Anchor; //Port embbeded to Entity Top/Right/Bottom/Left
        /// <summary>
        /// Starts at -1 until a caller assigns an index.
        /// </summary>
        private int _PositionIndex = -1;

        private int _pinCount = 0;

            //////////////// PORTS List ////////////////////
            private List<int> _index;
            /// <summary>
            /// Parallel to _index: the string at position k belongs to the pin number stored at
            /// _index[k].
            /// </summary>
            private List<string> _value;
            /// <summary>
            /// Appends without checking for an existing entry, so setting pin 3 to "a" and then to
            /// "b" stores both, and getValue(3) still returns "a" because lookup takes the first
            /// match.
            /// </summary>
            public void setValue(string s, int i)
            {  _index.Add(i); _value.Add(s);  }
            /// <summary>
            /// Linear search of _index for the pin; an unknown pin gives an empty string rather
            /// than an exception.
            /// </summary>
            public string getValue(int i)
            {
                if (_index.IndexOf(i) == -1) return "";
                else return _value[_index.IndexOf(i)];
            }

            /// <summary>
            /// A second table with the same append-only, first-match behaviour as _index and
            /// _value, kept apart so the two sets of values never mix.
            /// </summary>
            private List<int> _bindex;
            private List<string> _bvalue;
            public void setBValue(string s, int i)
            { _bindex.Add(i); _bvalue.Add(s); }
            public string getBValue(int i)
            {
                if (_bindex.IndexOf(i) == -1) return "";
                else return _bvalue[_bindex.IndexOf(i)];
            }




        // INIT ////////////////////////////////////
        public EntityPort()
        {
            // All four lists must exist before setValue or setBValue is called, because both only
            // append to them.
            _value = new List<string>();
            _index = new List<int>();
            _bvalue = new List<string>();
            _bindex = new List<int>();
        }
        public string Name
        {
            get { return name; }
            set
            {
                // Trim is called on the value, so assigning null throws.
                name = value.Trim();
                // ExtractRangeName gets the trimmed name by reference and may rewrite it; its
                // return value replaces RangeName, so assigning Name always overwrites any range
                // set earlier.
                RangeName = SystemCToXML.ExtractRangeName(ref name);
            }
        }
        public string RangeName
        {
            get { return rangename; }
            set
            {
                rangename = value;
            }
        }
        public string Type
        {
            get { return type; }
            set
            {
                type = value.Trim();
            }
        }
        public portDirection Direction
        {
            get { return direction; }
            set
            {
                direction = value;
            }
        }
        public Rectangle Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
        public EAnchor Anchor
        {
            get { return _Anchor; }
            set { _Anchor = value; }
        }
        public int PositionIndex
        {
            get { return _PositionIndex; }
            set { _PositionIndex = value; }
        }

        public int pinCount
        {
            get { return _pinCount; }
            set { _pinCount = value; } 
        }
    }

    public static class VHDL2XMLExtensionMethods
    {
        /// <summary>
        /// Gives lower-case anchor names; a value outside the enum yields an empty string.
        /// </summary>
        public static string ToMyString(this EAnchor anchor)
        {
            switch (anchor)
            {
                case EAnchor.No: return "no";
                case EAnchor.Left: return "left";
                case EAnchor.Right: return "right";
                case EAnchor.Top: return "top";
                case EAnchor.Bottom: return "bottom";
                default: return "";
            }
        }
        /// <summary>
        /// Gives upper-case direction names; any undefined value falls back to "IN", the same text
        /// as portDirection.IN.
        /// </summary>
        public static string ToMyString(this portDirection direction)
        {
            switch (direction)
            {
                case portDirection.IN: return "IN";
                case portDirection.OUT: return "OUT";
                case portDirection.INOUT: return "INOUT";
                case portDirection.BUFFER: return "BUFFER";
                case portDirection.LINKAGE: return "LINKAGE";
                case portDirection.GLOBAL: return "GLOBAL";
                default: return "IN";
            }
        }
    }

    /// <summary>
    /// A port-like net that links one source reference (From) to a list of target references (To),
    /// inheriting the pin tables and placement of EntityPort.
    /// </summary>
    public class Signal : EntityPort
    {
        private PortReference _From;
        /// <summary>
        /// Initialised empty so targets can be added without a null check; assigning To replaces
        /// the whole list reference.
        /// </summary>
        private List<PortReference> _To = new List<PortReference>();
        public string signalvalue = "";

        public PortReference From
        { get { return _From; } set { _From = value; } }

        public List<PortReference> To
        { get { return _To; } set { _To = value; } }

    }

    /// <summary>
    /// One placed instance in a design. IsComponentInstance selects whether the ComponentInstance
    /// or the EntityInstance reference describes it, while the name strings carry the parsed
    /// entity, component and architecture names.
    /// </summary>
    public class Entity_Component_Instance : ILocation
    {
        //First is assigned either
        //< ENTITY_Declaration|CONFIGURATION_Declaration |PACKAGE_Declaration>,
        //else
        //< COMPONENT_Instantiation_Statement >
        private string _instanceName = "";
        /// <summary>
        /// Defaults to true, so an instance counts as a component instance unless a caller clears
        /// it.
        /// </summary>
        private bool _isComponentInstance = true;
        private EntityDeclaration _EntityInstance;
        private ComponentDeclaration _ComponentInstance;

        //< COMPONENT_Instantiation_Statement >
        private string _ComponentName = "";
        private string _EntityLibraryName = "";
        private string _EntityName = "";

        //< ARCHITECTURE_Declaration >
        private ArchitectureDeclaration _architectureInstance;
        private string _ArchitectureLibraryName = "";
        private string _architectureName = "";

        //< PORT_MAP_Aspect >
        private Antlr.Runtime.Tree.ITree _VHDLPortMap = null;

        //XML Position and attributes
        private int _SugestedHeight = -1;
        private Rectangle _Position;  //Instance position
        private EAnchor _Anchor; //Instance embbeded to Entity Top/Right/Bottom/Left
        /// <summary>
        /// Both indexes start at -1 until a caller sets them.
        /// </summary>
        private int _PositionIndex = -1;
        private int _OrderIndex = -1;
        /// <summary>
        /// Has no initializer, so Ports stays null until a list is assigned.
        /// </summary>
        private List<EntityPort> _Ports;

        public string InstanceName
        {
            get { return _instanceName; }
            set { _instanceName = value.Trim(); }
        }

        public bool IsComponentInstance
        {
            get { return _isComponentInstance; }
            set { _isComponentInstance = value; }
        }

        public EntityDeclaration EntityInstance
        {
            get { return _EntityInstance; }
            set { _EntityInstance = value; }
        }


        public ComponentDeclaration ComponentInstance
        {
            get { return _ComponentInstance; }
            set { _ComponentInstance = value; }
        }

        public string ComponentName
        {
            get { return _ComponentName; }
            set { _ComponentName = value.Trim(); }
        }

        public string EntityLibraryName
        {
            get { return _EntityLibraryName; }
            set { _EntityLibraryName = value; }
        }

        public string EntityName
        {
            get { return _EntityName; }
            set
            {
                _EntityName = value.Trim();
                // ParseName may rewrite _EntityName through the reference, and its return value
                // replaces EntityLibraryName, so assigning EntityName always resets the library
                // name.
                EntityLibraryName = SystemCToXML.ParseName(ref _EntityName);
            }
        }

        public string EntityFullName
        {
            get 
            {
                // Joins library and entity name through DotConcateName with an empty middle part;
                // the text for an empty library depends on that helper.
                return SystemCToXML.DotConcateName(EntityLibraryName, "", EntityName);
            }
        }

        public string ArchitectureFullName
        {
            get 
            {
                return SystemCToXML.DotConcateName(ArchitectureLibraryName, "", ArchitectureName);
            }
        }

        public ArchitectureDeclaration ArchitectureInstance
        {
            get { return _architectureInstance; }
            // Copies the architecture object's name straight into the field, bypassing the
            // ArchitectureName setter, so no trim or ParseName runs and ArchitectureLibraryName
            // keeps its earlier value; a null value throws.
            set { _architectureInstance = value; _architectureName = _architectureInstance.ArchitectureName; }
        }

        public string ArchitectureLibraryName
        {
            get { return _ArchitectureLibraryName; }
            set { _ArchitectureLibraryName = value.Trim(); }
        }

        public string ArchitectureName
        {
            get { return _architectureName; }
            set
            {
                _architectureName = value.Trim();
                ArchitectureLibraryName = SystemCToXML.ParseName(ref _architectureName);
            }
        }

        public string GetEntityArchitectureName()
        {
            // Reads the raw fields: entity "alu" with architecture "rtl" gives "alu(rtl)", and an
            // unset architecture gives "alu()".
            return _EntityName + "(" + _architectureName + ")";
        }

        public ITree VHDLPortMap
        {
            get { return _VHDLPortMap; }
            set { _VHDLPortMap = value; }
        }

        public int SugestedHeight
        {
            get { return _SugestedHeight; }
            set { _SugestedHeight = value; }
        }

        public Rectangle Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        public EAnchor Anchor
        {
            get { return _Anchor; }
            set { _Anchor = value; }
        }

        public int PositionIndex
        {
            get { return _PositionIndex; }
            set { _PositionIndex = value; }
        }

        public int OrderIndex
        {
            get { return _OrderIndex; }
            set { _OrderIndex = value; }
        }

        public List<EntityPort> Ports
        {
            get { return _Ports; }
            set { _Ports = value; }
        }
    }

    /// <summary>
    /// No is first, so it is the value of any Anchor field never assigned.
    /// </summary>
    public enum EAnchor
    {
        No, Left, Right, Top, Bottom
    }

    public enum EntityType { Entity, Instance, Signal}

    public enum ConfigurationFor { SpecificComponent, ALL, OTHERS }
    /// <summary>
    /// IN is first, so it is the value of any direction field never assigned.
    /// </summary>
    public enum portDirection { IN, OUT, INOUT, BUFFER, LINKAGE, GLOBAL }

    /// <summary>
    /// A parsed configuration specification: which component instances it targets (a specific
    /// instance, ALL or OTHERS) and the entity and architecture bound to them.
    /// </summary>
    public class ComponentConfigSpec
    {
        //< CONFIGURATION_Specification >
        private ConfigurationFor _ConfigurationFor;

        //< COMPONENT_Configuration >
        private string _InstanceName = "";
        private string _ComponentName = "";

        //< ENTITY_Aspect >
        private string _EntityLibraryName;
        /// <summary>
        /// The two library-name fields have no initializer, so they stay null until the matching
        /// name setter or their own setter runs, unlike the other strings, which start empty.
        /// </summary>
        private string _EntityName = "";

        //< ARCHITECTURE_Designator >
        private string _ArchitectureLibraryName;
        private string _ArchitectureName = "";

        public ConfigurationFor ConfigurationFor
        {
            get { return _ConfigurationFor; }
            set { _ConfigurationFor = value; }
        }

        public string InstanceName
        {
            get { return _InstanceName; }
            set { _InstanceName = value.Trim(); }
        }

        public string ComponentName
        {
            get { return _ComponentName; }
            set { _ComponentName = value.Trim(); }
        }

        public string EntityLibraryName
        {
            get { return _EntityLibraryName; }
            set { _EntityLibraryName = value; }
        }

        public string EntityName
        {
            get { return _EntityName; }
            set 
            {
                _EntityName = value.Trim();
                // As in Entity_Component_Instance, ParseName may rewrite the name through the
                // reference and supplies the library name.
                EntityLibraryName = SystemCToXML.ParseName(ref _EntityName); 
            }
        }

        public string ArchitectureLibraryName
        {
            get { return _ArchitectureLibraryName; }
            set { _ArchitectureLibraryName = value; }
        }

        public string ArchitectureName
        {
            get { return _ArchitectureName; }
            set 
            {
                _ArchitectureName = value.Trim();
                ArchitectureLibraryName = SystemCToXML.ParseName(ref _ArchitectureName); 
            }
        }

    }
}
namespace SystemC2XML.Properties
{
    // Tento KOD je vygenerovan. 
    // Runtime Version: 4.0.30319.296
    // 
    //     Zmeny v tomto subore mozu sposobit nespravne spravanie a stratia sa, ak
    //     sa kod bude znovu generovat.

    /// <summary>
    ///   Trieda prostriedkov s vlastnymi ukazovateľmi na miestne dáta (localized strings) atď.
    ///   Toto triedy bol automaticky vygenerovaný z dát triedy prostriedkov triedou
    ///   StronglyTypedResourceBuilder pomocou nástroja, ako napr. ResGen alebo Visual Studio.
    ///   Ak chcete pridať alebo odstrániť člena, upravte svoju skupinu prostriedkov (.resx).
    ///   Potom preložte vykonaním nástroja ResGen príkazu v rámci Visual Studio alebo
    ///   upravením projektu programu Visual Studio.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        /// <summary>
        /// Built on the first read of ResourceManager and reused for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        /// <summary>
        ///   Vracia ukladaciu triedu ResourceManager v bufferi používanú touto triedou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // Binds the manager to the resources named "SystemC2XML.Properties.Resources"
                    // in this class's own assembly.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SystemC2XML.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Prepíše aktuálnu vlastnosť CurrentUICulture aktuálneho
        ///   vlákna pre všetky vyhľadávania prostriedkov organizovaných pomocou tejto
        ///   triedy prostriedkov, jazykovo silne typizovanej.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            // Only stored here; it stays null unless a caller assigns a culture.
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
