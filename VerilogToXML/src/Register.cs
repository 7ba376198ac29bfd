/*
 * Holds one register of a module: its name, kind, bit range and array range. Each range is stored
 * as two ints and read back only as their difference.
 */
using System;

namespace VerilogToXML
{
    class Register
    {
        private RegType _type;
        private string _name;
        private Module _module;
        /// <summary>
        /// All four stay zero until a setter runs, so both ranges read 0 before then.
        /// </summary>
        private int _up, _down, _low, _high;

        public Register(Module mod, RegType type, string regname)
        {
            _module = mod;
            _type = type;
            _name = regname;
        }

        public RegType GetRegisterType()
        {
            return _type;
        }

        public void SetRegisterType(RegType value)
        {
            _type = value;
        }

        public String GetName()
        {
            return _name;
        }

        public void SetName(String value)
        {
            _name = value;
        }

        public Module GetModule()
        {
            return _module;
        }

        /// <summary>
        /// Takes the lower bound first, then the upper.
        /// </summary>
        public void SetRange(int d, int u)
        {
            _up = u;
            _down = d;
        }

        public int GetRange()
        {
            // This is a difference, not a width: SetRange(0, 7) returns 7 for an eight-bit span,
            // and reversed bounds give a negative value.
            return _up - _down;
        }

        public void SetArrayRange(int l, int h)
        {
            _low = l;
            _high =h;
        }

        public int GetArrayRange()
        {
            return _high - _low;
        }
    }
}
