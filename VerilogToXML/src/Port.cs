/*
 * Describes one port of a module declaration: its name, direction, bit bounds, anchor side and
 * drawing rectangle. It turns direction and width into the text used for VHDL-style and
 * Verilog-style output. ModuleInstance copies the name, type and bounds of each Port into its port
 * instances, and FindNetInParent joins parent ports to nets of the same width.
 */
using System;
using System.Drawing;

namespace VerilogToXML
{
    class Port : PortInterface
    {
        PortAnchor _anchor;
        public Rectangle Position;
        PortType _type;
        string _name;
        Module _module;

        int _down;
        int _up;

        public Port() {}

        public Port(Module mod) 
        {
            _module = mod;
            Position = new Rectangle(-1, -1, 20, 10);
        }

        public void SetAnchor(PortAnchor anch) { _anchor = anch; }
        public string GetAnchor() 
        {
            switch (_anchor)
            {
                case PortAnchor.No:
                    return "no";
                case PortAnchor.Left:
                    return "left";
                case PortAnchor.Right:
                    return "right";
                case PortAnchor.Top:
                    return "top";
                case PortAnchor.Bottom:
                    return "bottom";
                default: 
                    // Any anchor value other than the five listed gives an empty string.
                    return "";
            }
        }

        public PortType GetPortType() { return _type; }
        public string GetPortXVHDLmode()
        {
            switch (_type)
            {
                case PortType.input:
                    return "IN";
                case PortType.output:
                    return "OUT";
                case PortType.inout:
                    return "INOUT";
                default:
                    // Any direction other than input, output or inout gives an empty string.
                    return "";
            }
        }
        public string GetPortXVerilogMode()
        {
            switch (_type)
            {
                case PortType.input:
                    return "input";
                case PortType.output:
                    return "output";
                case PortType.inout:
                    return "inout";
                default:
                    return "";
            }
        }
        public void SetPortType(PortType value) { _type = value; }
        public string GetName () { return _name; }
        public void SetName(string value) { _name = value; }
        public string GetModuleInstanceName() { return ""; }
        public Module GetModule() { return _module; }

        /// <summary>
        /// Counts both bounds, so down 0 and up 3 give a width of 4 whichever bound is larger.
        /// </summary>
        public int GetRange() { return Math.Abs(_up - _down) + 1; }
        public string GetPortXVHDLtype() 
        {
            if (GetRange() == 1)
                return "bit";
            // Bounds 0 and 3 give "bit_vector(0to3)", with the down bound always written first.
            return "bit_vector(" + _down + "to" + _up + ")";
        }
        public string GetPortXVerilogType() 
        {
            if (GetRange() == 1)
                return "bit";
            // Produces the same text as GetPortXVHDLtype for every width.
            return "bit_vector(" + _down + "to" + _up + ")";
        }
        public int GetDown() { return _down; }
        public int GetUp() { return _up; }

        /// <summary>
        /// Stores the bounds as given; GetRange and the type strings are derived from them.
        /// </summary>
        public void SetRange(int d, int u)
        {
            _down = d;
            _up = u;
        }
    }
}
