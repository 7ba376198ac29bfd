/*
 * Converts anchor and port direction enum values to strings, with anchors in lowercase and
 * directions in uppercase.
 */
namespace Verilog2XML
{
    public static class VHDL2XMLExtensionMethods
    {
        public static string ToMyString(this EAnchor anchor)
        {
            switch (anchor)
            {
                case EAnchor.No: return "no";
                case EAnchor.Left: return "left";
                case EAnchor.Right: return "right";
                case EAnchor.Top: return "top";
                case EAnchor.Bottom: return "bottom";
                // Any anchor value outside the five named cases, such as a cast integer, yields an
                // empty string.
                default: return "";
            }
        }

        public static string ToMyString(this ANTLRVHDLParser.portDirection direction)
        {
            switch (direction)
            {
                case ANTLRVHDLParser.portDirection.IN: return "IN";
                case ANTLRVHDLParser.portDirection.OUT: return "OUT";
                case ANTLRVHDLParser.portDirection.INOUT: return "INOUT";
                case ANTLRVHDLParser.portDirection.BUFFER: return "BUFFER";
                case ANTLRVHDLParser.portDirection.LINKAGE: return "LINKAGE";
                case ANTLRVHDLParser.portDirection.GLOBAL: return "GLOBAL";
                // Unlisted direction values fall back to "IN", so they look the same as real input
                // ports in the returned text.
                default: return "IN";
            }
        }
    }
}
