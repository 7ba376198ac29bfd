/*
 * Describes a port: a trimmed name with its range part split off, a type, a direction, a drawing
 * position and an anchor. It also keeps two separate lookup tables that map integer indexes to
 * strings. Each table is a pair of parallel lists kept in step by its setter. Its getter searches
 * the index list and reads the string at the same position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ANTLRVHDLParser;

namespace Verilog2XML
{
    /// <summary>
    /// Represents a Port whether it is an External Port or a Part Port
    /// Part Ports include Connectors
    /// </summary>
        
        public class EntityPort : ILocation
        {
            
            
            public string Name
            {
                get { return name; }
                set 
                {
                    this.name = value.Trim();
                    // Extraction runs on the already trimmed name through a ref argument, so it
                    // may shorten Name, and it always replaces any RangeName set earlier.
                    this.RangeName = VerilogToXML.ExtractRangeName(ref this.name);
               }
            }
            private string name;
            private string rangename = "";
           


            /// <summary>
            /// When not empty this specifies range of a collection of pins
            /// </summary>
            public string RangeName
            {
                get { return rangename; }
                set { rangename = value; }
            }

            private string type;
            public string Type
            {
                get { return type; }
                set { type = value.Trim(); }
            }

            private portDirection direction; 
            public portDirection Direction
            {
                get { return direction; }
                set { direction = value; }
            }

            Rectangle _Position;
            public Rectangle Position
            {
                get { return _Position; }
                set { _Position = value; }
            }

            private EAnchor _Anchor;
            public EAnchor Anchor
            {
                get { return _Anchor; }
                set
                {
                    _Anchor = value;
                }
            }

            /// <summary>
            /// Stays -1 until a caller assigns an index.
            /// </summary>
            private int _PositionIndex = -1;
            public int PositionIndex{
                get { return _PositionIndex; }
                set { _PositionIndex = value; }
            }

            /// <summary>
            /// _index[k] pairs with _value[k], and _bindex[k] pairs with _bvalue[k]. Only the two
            /// setters append, so each pair of lists stays the same length.
            /// </summary>
            private List<int> _index;
            private List<string> _value;
            private List<int> _bindex;
            private List<string> _bvalue; 
            private int _pinCount=0;

            public EntityPort()
            {
                
                _value = new List<string>();
                _index = new List<int>();
                _bvalue = new List<string>();
                _bindex = new List<int>();
            }
            public void setValue(string s, int i)
            {
                _index.Add(i);
                _value.Add(s);
            }
            public string getValue(int i)
            {
                // IndexOf finds the first match, so a repeated index keeps its first string: after
                // setValue("a", 3) and setValue("b", 3), getValue(3) returns "a". An unknown index
                // gives an empty string.
                if (_index.IndexOf(i) == -1) return "";
                else return _value[_index.IndexOf(i)];
            }
            public void setBValue(string s, int i)
            {
                _bindex.Add(i);
                _bvalue.Add(s);
            }
            public string getBValue(int i)
            {
                if (_bindex.IndexOf(i) == -1) return "";
                else return _bvalue[_bindex.IndexOf(i)];
            }
            /// <summary>
            /// Stored as given; it is not computed from either table.
            /// </summary>
            public int pinCount
            {
                get
                {
                    return _pinCount;
                }
                set
                {
                    _pinCount = value;
                }
            }
        }
}
