/*
 * Plain data record pairing SystemC code text with its library and file names.
 */
using Antlr.Runtime;
using Antlr.Runtime.Tree;

namespace SystemC2XML
{
    public class Designitem
    {
        public string LibraryName;
        public string SystemCCode;
        public string FileName;
    }
}
