/*
 * Abstract base that carries a block's name, its library and package qualifiers and its list of
 * ports. Assigning Name splits qualifiers off according to the concrete subtype, and FullName
 * joins library, package and name again through VerilogToXML.DotConcateName. Both port counts
 * start at -1 until something assigns them.
 */
using System.Collections.Generic;

namespace Verilog2XML
{
    public abstract class BlockDeclaration
    {
        public string FullName
        {
            get
            {
                // Built on every read, so it follows any later change to the three parts.
                return VerilogToXML.DotConcateName(LibraryName, PackageName, Name);
            }
        }

        private string _LibraryName = "";
        public string LibraryName
        {
            get { return _LibraryName; }
            set { _LibraryName = value; }
        }

        private string _PackageName = "";
        public string PackageName
        {
            get { return _PackageName; }
            set { _PackageName = value; }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                // The setter strips qualifiers off the name: an entity keeps one prefix as its
                // library, a component splits two, package first and then library from what
                // remains, each split made by VerilogToXML.ParseName.
                _Name = value.Trim();
                // A null value throws at Trim; subtypes other than these two keep the trimmed name
                // and leave library and package as they were.
                if (this is EntityDeclaration)
                {
                    _LibraryName = VerilogToXML.ParseName(ref _Name);
                }
                else if (this is ComponentDeclaration)
                {
                    _PackageName = VerilogToXML.ParseName(ref _Name);
                    // This second split works on the package part just taken off, not on the name.
                    _LibraryName = VerilogToXML.ParseName(ref _PackageName);
                }
            }
        }

        private List<EntityPort> _ports = new List<EntityPort>();

        public List<EntityPort> Ports
        {
            get { return _ports; }
            set { _ports = value; }
        }

        private int _LeftPortsCount = -1;
        public int LeftPortsCount
        {
            get { return _LeftPortsCount; }
            set { _LeftPortsCount = value; }
        }

        private int _RightPortsCount = -1;
        public int RightPortsCount
        {
            get { return _RightPortsCount; }
            set { _RightPortsCount = value; }
        }
    }
}
