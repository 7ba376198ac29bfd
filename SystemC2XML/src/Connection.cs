/*
 * Holds one connection: an entity port, a range name that starts empty, and a list of port
 * references it links to, all reached through plain get/set properties with no checks.
 */
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;

namespace SystemC2XML
{
    public class Connection
    {
        private EntityPort _Port;
        private string _RangeName = "";
        /// <summary>
        /// Starts as an empty list, so references can be added right after construction.
        /// </summary>
        private List<PortReference> _To = new List<PortReference>();

        public Connection(EntityPort port)
        {
            Port=port;
        }

        public string RangeName
        {
            get { return _RangeName; }
            set { _RangeName = value; }
        }

        public EntityPort Port
        {
            get { return _Port; }
            set { _Port = value; }
        }
	
        public List<PortReference> To
        {
            get { return _To; }
            set { _To = value; }
        }
    }
}
