/*
 * Port directions, with six VHDL modes and three Verilog modes kept as separate enumerations.
 */
using Netron.GraphLib;
using Netron.GraphLib.Attributes;
using Netron.GraphLib.UI;
using System.Windows.Forms;
using Netron.GraphLib.Anchors;

namespace VHDLShapesLibrary
{
    public enum VHDLPortMode
    {
        IN,
        OUT,
        INOUT,
        BUFFER,
        LINKAGE,
        GLOBAL
    };
    public enum VerilogPortMode
    {
        input,
        output,
        inout
    };
}
