/*
 * Plain data holders for a parsed module and its instances, using public fields. The list fields
 * start empty rather than null.
 */
using System.Collections.Generic;

namespace Verilog2XML
{
    public class module
    {
        public string name;
        /// <summary>
        /// A new module starts at layer 1.
        /// </summary>
        public int layer = 1;
        public List<string> instance = new List<string>();
        public List<instancee> instances = new List<instancee>();
        public List<string> iPorts = new List<string>();
        public List<string> oPorts = new List<string>();

    }
}

namespace Verilog2XML
{
    public class instancee
    {
        public string type;
        public string name;
        public List<string> iPorts = new List<string>();
        public List<string> oPorts = new List<string>();
    }
}
