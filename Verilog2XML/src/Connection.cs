using System.Collections.Generic;

namespace Verilog2XML
{
    /// <summary>
    /// Represents a connection to FROM EntityPort TO PortReference[]
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// The single source port; targets live in To.
        /// </summary>
        private EntityPort _Port;
        private string _RangeName = "";
        /// <summary>
        /// Created empty, so a new connection has no targets but To is never null.
        /// </summary>
        private List<PortReference> _To = new List<PortReference>();

        public Connection(EntityPort port)
        {
            this.Port = port;
        }

        /// <summary>
        /// When not empty this specifies range of a collection of pins
        /// </summary>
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
