/*
 * Base type for block declarations: it holds a name split into library, package and short parts, a
 * port list, and left and right port counts. The Name setter does the splitting and picks how to
 * split from the concrete subclass. FullName joins the parts back together.
 */
using System.Collections.Generic;

namespace SystemC2XML
{
    public abstract class BlockDeclaration
    {
        protected BlockDeclaration()
        {

        }

        private string _Name;

        public string FullName
        {
            // Built again on each read, so it reflects later changes to any of the three parts.
            get { return SystemCToXML.DotConcateName(LibraryName, PackageName, Name); }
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

        public string Name
        {
            get { return _Name; }
            set
            {
                // A null value throws here, because Trim is called on it.
                _Name = value.Trim();

                // For an entity, ParseName takes _Name by reference and its result becomes the
                // library, so any LibraryName set earlier is overwritten while PackageName stays
                // unchanged.
                if (this is EntityDeclaration)
                {
                    _LibraryName = SystemCToXML.ParseName(ref _Name);
                }
                else if (this is ComponentDeclaration)
                {
                    // For a component, two levels are split: the first call's result is the
                    // package, and the second call splits that package to produce the library, so
                    // this order is required.
                    _PackageName = SystemCToXML.ParseName(ref _Name);
                    _LibraryName = SystemCToXML.ParseName(ref _PackageName);
                }
            }
        }
        private List<EntityPort> _ports = new List<EntityPort>();
        public List<EntityPort> Ports
        {
            get { return _ports; }
            set { _ports = value; }
        }
        /// <summary>
        /// Both port counts start at -1 until assigned.
        /// </summary>
        private int _LeftPortsCount = -1;
        public int LeftPortsCount
        {
            get
            {
                return _LeftPortsCount;
            }
            set
            {
                _LeftPortsCount = value;
            }
        }
        private int _RightPortsCount = -1;
        public int RightPortsCount
        {
            get
            {
                return _RightPortsCount;
            }
            set
            {
                _RightPortsCount = value;
            }
        }
    }
}
