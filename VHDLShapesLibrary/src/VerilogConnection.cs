/*
 * Connection shape that also records, as plain strings, the instance name and port name at each of
 * its two ends. The names are set once by the constructor and kept only as text; they do not set
 * the connection's From and To connectors, which the caller assigns separately.
 */
using System.Drawing.Design;

using Netron.GraphLib;
using Netron.GraphLib.UI;
using System.Windows.Forms;

using Netron.GraphLib.Interfaces;
using System.Xml.XPath;

using Netron.GraphLib.BasicShapes;

namespace VHDLShapesLibrary
{
    public class VerilogConnection : Connection
    {

        private string _ConFromInstanceName = "";
        private string _ConFromPortName = "";
        private string _ConToInstanceName = "";
        private string _ConToPortName = "";
        public string ConFromInstanceName
        {
            get { return _ConFromInstanceName; }
            set { _ConFromInstanceName = value; }
        }

        public string ConFromPortName
        {
            get { return _ConFromPortName; }
            set { _ConFromPortName = value; }
        }

        public string ConToInstanceName
        {
            get { return _ConToInstanceName; }
            set { _ConToInstanceName = value; }
        }

        public string ConToPortName
        {
            get { return _ConToPortName; }
            set { _ConToPortName = value; }
        }

        /// <summary>
        /// The graph site goes to the base Connection, and the four names are stored exactly as
        /// given, with no checks.
        /// </summary>
        public VerilogConnection(Netron.GraphLib.Interfaces.IGraphSite graphControl, string conFromInstanceName, string conFromPortName, string conToInstanceName, string conToPortName)
            : base(graphControl)
        {
            ConFromInstanceName = conFromInstanceName;
            ConFromPortName = conFromPortName;
            ConToInstanceName = conToInstanceName;
            ConToPortName = conToPortName;


        }

    }

}
