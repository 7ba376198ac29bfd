/*
 * Holds a piece of Verilog code with its library and file names.
 */
namespace Verilog2XML
{
    class Designitem
    {
        public string VerilogCode;
        public string LibraryName;
        public string FileName;
    }
}
