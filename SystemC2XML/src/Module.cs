/*
 * Plain public-field records. module holds a named instance with output, input and inout port
 * names and types as arrays. signal joins one output port to one input port. instancee gathers
 * input and output port names in growable lists.
 */
using System.Collections.Generic;

namespace SystemC2XML
{
    public class module
    {
        public string name;
        public string instancia;
        public string[] oPorts;
        public string[] iPorts;
        public string[] ioPorts;
        public string[] type;

        public module(){}
        /// <summary>
        /// Builds a new module from the argument, not from this instance; the arrays are assigned
        /// by reference, so the copy and the source share the same port arrays.
        /// </summary>
        public module kopirovanie(module nieco)
        {
          module a = new module();
          a.name = nieco.name;
          a.instancia = nieco.instancia;
          a.oPorts = nieco.oPorts;
          a.iPorts = nieco.iPorts;
          a.ioPorts = nieco.ioPorts;
          a.type = nieco.type;
          return a;
        }
    }
    public class signal
    {
        public string name;
        public string oPort;
        public string iPort;
        public string type;

        public signal() { }
    }

    public class instancee
    {
        public string type;
        public string name;
        public List<string> iPorts = new List<string>();
        public List<string> oPorts = new List<string>();

        public instancee() { }
    }
}
