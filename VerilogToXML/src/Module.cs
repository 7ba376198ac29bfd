/*
 * Builds an in-memory model of one Verilog module (its ports, nets, registers and instances) by
 * walking the flat children of an ANTLR CommonTree by position. Each Parse method starts at a
 * given child index and compares each child's Type against verilogLexer constants. It records
 * objects through FindOrMakePort, MakeNet or MakeRegister and returns the index where it stopped,
 * so the caller continues from there. ParsePortRegNet drives a whole module header and body and
 * hands declarations to ParsePortDeclaration and ParseNetDeclaration; it subtracts one from their
 * results because its own loops increment before reading. An instance copies the instantiated
 * module's PortList, so that module's ports must be parsed first. Unsupported shapes throw
 * Exception with a message.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;

namespace VerilogToXML
{
    /// <summary>
    /// Holds the parsed contents of one module together with the routines that fill them; Primitive
    /// reuses the lists and ParsePortDeclaration.
    /// </summary>
    class Module
    {
        public String Name;
        public List<Port> PortList;
        public List<ModuleInstance> ModuleInstanceList;
        public List<Net> NetList;
        public List<Register> RegList;

        protected CommonTree _tree;
        protected int _treeIndex;

        /// <summary>
        /// Keeps the tree and child index for the ModuleTree and TreeIndex properties and starts
        /// every list empty, so the Parse methods can append right away.
        /// </summary>
        public Module(String name, int index, CommonTree tree)
        {
            Name = name;
            _treeIndex = index;
            _tree = tree;
            PortList = new List<Port>();
            ModuleInstanceList = new List<ModuleInstance>();
            NetList = new List<Net>();
            RegList = new List<Register>();
        }


        /// <summary>
        /// Leaves Name and the tree null and the index 0; Primitive's constructor runs this one
        /// implicitly before assigning its own values.
        /// </summary>
        public Module()
        {
            PortList = new List<Port>();
            ModuleInstanceList = new List<ModuleInstance>();
            NetList = new List<Net>();
            RegList = new List<Register>();
        }

        /// <summary>
        /// Linear, case-sensitive search by name; a port is created and appended only when none
        /// matches, so a later input/output declaration updates the Port already listed in the
        /// header instead of adding a second one.
        /// </summary>
        public Port FindOrMakePort(String name)
        {
            foreach (Port port in PortList)
                if (port.GetName() == name) return port;
            Port newPort = new Port(this);
            newPort.SetName(name);
            PortList.Add(newPort);
            return newPort;
        }

        /// <summary>
        /// Unlike FindOrMakePort, this always appends a new Register, even when the name already
        /// exists in RegList; MakeNet below behaves the same way for NetList.
        /// </summary>
        public Register MakeRegister(String name, RegType type)
        {
            Register register = new Register(this, type, name);
            RegList.Add(register);
            return register;
        }

        public Net MakeNet(String name, NetType type)
        {
            Net net = new Net(this, type, name);
            NetList.Add(net);
            return net;
        }

        //***********************************************************************
        //**** Parse Port Declaration

        public int ParsePortDeclaration(CommonTree tree, int index)
        {
            // Expects index on an input, output or inout child. Reads an optional [N:M] range and
            // a comma-separated name list, then returns the index of the first child that is
            // neither a comma nor a name, for example the SEMI or the next keyword in an ANSI
            // header.
            PortType currentPortType;
            Port port;
            int rangeLeft = 0;
            int rangeRight = 0;

            if (tree.GetChild(index).Type == verilogLexer.INPUT)
                currentPortType = PortType.input;
            else if (tree.GetChild(index).Type == verilogLexer.OUTPUT)
                currentPortType = PortType.output;
            else if (tree.GetChild(index).Type == verilogLexer.INOUT)
                currentPortType = PortType.inout;
            else throw new Exception("Syntax error!\r\nUnexpected language construction. Expected 'input','output' or 'inout' keyword.");
            index++;
 
            // The range branch leaves index on the RBRACK and the name branch leaves it on the
            // first name, so the loop's leading increment reaches the next unread child in both
            // cases.
            if ((tree.GetChild(index).Type == verilogLexer.LBRACK)
                && (tree.GetChild(index + 1).Type == verilogLexer.NUMBER)
                && (tree.GetChild(index + 2).Type == verilogLexer.COLON)
                && (tree.GetChild(index + 3).Type == verilogLexer.NUMBER)
                && (tree.GetChild(index + 4).Type == verilogLexer.RBRACK))
            {
                // For "input [7:0] a, b;" with INPUT at i, the range is 7 and 0 and index becomes
                // i+5 (the RBRACK). The loop then makes a and b input 7:0 and returns i+9 at the
                // SEMI.
                rangeLeft = Convert.ToInt32(tree.GetChild(index + 1).Text);
                rangeRight = Convert.ToInt32(tree.GetChild(index + 3).Text);
                index += 4;
            }
            else if ((tree.GetChild(index).Type == verilogLexer.IDENT) || (tree.GetChild(index).Type == verilogLexer.SIMPLEIDENTIFIER))
            {
                // The first name gets only its type here, with no SetRange call; each name the
                // loop reaches after it gets SetRange with the defaults 0 and 0.
                FindOrMakePort(tree.GetChild(index).Text).SetPortType(currentPortType);
            }
            else throw new Exception("Syntax error!\r\nMaybe unsupported language construction in Port 'input', 'output' or 'inout' declaration.\r\n(Using parameter, like \"input [par_IDENTIFIER,0] IDENTIFIER \" in port range is unsupported by this engine.)");
            while (true)
            {
                index++;
                if (tree.GetChild(index).Type == verilogLexer.COMMA)
                    continue;
                if ((tree.GetChild(index).Type == verilogLexer.IDENT) || (tree.GetChild(index).Type == verilogLexer.SIMPLEIDENTIFIER))
                {
                    port = FindOrMakePort(tree.GetChild(index).Text);
                    port.SetPortType(currentPortType);
                    port.SetRange(rangeLeft, rangeRight);
                }
                else break;
            }
            // The returned index still points at the unconsumed child, which is why callers
            // subtract one before their own loops increment.
            return index;
        }

        //***********************************************************************
        //**** Parse Register Declaration

        public int ParseRegDeclaration(CommonTree tree, int index)
        {
            // Reads one register declaration starting at its type keyword (integer, real, reg,
            // time or realtime). The first declarator is matched against four shapes, most
            // specific first: reg [a:b] name [c:d], reg [a:b] name, name [c:d], and a bare name.
            // Each shape jumps to End with index on its last consumed child. Returns the index of
            // the first child after the declarator list.
            RegType currentRegType;
            Register reg;
            int rangeLeft = 0;
            int rangeRight = 0;
            int arrayLeft = 0;
            int arrayRight = 0;

            if (tree.GetChild(index).Type == verilogLexer.INTEGER)
                currentRegType = RegType.integer;
            else if (tree.GetChild(index).Type == verilogLexer.REAL)
                currentRegType = RegType.real;
            else if (tree.GetChild(index).Type == verilogLexer.REG)
                currentRegType = RegType.reg;
            else if (tree.GetChild(index).Type == verilogLexer.TIME)
                currentRegType = RegType.time;
            else if (tree.GetChild(index).Type == verilogLexer.REALTIME)
                currentRegType = RegType.realtime;
            else throw new Exception("---- ParseRegDeclaration1 ---- Syntax error! ----"); 
            index++;

            // This test must come before the next one, because reg [a:b] name also matches the
            // start of this form and would lose the array range. Only reg may carry a bit range;
            // any other type written with a bit range reaches the error below.
            if ((currentRegType == RegType.reg)
                && (tree.GetChild(index).Type == verilogLexer.LBRACK)
                && (tree.GetChild(index + 1).Type == verilogLexer.NUMBER)
                && (tree.GetChild(index + 2).Type == verilogLexer.COLON)
                && (tree.GetChild(index + 3).Type == verilogLexer.NUMBER)
                && (tree.GetChild(index + 4).Type == verilogLexer.RBRACK))
                if ((tree.GetChild(index + 5).Type == verilogLexer.IDENT) || (tree.GetChild(index + 5).Type == verilogLexer.SIMPLEIDENTIFIER))
                    if ((tree.GetChild(index + 6).Type == verilogLexer.LBRACK)
                        && (tree.GetChild(index + 7).Type == verilogLexer.NUMBER)
                        && (tree.GetChild(index + 8).Type == verilogLexer.COLON)
                        && (tree.GetChild(index + 9).Type == verilogLexer.NUMBER)
                        && (tree.GetChild(index + 10).Type == verilogLexer.RBRACK))
                    {
                        // For "reg [7:0] mem [0:255], x;" with the child after REG at j, mem gets
                        // range 7:0 and array 0:255, and index becomes j+10 on the last RBRACK.
                        // The loop then skips the COMMA at j+11, makes x with range 7:0 and
                        // returns j+13 at the SEMI.
                        rangeLeft = Convert.ToInt32(tree.GetChild(index + 1).Text);
                        rangeRight = Convert.ToInt32(tree.GetChild(index + 3).Text);
                        arrayLeft = Convert.ToInt32(tree.GetChild(index + 7).Text);
                        arrayRight = Convert.ToInt32(tree.GetChild(index + 9).Text);
                        reg = MakeRegister(tree.GetChild(index + 5).Text, currentRegType);
                        reg.SetRange(rangeLeft, rangeRight);
                        reg.SetArrayRange(arrayLeft, arrayRight);
                        index += 10;
                        goto End;
                    }

            if ((currentRegType == RegType.reg)
                && (tree.GetChild(index).Type == verilogLexer.LBRACK)
                && (tree.GetChild(index + 1).Type == verilogLexer.NUMBER)
                && (tree.GetChild(index + 2).Type == verilogLexer.COLON)
                && (tree.GetChild(index + 3).Type == verilogLexer.NUMBER)
                && (tree.GetChild(index + 4).Type == verilogLexer.RBRACK))
                if ((tree.GetChild(index + 5).Type == verilogLexer.IDENT) || (tree.GetChild(index + 5).Type == verilogLexer.SIMPLEIDENTIFIER))
                {
                    rangeLeft = Convert.ToInt32(tree.GetChild(index + 1).Text);
                    rangeRight = Convert.ToInt32(tree.GetChild(index + 3).Text);
                    reg = MakeRegister(tree.GetChild(index + 5).Text, currentRegType);
                    reg.SetRange(rangeLeft, rangeRight);
                    index += 5;
                    goto End;
                }

            // Any register type can reach this shape: a name followed by an array range with no
            // bit range, so the rest of the list uses the range 0 and 0.
            if ((tree.GetChild(index).Type == verilogLexer.IDENT) || (tree.GetChild(index).Type == verilogLexer.SIMPLEIDENTIFIER))
                if ((tree.GetChild(index + 1).Type == verilogLexer.LBRACK)
                    && (tree.GetChild(index + 2).Type == verilogLexer.NUMBER)
                    && (tree.GetChild(index + 3).Type == verilogLexer.COLON)
                    && (tree.GetChild(index + 4).Type == verilogLexer.NUMBER)
                    && (tree.GetChild(index + 5).Type == verilogLexer.RBRACK))
                {
                    arrayLeft = Convert.ToInt32(tree.GetChild(index + 2).Text);
                    arrayRight = Convert.ToInt32(tree.GetChild(index + 4).Text);
                    reg = MakeRegister(tree.GetChild(index).Text, currentRegType);
                    reg.SetArrayRange(arrayLeft, arrayRight);
                    index += 5;
                    goto End;
                }

            if ((tree.GetChild(index).Type == verilogLexer.IDENT) || (tree.GetChild(index).Type == verilogLexer.SIMPLEIDENTIFIER))
                reg = MakeRegister(tree.GetChild(index).Text, currentRegType);    
            else throw new Exception("Syntax error!\r\nMaybe unsupported language construction in Register 'reg' declaration.\r\n(Using parameter, like \"reg IDENTIFIER [par_IDENTIFIER,0]\" in register range is unsupported by this engine.)");

         // From here each further name shares the bit range of the first declarator (0 and 0 if it
         // had none), and each name may carry its own array range.
         End:

            while (true)
            {
                index++;
                if (tree.GetChild(index).Type == verilogLexer.COMMA)
                    continue;
                // The array form is tested before the bare-name form; index += 5 leaves index on
                // the RBRACK, so the next increment reaches the following comma.
                if ((tree.GetChild(index).Type == verilogLexer.IDENT) || (tree.GetChild(index).Type == verilogLexer.SIMPLEIDENTIFIER))
                    if ((tree.GetChild(index + 1).Type == verilogLexer.LBRACK)
                        && (tree.GetChild(index + 2).Type == verilogLexer.NUMBER)
                        && (tree.GetChild(index + 3).Type == verilogLexer.COLON)
                        && (tree.GetChild(index + 4).Type == verilogLexer.NUMBER)
                        && (tree.GetChild(index + 5).Type == verilogLexer.RBRACK))
                    {
                        arrayLeft = Convert.ToInt32(tree.GetChild(index + 2).Text);
                        arrayRight = Convert.ToInt32(tree.GetChild(index + 4).Text);
                        reg = MakeRegister(tree.GetChild(index).Text, currentRegType);
                        reg.SetRange(rangeLeft, rangeRight);
                        reg.SetArrayRange(arrayLeft, arrayRight);
                        index += 5;
                        continue;
                    }

                if ((tree.GetChild(index).Type == verilogLexer.IDENT) || (tree.GetChild(index).Type == verilogLexer.SIMPLEIDENTIFIER))
                    {
                    reg = MakeRegister(tree.GetChild(index).Text, currentRegType);
                    reg.SetRange(rangeLeft, rangeRight);
                }
                else break;
            }
            return index;
        }

        //***********************************************************************
        //**** Parse Net Declaration

        public int ParseNetDeclaration(CommonTree tree, int index)
        {
            // Reads a net declaration starting at a net-type keyword and returns the index of the
            // first child after its declarator list. If the child is not a net keyword, it returns
            // index unchanged and records nothing. Unlike ParsePortDeclaration, the optional parts
            // here advance index past their last child, so the name loop is entered one step back.
            NetType currentNetType;
            Net net;
            int rangeLeft = 0;
            int rangeRight = 0;
            int arrayLeft = 0;
            int arrayRight = 0;

            if (tree.GetChild(index).Type == verilogLexer.WIRE)
                currentNetType = NetType.wire;
            else if (tree.GetChild(index).Type == verilogLexer.TRI)
                currentNetType = NetType.tri;
            else if (tree.GetChild(index).Type == verilogLexer.TRI1)
                currentNetType = NetType.tri1;
            else if (tree.GetChild(index).Type == verilogLexer.SUPPLY0)
                currentNetType = NetType.supply0;
            else if (tree.GetChild(index).Type == verilogLexer.WAND)
                currentNetType = NetType.wand;
            else if (tree.GetChild(index).Type == verilogLexer.TRIAND)
                currentNetType = NetType.triand;
            else if (tree.GetChild(index).Type == verilogLexer.TRI0)
                currentNetType = NetType.tri0;
            else if (tree.GetChild(index).Type == verilogLexer.SUPPLY1)
                currentNetType = NetType.supply1;
            else if (tree.GetChild(index).Type == verilogLexer.WOR)
                currentNetType = NetType.wor;
            else if (tree.GetChild(index).Type == verilogLexer.TRIOR)
                currentNetType = NetType.trior;
            else if (tree.GetChild(index).Type == verilogLexer.TRIREG)
                currentNetType = NetType.trireg;
            else return index;
            index++;

            // The post-increment leaves index one past the RPAREN, on the child after the
            // parenthesised group; nothing inside the group is recorded.
            if (tree.GetChild(index).Type == verilogLexer.LPAREN)
                while (tree.GetChild(index++).Type != verilogLexer.RPAREN) ;

            if ((tree.GetChild(index).Type == verilogLexer.LBRACK)
                && (tree.GetChild(index + 1).Type == verilogLexer.NUMBER)
                && (tree.GetChild(index + 2).Type == verilogLexer.COLON)
                && (tree.GetChild(index + 3).Type == verilogLexer.NUMBER)
                && (tree.GetChild(index + 4).Type == verilogLexer.RBRACK))
            {
                rangeLeft = Convert.ToInt32(tree.GetChild(index + 1).Text);
                rangeRight = Convert.ToInt32(tree.GetChild(index + 3).Text);
                // index += 5 moves past the RBRACK to the next child, whereas ParsePortDeclaration
                // stops on the RBRACK itself.
                index += 5;
            }

            // A DELAY child followed by a parenthesised group is skipped past its closing
            // parenthesis; otherwise only the single DELAY child is skipped.
            if (tree.GetChild(index).Type == verilogLexer.DELAY)
                if (tree.GetChild(index + 1).Type == verilogLexer.LPAREN)
                    while (tree.GetChild(index++).Type != verilogLexer.RPAREN) ;
                else
                    index++;

            // Every branch above leaves index on the first name, so stepping back one lets the
            // loop's leading increment land on that name.
            index--;
            do
            {
                index++;

                if (tree.GetChild(index).Type == verilogLexer.COMMA)
                    continue;
                // A name followed by [c:d] gets its own array range plus the shared bit range;
                // index is left on the RBRACK.
                if ((tree.GetChild(index).Type == verilogLexer.IDENT) || (tree.GetChild(index).Type == verilogLexer.SIMPLEIDENTIFIER))
                    if ((tree.GetChild(index + 1).Type == verilogLexer.LBRACK)
                        && (tree.GetChild(index + 2).Type == verilogLexer.NUMBER)
                        && (tree.GetChild(index + 3).Type == verilogLexer.COLON)
                        && (tree.GetChild(index + 4).Type == verilogLexer.NUMBER)
                        && (tree.GetChild(index + 5).Type == verilogLexer.RBRACK))
                    {
                        arrayLeft = Convert.ToInt32(tree.GetChild(index + 2).Text);
                        arrayRight = Convert.ToInt32(tree.GetChild(index + 4).Text);
                        net = MakeNet(tree.GetChild(index).Text, currentNetType);
                        net.SetRange(rangeLeft, rangeRight);
                        net.SetArrayRange(arrayLeft, arrayRight);
                        index += 5;
                        continue;
                    }

                // A name followed by EQUAL is a declaration with an assignment. The net is
                // recorded, and the right-hand side is skipped for as long as its children are
                // names or XOR, OR, AND, ANDREDUCTION, ORREDUCTION or COLON tokens.
                if ((tree.GetChild(index).Type == verilogLexer.IDENT) || (tree.GetChild(index).Type == verilogLexer.SIMPLEIDENTIFIER))
                    if (tree.GetChild(index + 1).Type == verilogLexer.EQUAL)
                    {
                        net = MakeNet(tree.GetChild(index).Text, currentNetType);
                        net.SetRange(rangeLeft, rangeRight);
                        index += 1;
                        // For "wire a = b & c, d;" index first moves to the EQUAL. This loop then
                        // walks b, AND and c and stops on the COMMA.
                        do
                            index = index + 1;
                        while ((tree.GetChild(index).Type == verilogLexer.IDENT)
                            || (tree.GetChild(index).Type == verilogLexer.SIMPLEIDENTIFIER)
                            || (tree.GetChild(index).Type == verilogLexer.XOR)
                            || (tree.GetChild(index).Type == verilogLexer.OR)
                            || (tree.GetChild(index).Type == verilogLexer.AND)
                            || (tree.GetChild(index).Type == verilogLexer.ANDREDUCTION)
                            || (tree.GetChild(index).Type == verilogLexer.ORREDUCTION)
                            || (tree.GetChild(index).Type == verilogLexer.COLON));
                        // Stepping back to the last skipped child lets the loop's next increment
                        // land on the child that ended the expression, such as the COMMA, so d is
                        // still read.
                        index = index - 1;
                        continue;
                    }

                if ((tree.GetChild(index).Type == verilogLexer.IDENT) || (tree.GetChild(index).Type == verilogLexer.SIMPLEIDENTIFIER))
                {
                    net = MakeNet(tree.GetChild(index).Text, currentNetType);
                    net.SetRange(rangeLeft, rangeRight);
                }
                else break;
            } while (true);
            return index;
        }

        //***********************************************************************
        //**** Parse Port/Reg/Net Declaration

        public int ParsePortRegNet(CommonTree tree, int index)
        {
            // Reads an optional header port list and then the module body, returning the index of
            // the ENDMODULE child. When the child before index is LPAREN, the header list is read
            // from index. Otherwise the step back is undone by the body loop's first increment,
            // which returns to the given index.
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
                        case verilogLexer.ENDMODULE:
                            throw new Exception("---- ParsePortList ---- Unexpected end of module! ----");
                        case verilogLexer.IDENT:
                        case verilogLexer.SIMPLEIDENTIFIER:
                            // A plain header name adds a new Port each time without a lookup; a
                            // later input/output declaration for that name then finds this Port
                            // through FindOrMakePort.
                            Port p = new Port(this);
                            p.SetName(tree.GetChild(index).Text);
                            PortList.Add(p);
                            continue;
                        case verilogLexer.INPUT:
                        case verilogLexer.OUTPUT:
                        case verilogLexer.INOUT:
                            // ParsePortDeclaration returns on the child that ended its list, and
                            // subtracting one lets this loop's increment revisit that child. For
                            // "(input a, output b)" the first call stops on OUTPUT, and a second
                            // call then parses it.
                            index = ParsePortDeclaration(tree, index)-1;
                            continue;
                        default:
                            throw new Exception("---- ParsePortList ---- Syntax error! ---- in '" + tree.GetChild(index).Text +"' ----" + Name );
                    }
                }
            }

            while (true)
            {
                index++;
                if (tree.GetChild(index).Type == verilogLexer.ENDMODULE)
                    break;

                // Each event-control block is skipped up to its END_ marker, so nothing inside it
                // is taken as a declaration. The marker itself then falls to the default case.
                if (tree.GetChild(index).Type == verilogLexer.LEVELSENSITIVE_EVENTCONTROL) 
                    while (tree.GetChild(++index).Type != verilogLexer.END_LEVELSENSITIVE_EVENTCONTROL);

                if (tree.GetChild(index).Type == verilogLexer.POSEDGE_EVENTCONTROL) 
                    while (tree.GetChild(++index).Type != verilogLexer.END_POSEDGE_EVENTCONTROL);

                if (tree.GetChild(index).Type == verilogLexer.NEGEDGE_EVENTCONTROL) 
                    while (tree.GetChild(++index).Type != verilogLexer.END_NEGEDGE_EVENTCONTROL);

                if (tree.GetChild(index).Type == verilogLexer.IMPLICITEVENTANDORLIST) 
                    while (tree.GetChild(++index).Type != verilogLexer.END_IMPLICITEVENTANDORLIST);

                if (tree.GetChild(index).Type == verilogLexer.DELAY_OR_EVENTCONTROL)
                    while (tree.GetChild(++index).Type != verilogLexer.END_DELAY_OR_EVENTCONTROL) ;

                switch (tree.GetChild(index).Type)
                {
                    case verilogLexer.EOF:
                        throw new Exception("---- ParsePortList ---- Unexpected end of file! ---- in '" + tree.GetChild(index).Text + "' ----");
                    case verilogLexer.INPUT:
                    case verilogLexer.OUTPUT:
                    case verilogLexer.INOUT:
                        index = ParsePortDeclaration(tree, index) - 1;
                        continue;

                    case verilogLexer.WIRE:
                    case verilogLexer.TRI:
                    case verilogLexer.TRI1:
                    case verilogLexer.SUPPLY0:
                    case verilogLexer.WAND:
                    case verilogLexer.TRIAND:
                    case verilogLexer.TRI0:
                    case verilogLexer.SUPPLY1:
                    case verilogLexer.WOR:
                    case verilogLexer.TRIOR:
                    case verilogLexer.TRIREG:
                        // Net declarations also return on their terminating child, so the result
                        // is reduced by one for the same reason as the port case.
                        index = ParseNetDeclaration(tree, index) - 1;
                        continue;

                    // Any other child, including reg and the other register-type keywords, is
                    // passed over one at a time.
                    default: continue;
                }
            }
            return index;

        }

    //***********************************************************************
    //**** Parse module instance

    public int ParseModuleInstance(CommonTree tree, int index, Module mod)
    {
        // Parses one instance of module mod inside this module. The child at index + 1 becomes the
        // instance name and both children are skipped before the optional array range. mod's
        // PortList seeds the instance's port list, and connections are numbered 0, 1, 2… in the
        // order read. Returns the index just past the SEMI.
        ModuleInstance mi ;
        int portInstNumber = 0;

        mi = new ModuleInstance(mod, this, tree.GetChild(index + 1).Text);
        mi.CreatePortInstanceList(mod.PortList);
        index+=2;
        index = mi.ParseArrayRange(tree, index);

        try
        {
            // The post-increment moves past the LPAREN. Each ParsePortConnection call returns the
            // next index to read, and the loop ends when that child is the RPAREN.
            if (tree.GetChild(index++).Type == verilogLexer.LPAREN)
                while (tree.GetChild(index).Type != verilogLexer.RPAREN)
                    index = mi.ParsePortConnection(tree, index, portInstNumber++);
            else
                throw new Exception("---- ParseModuleInstance - Syntax Error! ----");
        }
        catch( Exception err )
        {
              throw err;
        }
        // Steps over the RPAREN. The instance is added to ModuleInstanceList only if a SEMI
        // follows; otherwise it is discarded and an exception is thrown.
        index++;
        if (tree.GetChild(index).Type == verilogLexer.SEMI)
        {          
            ModuleInstanceList.Add(mi);
            return index = index + 1;
        }
        else
            throw new Exception("---- ParseModuleInstance - Syntax Error, missing SEMI! ----");
    }

    //***********************************************************************
    //**** Parse primitive instance

    public int ParsePrimitiveInstance(CommonTree tree, int index, Module mod)
    {
        // Same flow as ParseModuleInstance except for naming. When the child at index and the next
        // one are both IDENT (SIMPLEIDENTIFIER does not count), the second is used with " (UDP)"
        // appended and two children are skipped. Otherwise the instance is named "UDP" and only
        // one child is skipped.
        ModuleInstance mi ;
        int portInstNumber = 0;

        if ((tree.GetChild(index).Type == verilogLexer.IDENT) && (tree.GetChild(index + 1).Type == verilogLexer.IDENT))
        {
            mi = new ModuleInstance(mod, this, tree.GetChild(index + 1).Text+" (UDP)");
            mi.CreatePortInstanceList(mod.PortList);
            index += 2;
        } else {
            mi = new ModuleInstance(mod, this, "UDP");
            mi.CreatePortInstanceList(mod.PortList);
            index++;
        }

        index = mi.ParseArrayRange(tree, index);

        try
        {
            if (tree.GetChild(index++).Type == verilogLexer.LPAREN)
                while (tree.GetChild(index).Type != verilogLexer.RPAREN)
                    index = mi.ParsePortConnection(tree, index, portInstNumber++);
            else
                throw new Exception("---- ParseModuleInstance - Syntax Error! ----");
        }
        catch( Exception err )
        {
              throw err;
        }
        index++;
        if (tree.GetChild(index).Type == verilogLexer.SEMI)
        {          
            ModuleInstanceList.Add(mi);
            return index = index + 1;
        }
        else
            throw new Exception("---- ParseModuleInstance - Syntax Error, missing SEMI! ----");
    }


    /// <summary>
    /// Both properties expose and allow replacing the tree and child index given to the
    /// three-argument constructor.
    /// </summary>
    public CommonTree ModuleTree
    {
        get { return _tree; }
        set { _tree = value; }
    }

    public int TreeIndex
    {
        get { return _treeIndex; }
        set { _treeIndex = value; }
    }

    //***********************************************************************
    //**** private function

    private bool IsInNetList(string name)
    {
        // Exact, case-sensitive linear search; MakeNet does not check for existing names, so more
        // than one entry may match.
        foreach( Net net in NetList)
        {
            if (net.Name == name)
                return true;
        }
        return false;        
    }

}
}
