/*
 * Points at one end of a connection: an untyped object reference tagged with its entity type, the
 * port involved, and an optional range name.
 */
using System;

namespace Verilog2XML
{
    public class PortReference
    {
        private ANTLRVHDLParser.EntityType _Type;
        public string RangeName
        {
            get { return _RangeName; }
            set { _RangeName = value; }
        }

        private string _RangeName = "";
        private object _ObjectReference = null;
        private EntityPort _Port = null;

        /// <summary>
        /// Sets every field through its property. rangeName is stored untrimmed, and the null
        /// defaults above persist only if null is passed in.
        /// </summary>
        public PortReference(object objectReference, ANTLRVHDLParser.EntityType type, EntityPort port, string rangeName)
        {
            this.ObjectReference = objectReference;
            this.Type = type;
            this.Port = port;
            this.RangeName = rangeName;
        }

        public object ObjectReference
        {
            get { return _ObjectReference; }
            set { _ObjectReference = value; }
        }

        public ANTLRVHDLParser.EntityType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public EntityPort Port
        {
            get { return _Port; }
            set { _Port = value; }
        }
    }
}
