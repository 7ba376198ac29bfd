/*
 * A port that also records its single source reference, a list of destination references that
 * starts empty, and a value string that defaults to empty.
 */
using System.Collections.Generic;

namespace Verilog2XML
{
    public class Signal : EntityPort
    {
        private PortReference _From;

        public PortReference From
        {
            get { return _From; }
            set { _From = value; }
        }
        private List<PortReference> _To = new List<PortReference>();
        public List<PortReference> To
        {
            get { return _To; }
            set { _To = value; }
        }

        public string signalvalue = "";


    }
}
