/*
 * Models a user-defined primitive as a Module: it keeps the same port, net, register and instance
 * lists and reuses ParsePortDeclaration. Its header and body are read with ParsePort, which stops
 * at an END child instead of ENDMODULE and records only ports.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;

namespace VerilogToXML
{
    class Primitive:Module
    {
        /// <summary>
        /// Assigns the same fields as Module's three-argument constructor; the parameterless Module
        /// constructor runs first.
        /// </summary>
        public Primitive(String name, int index, CommonTree tree)
        {
            Name = name;
            _treeIndex = index;
            _tree = tree;
            PortList = new List<Port>();
            ModuleInstanceList = new List<ModuleInstance>();
            NetList = new List<Net>();
            RegList = new List<Register>();
        } 


        //***********************************************************************
        //**** Parse Port List
        public int ParsePort(CommonTree tree, int index)
        {
            // Uses the same index convention as ParsePortRegNet: the child before index is checked
            // for LPAREN. Header names go through FindOrMakePort, and a name followed by [N:M]
            // gets that range, with index += 5 leaving index on the RBRACK.
            index--;
            if (tree.GetChild(index).Type == verilogLexer.LPAREN)
            {
                while (true)
                {
                    index++;
                    if (tree.GetChild(index).Type == verilogLexer.RPAREN)
                        break;
                    switch (tree.GetChild(index).Type)
                    {
                        case verilogLexer.EOF:
                            throw new Exception("---- ParsePortList ---- Unexpected end of file! ----");
                        case verilogLexer.COMMA:
                            continue;
                        case verilogLexer.END:
                            throw new Exception("---- ParsePortList ---- Unexpected end of primitive! ----");
                        case verilogLexer.IDENT:
                        case verilogLexer.SIMPLEIDENTIFIER:
                            Port p = FindOrMakePort(tree.GetChild(index).Text);
                            if ((tree.GetChild(index + 1).Type == verilogLexer.LBRACK)
                                && (tree.GetChild(index + 2).Type == verilogLexer.NUMBER)
                                && (tree.GetChild(index + 3).Type == verilogLexer.COLON)
                                && (tree.GetChild(index + 4).Type == verilogLexer.NUMBER)
                                && (tree.GetChild(index + 5).Type == verilogLexer.RBRACK))
                            {
                                p.SetRange(Convert.ToInt32(tree.GetChild(index + 2).Text), Convert.ToInt32(tree.GetChild(index + 4).Text));
                                index += 5;
                            }
                            continue;
                        case verilogLexer.INPUT:
                        case verilogLexer.OUTPUT:
                        case verilogLexer.INOUT:
                            index = ParsePortDeclaration(tree, index) - 1;
                            continue;
                        default:
                            throw new Exception("---- ParsePortList ---- Syntax error! ---- in '" + tree.GetChild(index).Text + "' ----" + Name);
                    }
                }
            }

            // The body loop records only input, output and inout declarations; every other child
            // is passed over until END, whose index is returned.
            while (true)
            {
                index++;
                if (tree.GetChild(index).Type == verilogLexer.END)
                    break;
                switch (tree.GetChild(index).Type)
                {
                    case verilogLexer.EOF:
                        throw new Exception("---- ParsePortList ---- Unexpected end of file! ---- in '" + tree.GetChild(index).Text + "' ----");
                    case verilogLexer.INPUT:
                    case verilogLexer.OUTPUT:
                    case verilogLexer.INOUT:
                        index = ParsePortDeclaration(tree, index) - 1;
                        continue;
                    default: continue;
                }
            }
            return index;
        }
    }
  }
