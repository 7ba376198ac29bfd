/*
 * Records how one instance of a module is wired inside its parent module by walking the flat child
 * list of an ANTLR parse tree for the instance's port list. CreatePortInstanceList must first
 * build the port instances from the module's ports. ParsePortConnection is then called at the
 * start of each mapping and hands it to the named, positional or constant parser. Each connection
 * found becomes a PortConnection whose bit lists mark which net bits meet which port bits. That
 * PortConnection is added to a parent net that FindNetInParent looks up or creates in
 * Parent.NetList, and a mapping no parser can match throws an Exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using AntlrVerilogParser;
using System.Drawing;


namespace VerilogToXML
{
    class ModuleInstance
    {
        // token types of the parse tree
        const int CommaSymbol = verilogLexer.COMMA;
        const int EndParenthesis = verilogLexer.RPAREN;
        const int Dot = verilogLexer.DOT;
        const int Concat = verilogLexer.LCURLY;
        const int EndConcat = verilogLexer.RCURLY;
        const int RangeSymbol = verilogLexer.LBRACK;
        const int Colon = verilogLexer.COLON;
        const int EndRangeSymbol = verilogLexer.RBRACK;
        const int Number = verilogLexer.NUMBER;
        const int IdentifierRef = verilogLexer.IDENT;
        const int SimpleIdentifier = verilogLexer.SIMPLEIDENTIFIER;

        public Module Module;
        public Rectangle Position;
        public string InstanceName;
        public Module Parent;
        /// <summary>
        /// _low and _high stay 0 until ParseArrayRange reads a numeric [low:high] pair, so
        /// GetArrayRange gives 0 for an instance without one.
        /// </summary>
        int _low;
        int _high;

        /// <summary>
        /// One entry per port of the instantiated module, in the module's port order; positional
        /// mappings pick entries by that order.
        /// </summary>
        public List<PortInstance> PortInstanceList;

        public ModuleInstance(Module mod, Module parent, string name)
        {
            this.Module = mod;
            Parent = parent;
            InstanceName = name;
            PortInstanceList = new List<PortInstance>();
            Position = new Rectangle(-1, -1, -1, -1);
        }

        /// <summary>
        /// Reads an optional numeric [a:b] at index into _low and _high and moves past its five
        /// tokens, then skips one further bracket group up to and including its closing bracket.
        /// Returns the index of the first token not consumed, which is index itself when no bracket
        /// is there. Example: children [ 0 : 3 ] starting at index 2 set _low 0 and _high 3 and
        /// return 7.
        /// </summary>
        public int ParseArrayRange(CommonTree tree, int index)
        {
            if (tree.GetChild(index).Type == RangeSymbol &&
                tree.GetChild(index + 1).Type == Number &&
                tree.GetChild(index + 2).Type == Colon &&
                tree.GetChild(index + 3).Type == Number &&
                tree.GetChild(index + 4).Type == EndRangeSymbol)
            {
                _low = Convert.ToInt32(tree.GetChild(index + 1).Text);
                _high = Convert.ToInt32(tree.GetChild(index + 3).Text);
                index += 5;
            }
            // A bracket that is not a plain number:number pair is skipped whole; the
            // post-increment leaves index one past the closing bracket.
            if (tree.GetChild(index).Type == RangeSymbol)
            {
                while (tree.GetChild(index++).Type != EndRangeSymbol) { }
            }
            return index;
        }

        /// <summary>
        /// The bounds are subtracted without adding one: [0:3] gives 3, and [3:0] gives -3.
        /// </summary>
        public int GetArrayRange()
        {
            return _high - _low;
        }

        /// <summary>
        /// Parses .port(expr) with index on the dot, so index+1 is the port name and index+3 the
        /// first token of the expression. Returns the index of the token after the mapping's
        /// closing parenthesis and any comma, which for the last mapping is the list's closing
        /// parenthesis. Throws if the port or net is unknown or the expression has a form not
        /// handled below.
        /// </summary>
        int ParseNamedMapping(CommonTree tree, int index)
        {
            PortInstance portInstance = FindPortInstance(tree.GetChild(index + 1).Text);
            Net net;
            int i;
            
            // concatenated expresion
            if (tree.GetChild(index + 3).Type == Concat)
            {
                // p counts the braced elements, and each element is joined to the port bit with
                // that number, starting at 0; after the loop index sits on the closing brace, so
                // index+1 is the mapping's parenthesis and index+2 may be its comma.
                int p = 0;
                index += 4;
                while (tree.GetChild(index).Type != EndConcat)
                {
                    index = ParseMappingBitInVector(tree, index, portInstance, p++);
                }
                if (tree.GetChild(index + 2).Type != CommaSymbol)
                    return index + 2;
                else
                    return index + 3;
            }

            // find net which is connected with this port (net could be Net or Port)
            net = FindNetInParent(tree.GetChild(index + 3).Text, portInstance);
            // FindNetInParent returns null for a null port instance, so an unknown port name also
            // ends here.
            if (portInstance == null || net == null)
            {
                throw new Exception("---- ParseNamedMapping in ModuleInstance parsing - Syntax Error! - no port or net ----");
            }

            PortConnection tempPC = new PortConnection(net, portInstance);
            if (tempPC.EqualRange)
            {
                // equal range
                if (tree.GetChild(index + 5).Type == CommaSymbol)
                {
                    // Tokens run . name ( net ) and then a comma or the list's closing parenthesis
                    // at index+5; each j below NetBitList.Capacity joins net bit j to port bit j.
                    for (int j = 0; j < tempPC.NetBitList.Capacity; j++)
                    {
                        tempPC.NetBitList[j] = tempPC.PortBitList[j] = true;
                    }
                    net.Connections.Add(tempPC);
                    return index + 6;
                }
                else if (tree.GetChild(index + 5).Type == EndParenthesis)
                {
                    for (int j = 0; j < tempPC.NetBitList.Capacity; j++)
                    {
                        tempPC.NetBitList[j] = tempPC.PortBitList[j] = true;
                    }
                    net.Connections.Add(tempPC);
                    return index + 5;
                }
                else
                {
                    throw new Exception("---- ParseNamedMapping, named mapping in ModuleInstance parsing - Syntax Error! or bad range assigment ----");
                }
            } // if (tempPC.EqualRange)
            else
            {
                // unequal range (single mapping in vector / concatenated mapping)
                if (tree.GetChild(index + 4).Type == RangeSymbol &&
                    tree.GetChild(index + 5).Type == Number &&
                    tree.GetChild(index + 6).Type == EndRangeSymbol
                    && Convert.ToInt32(tree.GetChild(index + 5).Text) < tempPC.NetBitList.Capacity)
                {
                    // mapping single vector bit
                    tempPC.NetBitList[Convert.ToInt32(tree.GetChild(index + 5).Text)] = true;
                    // Only port bit 0 is joined, so this form suits a one-bit port: .d(bus[2])
                    // joins net bit 2 to port bit 0.
                    tempPC.PortBitList[0] = true;
                    net.Connections.Add(tempPC);
                    // Tokens run . d ( bus [ 2 ] ), so a following comma sits at index+8.
                    if (tree.GetChild(index + 8).Type != CommaSymbol)
                        return index + 8;
                    else
                        return index + 9;

                }
                else if (tree.GetChild(index + 4).Type == RangeSymbol &&
                   tree.GetChild(index + 5).Type == Number &&
                   tree.GetChild(index + 6).Type == Colon &&
                   tree.GetChild(index + 7).Type == Number &&
                   tempPC.NetBitList.Capacity >= Convert.ToInt32(tree.GetChild(index + 7).Text) - Convert.ToInt32(tree.GetChild(index + 5).Text))
                {
                    // mapping subvector in vector                     
                    for (i = 0; i <= Math.Abs(Convert.ToInt32(tree.GetChild(index + 7).Text) - Convert.ToInt32(tree.GetChild(index + 5).Text)); i++)
                    {
                        // The selected net bits, from the lower bound up, go to port bits from 0;
                        // for [4:7] the loop runs 4 times, net bits 4 to 7 on port bits 0 to 3.
                        tempPC.NetBitList[Math.Min(Convert.ToInt32(tree.GetChild(index + 5).Text), Convert.ToInt32(tree.GetChild(index + 7).Text)) + i] = true;
                        // Because the start comes from Math.Min and the count from Math.Abs, the
                        // reversed select [7:4] also joins net bits 4 to 7 to port bits 0 to 3.
                        tempPC.PortBitList[i] = true;
                    }
                    net.Connections.Add(tempPC);
                    // Tokens run . d ( bus [ A : B ] ), so a following comma sits at index+10.
                    if (tree.GetChild(index + 10).Type != CommaSymbol)
                        return index + 10;
                    else
                        return index + 11;
                }
                else
                {
                    throw new Exception("---- ParseNamedMapping in ModuleInstance parsing - Syntax Error! - maybe unsupported [expresion] ----");
                }
            }
        }

        /// <summary>
        /// Handles one element of a braced list at index and joins it to port bit order, the
        /// element's position in the braces. A one-bit net gives its bit 0, and a wider net must be
        /// written net[N] and gives bit N. Returns the index after the element and its comma, which
        /// is the closing brace after the last element. Example: in {a, b[3]} with a one bit wide,
        /// a goes to port bit 0 and bit 3 of b to port bit 1.
        /// </summary>
        int ParseMappingBitInVector(CommonTree tree, int index, PortInstance portinstance, int order)
        {
            Net net = FindNetInParent(tree.GetChild(index).Text, portinstance);
            if (portinstance == null || net == null)
            {
                throw new Exception("---- ParseMappingBitInVector in ModuleInstance parsing - Syntax Error! - no port or net ----");
            }
            PortConnection temppc = new PortConnection(net, portinstance);
            // Rejects a braced list with more elements than the port has bits; the first element
            // has order 0.
            if (order >= portinstance.GetRange())
            {
                throw new Exception("---- ParseMappingBitInVector in ModuleInstance parsing - Syntax Error! - maybe too many assignments in one moduleinstance port  ----");
            }
            if (net.Range == 1)
            {
                temppc.NetBitList[0] = true;
                temppc.PortBitList[order] = true;
                net.Connections.Add(temppc);
                if (tree.GetChild(index + 1).Type != CommaSymbol)
                    return index + 1;
                else
                    return index + 2;
            }
            else
            {
                // On a wider net, a plain name or any select other than a single [N] is rejected.
                if (tree.GetChild(index + 1).Type == RangeSymbol &&
                    tree.GetChild(index + 2).Type == Number &&
                    tree.GetChild(index + 3).Type == EndRangeSymbol)
                {
                    temppc.NetBitList[Convert.ToInt32(tree.GetChild(index + 2).Text)] = true;
                    temppc.PortBitList[order] = true;
                    net.Connections.Add(temppc);
                    if (tree.GetChild(index + 4).Type != CommaSymbol)
                        return index + 4;
                    else
                        return index + 5;

                }
                else
                {
                    throw new Exception("---- ParseMappingBitInVector in ModuleInstance parsing - Syntax Error! - maybe unsupported [expresion] ----");
                }
            }
        }

        /// <summary>
        /// Joins the expression at index to the port instance at position order; the token forms
        /// are those of the named mapping without the leading . name ( and the closing parenthesis.
        /// Returns the index after the expression and any comma, or the index of the list's closing
        /// parenthesis when the expression is last.
        /// </summary>
        int ParseImplicitMapping(CommonTree tree, int index, int order)
        {
            PortInstance portInstance = FindPortInstance(order);
            Net net;
            int i;

            // concatenated expresion
            if (tree.GetChild(index).Type == Concat)
            {
                int p = 0;
                // Steps over the opening brace; the loop then stops with index on the closing
                // brace.
                index++;
                while (tree.GetChild(index).Type != EndConcat)
                {
                    index = ParseMappingBitInVector(tree, index, portInstance, p++);
                }
                if (tree.GetChild(index + 1).Type != CommaSymbol)
                    return index + 1;
                else
                    return index + 2;
            }

            // find net which is connected with this port (net could be Net or Port)
            net = FindNetInParent(tree.GetChild(index).Text, portInstance);
            // An order at or past the port count yields a null port instance and then a null net,
            // so a surplus positional mapping also ends here.
            if (portInstance == null || net == null)
            {
                throw new Exception("---- ParseImplicitMapping in ModuleInstance parsing - Syntax Error! - no port or net ----");
            }

            PortConnection tempPC = new PortConnection(net, portInstance);
            if (tempPC.EqualRange)
            {
                // equal range
                if (tree.GetChild(index + 1).Type == CommaSymbol)
                {
                    // Whole net to whole port: each j below NetBitList.Capacity joins net bit j to
                    // port bit j, and index+2 is past the comma.
                    for (int j = 0; j < tempPC.NetBitList.Capacity; j++)
                    {
                        tempPC.NetBitList[j] = tempPC.PortBitList[j] = true;
                    }
                    net.Connections.Add(tempPC);
                    return index + 2;
                }
                else if (tree.GetChild(index + 1).Type == EndParenthesis)
                {
                    for (int j = 0; j < tempPC.NetBitList.Capacity; j++)
                    {
                        tempPC.NetBitList[j] = tempPC.PortBitList[j] = true;
                    }
                    net.Connections.Add(tempPC);
                    return index + 1;
                }
                else
                {
                    throw new Exception("---- ParseImplicitMapping, named mapping in ModuleInstance parsing - Syntax Error! or bad range assigment ----");
                }

            } // if (tempPC.EqualRange)
            else
            {
                // unequal range (single mapping in vector / concatenated mapping)
                if (tree.GetChild(index + 1).Type == RangeSymbol &&
                    tree.GetChild(index + 2).Type == Number &&
                    tree.GetChild(index + 3).Type == EndRangeSymbol
                    && Convert.ToInt32(tree.GetChild(index + 2).Text) < tempPC.NetBitList.Capacity)
                {
                    // mapping single vector bit
                    tempPC.NetBitList[Convert.ToInt32(tree.GetChild(index + 2).Text)] = true;
                    // For a[2], net bit 2 is joined to port bit 0; the tokens a [ 2 ] put a
                    // following comma at index+4.
                    tempPC.PortBitList[0] = true;
                    net.Connections.Add(tempPC);
                    if (tree.GetChild(index + 4).Type != CommaSymbol)
                        return index + 4;
                    else
                        return index + 5;

                }
                else if (tree.GetChild(index + 1).Type == RangeSymbol &&
                   tree.GetChild(index + 2).Type == Number &&
                   tree.GetChild(index + 3).Type == Colon &&
                   tree.GetChild(index + 4).Type == Number &&
                   tree.GetChild(index + 5).Type == EndRangeSymbol &&
                   tempPC.NetBitList.Capacity >= Convert.ToInt32(tree.GetChild(index + 4).Text) - Convert.ToInt32(tree.GetChild(index + 2).Text))
                {
                    // mapping subvector in vector                     
                    for (i = 0; i <= Math.Abs(Convert.ToInt32(tree.GetChild(index + 4).Text) - Convert.ToInt32(tree.GetChild(index + 2).Text)); i++)
                    {
                        // Same mapping as the named form: a[1:3] joins net bits 1 to 3 to port
                        // bits 0 to 2.
                        tempPC.NetBitList[Math.Min(Convert.ToInt32(tree.GetChild(index + 2).Text), Convert.ToInt32(tree.GetChild(index + 4).Text)) + i] = true;
                        tempPC.PortBitList[i] = true;
                    }
                    net.Connections.Add(tempPC);
                    // Tokens a [ A : B ] put a following comma at index+6.
                    if (tree.GetChild(index + 6).Type != CommaSymbol)
                        return index + 6;
                    else
                        return index + 7;
                }
                else if (tree.GetChild(index + 1).Type == RangeSymbol)
                {
                    // Any other bracketed select is stepped over without adding a connection: the
                    // pre-increment stops on the closing bracket, and the assignment in the next
                    // test moves one past it.
                    while (tree.GetChild(++index).Type != EndRangeSymbol) { }
                    if (tree.GetChild(index = index + 1).Type != CommaSymbol)
                        return index;
                    else
                        return index + 1;
                }
                else
                {
                    throw new Exception("---- ParseImplicitMapping in ModuleInstance parsing - Syntax Error! - maybe unsupported [expresion] ----");
                }
            }
        }

        /// <summary>
        /// A numeric constant in a port position joins nothing; only the number and a following
        /// comma are stepped over.
        /// </summary>
        int ParseConstant(CommonTree tree, int index, int order)
        {
            if (tree.GetChild(index + 1).Type != CommaSymbol)
                return index + 1;
            else
                return index + 2;
        }

        /// <summary>
        /// Chooses the mapping style from the first token: a dot means named, an identifier
        /// reference or brace means positional, a number is a constant.
        /// </summary>
        public int ParsePortConnection(CommonTree tree, int index, int order)
        {
            try
            {
                // Each branch returns the index of the next mapping's first token, or of whatever
                // follows the last mapping, so repeated calls with rising order can walk the whole
                // list.
                if (tree.GetChild(index).Type == Dot)
                {
                    // named mapping
                    return ParseNamedMapping(tree, index);
                }
                else if (tree.GetChild(index).Type == IdentifierRef || tree.GetChild(index).Type == Concat)
                {
                    // implicit mapping
                    return ParseImplicitMapping(tree, index, order);
                }
                else if (tree.GetChild(index).Type == Number)
                {
                    // constant
                    return ParseConstant(tree, index, order);
                }
                else
                {
                    throw new Exception("---- ParsePortConnection in ModuleInstance parsing - Syntax Error! ----");
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Builds one PortInstance per port in portlist order, copying name, direction and bounds;
        /// positional mapping relies on that order. Entries are appended without clearing the list
        /// first.
        /// </summary>
        public void CreatePortInstanceList(List<Port> portlist)
        {
            PortInstance tmp;
            foreach (Port p in portlist)
            {
                tmp = new PortInstance(this);
                tmp.SetName(p.GetName());
                tmp.SetPortType(p.GetPortType());
                tmp.SetRange(p.GetDown(), p.GetUp());
                PortInstanceList.Add(tmp);
            }
        }

        /// <summary>
        /// Linear search: the first port instance with exactly that name is returned, and an
        /// unknown name gives null.
        /// </summary>
        public PortInstance FindPortInstance(string name)
        {
            foreach (PortInstance pi in PortInstanceList)
            {
                if (pi.GetName() == name)
                    return pi;
            }
            return null;
        }

        /// <summary>
        /// Position lookup for positional mappings; an order at or past the list's count yields
        /// null.
        /// </summary>
        public PortInstance FindPortInstance(int order)
        {
            if (order < PortInstanceList.Count)
                return PortInstanceList[order];
            else
                return null;
        }

        /// <summary>
        /// Finds the parent's net named name; if name is a parent port, a wire of the same width (the
        /// one declared under that name, if any) gets all its bits joined to that port; otherwise a
        /// new wire is created with the port instance's width. Created nets are added to
        /// Parent.NetList, so later lookups reuse them.
        /// </summary>
        public Net FindNetInParent(string name, PortInstance pi)
        {
            // A null port instance gives a null net, which each caller in this class turns into an
            // exception.
            if (pi == null)
                return null;
            Net tmp;
            PortConnection pc;
            // A net that shares a port's name is returned once the port branch has joined it to
            // that port.
            foreach (Net n in Parent.NetList)
            {
                // A net whose name no parent port shares is returned as it stands.
                if (n.Name == name && (n.Connections.Exists(c => c.Port is Port) || !Parent.PortList.Exists(p => p.GetName() == name)))
                    return n;
            }
            foreach (Port p in Parent.PortList)
            {
                if (p.GetName() == name)
                {
                    // A wire declared with the port's name is reused.
                    tmp = Parent.NetList.Find(n => n.Name == name) ?? new Net(Parent, NetType.wire, name);
                    // The net takes the port's bounds even if it was declared with others, so its
                    // Range equals the port's width.
                    tmp.SetRange(p.GetDown(), p.GetUp());
                    pc = new PortConnection(tmp, p);
                    pc.EqualRange = true;
                    // Each port bit i is joined to net bit i; a port with bounds 3 and 0 gives
                    // four joined bits.
                    for (int i = 0; i < p.GetRange(); i++)
                    {
                        pc.NetBitList[i] = pc.PortBitList[i] = true;
                    }
                    tmp.Connections.Add(pc);
                    // A reused declared net is already in NetList, so only a new one is added; its
                    // connection to the Port makes the first loop return it on the next lookup.
                    if (!Parent.NetList.Contains(tmp)) Parent.NetList.Add(tmp);
                    return tmp;
                }
            }
            // A name that is neither a parent net nor a parent port becomes a wire as wide as the
            // port instance: bounds 0 and 7 give Range 8.
            tmp = new Net(Parent, NetType.wire, name);
            tmp.SetRange(pi.GetDown(), pi.GetUp());
            Parent.NetList.Add(tmp);
            return tmp;
        }
    }
}
