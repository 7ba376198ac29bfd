/*
 * Holds a named signal of a module: its type, its bit width, an optional array range, and the
 * PortConnection records that attach its bits to ports.
 */
using System;
using System.Collections.Generic;

namespace VerilogToXML
{
    class Net
    {
        public NetType Type;
        public string Name;
        public Module Module;
        int _up;
        int _down;
        public int Range;

        int _low;
        int _high;

        public List<PortConnection> Connections;

        public Net(Module mod) 
        {
            Module = mod;
            Type = NetType.wire;
            Connections = new List<PortConnection>();
        }

        public Net(Module mod, NetType type, string name)
        {
            Module = mod;
            Type = type;
            Name = name;
            Connections = new List<PortConnection>();
        }

        public void SetRange(int d, int u)
        {
            _up = u;
            _down = d;
            // Both bounds are counted, in either order: SetRange(7, 0) and SetRange(0, 7) both
            // give Range 8.
            Range = Math.Abs(_up - _down) + 1;
        }

        public void SetArrayRange(int l, int h)
        {
            _low = l;
            _high = h;
        }

        public int GetArrayRange()
        {
            // Counts both ends as well: _low 0 and _high 3 give 4.
            return Math.Abs(_high - _low) + 1;
        }

    }
}
