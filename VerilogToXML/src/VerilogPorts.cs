/*
 * Models a port on a module instance. PortInterface is the contract that PortConnection uses for
 * direction, name, owning instance and bit range. PortInstance implements it with private fields,
 * plus a public drawing rectangle and an anchor side. The stored direction and bounds are rendered
 * as VHDL-style and Verilog-style text. Width comes from the two bounds regardless of their order.
 */
using System;

namespace VerilogToXML
{
    enum PortAnchor : int { No, Left, Right, Top, Bottom }

    interface PortInterface {
     PortType GetPortType();
        void SetPortType(PortType value);
        string GetName();
        void SetName(string value);
        string GetModuleInstanceName();
      int GetRange();
      int GetDown();
      int GetUp();
      void SetRange(int d, int u);
    }

    class PortInstance : PortInterface
    {
        #region public_fields

        #endregion
        #region public_methods
        public PortInstance(ModuleInstance instance)
        {
            _instance = instance;
            // Starts at location (-1,-1) with a size of 20 by 10; the field is public, so callers
            // may move or resize it directly.
            Position = new System.Drawing.Rectangle(-1, -1, 20, 10);
        }
        public void SetAnchor(PortAnchor anch)
        {
            _anchor = anch;
        }

        /// <summary>
        /// Maps the anchor to a lowercase word; an anchor never set is No (enum value 0) and gives
        /// "no", while a value outside the enum gives an empty string.
        /// </summary>
        public string GetAnchor()
        {
            switch (_anchor)
            {
                case PortAnchor.No: return ("no");
                case PortAnchor.Left: return ("left");
                case PortAnchor.Right: return ("right");
                case PortAnchor.Top: return ("top");
                case PortAnchor.Bottom: return ("bottom");
                default: return ("");

            }
        }
        public void SetModuleInstance(ModuleInstance instance)
        {
            this._instance = instance;
        }
        public ModuleInstance GetModuleInstance()
        {
            return (this._instance);
        }

        public PortType GetPortType()
        {
            return (_type);
        }
        public void SetPortType(PortType value)
        {
            this._type = value;
        }
        /// <summary>
        /// A type never set is input (enum value 0), so such a port reads "IN" here and "input"
        /// below.
        /// </summary>
        public string GetPortXVHDLmode()
        {
            switch (_type)
            {
                case PortType.input: return ("IN");
                case PortType.output: return ("OUT");
                case PortType.inout: return ("INOUT");
                default: return ("");
            }
        }
        public string GetPortXVerilogMode()
        {
            switch (_type)
            {
                case PortType.input: return ("input");
                case PortType.output: return ("output");
                case PortType.inout: return ("inout");
                default: return ("");
            }
        }

        public string GetName()
        {
            return (_name);
        }
        public void SetName(string value)
        {
            _name = value;
        }
        public string GetModuleInstanceName()
        {
            // Reads through the owning instance; a port built with a null instance throws
            // NullReferenceException here.
            return _instance.InstanceName;
        }

        public string GetPortXVHDLtype()
        {
            // Width 1 gives "bit"; otherwise the bounds are printed in stored order with "to",
            // e.g. down 7, up 0 gives "bit_vector(7 to 0)".
            if (GetRange() == 1) return ("bit");
            return ("bit_vector(" + _down + " to " + _up + ")");
        }
        /// <summary>
        /// Produces exactly the same text as GetPortXVHDLtype for every width.
        /// </summary>
        public string GetPortXVerilogType()
        {
            if (GetRange() == 1) return ("bit");
            return ("bit_vector(" + _down + " to " + _up + ")");
        }

        /// <summary>
        /// Counts both ends and ignores direction: down 0 with up 7, and down 7 with up 0, both
        /// give 8; bounds never set (0,0) give 1, so the result is at least 1 unless the
        /// subtraction overflows.
        /// </summary>
        public int GetRange()
        {
            return (Math.Abs(_up - _down) + 1);
        }
        public int GetDown()
        {
            return _down;
        }
        public int GetUp()
        {
            return _up;
        }
        /// <summary>
        /// Stores the bounds as given, with no reordering or checks.
        /// </summary>
        public void SetRange(int d, int u)
        {
            _down = d; _up = u;
        }
        #endregion
        #region public_attributes
        public System.Drawing.Rectangle Position;
        #endregion
        #region private_attributes
        private PortAnchor _anchor;
        private ModuleInstance _instance;
        private PortType _type;
        private string _name;
        private int _down, _up;
        #endregion
    }
}
