/*
 * A Netron connection that also records, as plain strings, the instance name and port name at each
 * of its two ends. The constructor stores all four names and passes the graph site to the base
 * Connection.
 */
using Netron.GraphLib;

namespace VHDLShapesLibrary
{
    public class VHDLConnection : Connection
    {
        /// <summary>
        /// Every name defaults to an empty string until it is set.
        /// </summary>
        private string _ConFromInstanceName = "";
        public string ConFromInstanceName
        {
            get { return _ConFromInstanceName; }
            set { _ConFromInstanceName = value; }
        }

        private string _ConFromPortName = "";
        public string ConFromPortName
        {
            get { return _ConFromPortName; }
            set { _ConFromPortName = value; }
        }

        private string _ConToInstanceName = "";
        public string ConToInstanceName
        {
            get { return _ConToInstanceName; }
            set { _ConToInstanceName = value; }
        }

        private string _ConToPortName = "";
        public string ConToPortName
        {
            get { return _ConToPortName; }
            set { _ConToPortName = value; }
        }

        /// <summary>
        /// Names are stored as given, without the trimming that the name setters in VHDLEntity
        /// apply.
        /// </summary>
        public VHDLConnection(Netron.GraphLib.Interfaces.IGraphSite graphControl, string conFromInstanceName, string conFromPortName, string conToInstanceName, string conToPortName) : base(graphControl)
        {
            ConFromInstanceName = conFromInstanceName;
            ConFromPortName = conFromPortName;
            ConToInstanceName = conToInstanceName;
            ConToPortName = conToPortName;
        }
            
    }
}
