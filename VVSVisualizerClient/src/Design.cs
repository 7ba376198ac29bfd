/*
 * Builds the in-memory description of one architecture from the attributes of an XML element and
 * keeps it beside the VHDL project it belongs to. ArchVnorenie pairs such a description with an
 * instance name and an index.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using VHDLShapesLibrary;
using SystemC2XML;


namespace VVSVisualizerClient
{
    public class Design
    {
        private VHDLShapesLibrary.VHDLProject _VhdlProject;

        public VHDLShapesLibrary.VHDLProject VhdlProject
        {
            get { return _VhdlProject; }
            set { _VhdlProject = value; }
        }
        private ArchitectureDeclaration _Architecture;

        public SystemC2XML.ArchitectureDeclaration Architecture
        {
            get { return _Architecture; }
            set { _Architecture = value; }
        }
        private XElement _XMLArchitecture;

        public XElement XMLArchitecture
        {
            get { return _XMLArchitecture; }
            set { _XMLArchitecture = value; }
        }
        /// <summary>
        /// Each of the five attributes read below must be present on xmlArchitecture, because Value
        /// is taken from Attribute without a check; a missing one throws before Architecture is
        /// set. The element itself is kept unchanged in XMLArchitecture.
        /// </summary>
        public Design(VHDLShapesLibrary.VHDLProject vhdlProject, XElement xmlArchitecture)
        {
            VhdlProject = vhdlProject;
            XMLArchitecture = xmlArchitecture;

            ArchitectureDeclaration Arch = new ArchitectureDeclaration();

            Arch.ArchitectureName = xmlArchitecture.Attribute("ArchitectureName").Value;
            Arch.ArchitectureLibraryName = xmlArchitecture.Attribute("ArchitectureLibraryName").Value;
            Arch.EntityName = xmlArchitecture.Attribute("EntityName").Value;
            Arch.EntityLibraryName = xmlArchitecture.Attribute("EntityLibraryName").Value;
            // TryParse assigns false to its out argument when the text is not a boolean, so the
            // initial true never survives: "True" or "true" give true, and anything else gives
            // false.
            bool isStructure = true;
            bool.TryParse(xmlArchitecture.Attribute("IsStructure").Value, out isStructure);
            Arch.IsStructure = isStructure;

            Architecture = Arch;
        }
    }

    public class ArchVnorenie
    {
        private ArchitectureDeclaration _Architecture = new ArchitectureDeclaration();

        public SystemC2XML.ArchitectureDeclaration Architecture
        {
            get { return _Architecture; }
            set { _Architecture = value; }
        }
        private string _InstanceName = "";

        public string InstanceName
        {
            get { return _InstanceName; }
            set { _InstanceName = value; }
        }
        private int archindex = -1;

        public ArchVnorenie(ArchitectureDeclaration architecture, string instanceName,int index)
        {
            Architecture = architecture;
            InstanceName = instanceName;
            Archindex = index;


        }

        public int Archindex
        {
            get { return archindex; }
            set { archindex = value; }
        }

    }
}
