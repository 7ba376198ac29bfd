/*
 * Declares the Verilog net, register and port kinds, and a PortConnection that ties one Net to one
 * port. For each side it keeps one flag per bit, all starting false, so that bits can be marked
 * later. GetPortRangeName reads the net-side flags to build "(i)" suffixes, and the port type and
 * instance name are passed through to the port.
 */
using System;
using System.Collections.Generic;

namespace VerilogToXML
{
    public enum NetType:int {wire ,tri ,wor ,trior ,wand ,triand ,tri0 ,tri1 ,supply0 ,supply1, trireg}
    public enum RegType:int {reg, integer, time, real, realtime}
    enum PortType : int { input, output, inout };
    class PortConnection
    {
        #region public_fields
        #endregion
        #region public_methods
        public PortConnection(Net n, PortInterface p)
        {
            this.Port = p;
            this.Net = n;
            // Both lists start with capacity and length equal to their side's width, one false
            // entry per bit, so indexes 0 to width-1 are valid before any bit is marked.
            NetBitList = new List<bool>(n.Range);
            PortBitList = new List<bool>(p.GetRange());
            for(int i=0; i<n.Range; i++)
            {
                this.NetBitList.Add(false);
            }
            for (int i = 0; i < p.GetRange(); i++)
            {
                this.PortBitList.Add(false);
            }

            // EqualRange stays false unless the widths match, for example a net of 8 bits and a
            // port of 8 bits.
            if (n.Range == p.GetRange())
            {
                this.EqualRange = true;
            }

        }
        public string GetModuleInstanceName()
        {
            return (Port.GetModuleInstanceName());
        }
        public PortType GetPortType()
        {
            return Port.GetPortType();
        }
        public void SetPortType(PortType value)
        {
            Port.SetPortType(value);
        }
        public string GetPortRangeName(int i)
        {
            // A one-bit net never gets a suffix, even if its flag is set; on a wider net, bit 3
            // flagged gives "(3)" and unflagged gives empty; i must be below the net width.
            if (Net.Range == 1) return ("");
            if (NetBitList[i]) return ("(" + i + ")");
            return ("");
        }
        /// <summary>
        /// Compares its arguments, not the stored Net and Port, so it neither reads nor updates
        /// EqualRange.
        /// </summary>
        public bool IsRangeEqual(Net net, PortInstance portinstance)
        {
            if (net.Range == portinstance.GetRange()) 
                return true;
            else 
                return false;
        }
        #endregion
        #region public_attributes
        public Net Net;
        public PortInterface Port;
        public List<bool> NetBitList, PortBitList;
        public bool EqualRange;
        #endregion
    }
}
