/*
 * Recognises the event and condition parts of Verilog timing checks and builds an ANTLR tree for
 * each. An event is an optional or required edge control ('+&+&', '-&-&' or an 'edge [...]' list),
 * then a terminal descriptor, then an optional '&&&' condition. Every rule records its first
 * token, collects child trees under a nil root through the shared adaptor, and on success stores
 * the post-processed tree and its token span in a rule-specific return object. Each sub-rule call
 * sits between PushFollow and a pop of state.followingStackPointer, so the follow sets below are
 * available for error recovery. While state.backtracking is above zero no trees are built and
 * failures are signalled through state.failed instead of exceptions. Otherwise a
 * RecognitionException is reported, recovered from and turned into an error node, and the rule
 * still returns normally.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable  	= System.Collections.Hashtable;

public partial class VerilogParser : Antlr.Runtime.Parser
{
    /// <summary>
    /// Each follow set is handed either to PushFollow before a sub-rule call or to Match for a
    /// single token, one set per reference site in the rules below. The runtime consults them when
    /// it must resynchronise after a syntax error, so each set has to stay paired with the
    /// reference site its name points at.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_timing_check_event_control_in_timing_check_event6032 = new Antlr.Runtime.BitSet(new ulong[]{0x0000DFE594804280L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_specify_terminal_descriptor_in_timing_check_event6036 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000002002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_173_in_timing_check_event6048 = new Antlr.Runtime.BitSet(new ulong[]{0x00008FE494804280L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_timing_check_condition_in_timing_check_event6050 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_timing_check_event_control_in_controlled_timing_check_event6078 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000DFE594804280L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_specify_terminal_descriptor_in_controlled_timing_check_event6080 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000002002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_173_in_controlled_timing_check_event6092 = new Antlr.Runtime.BitSet(new ulong[]{0x00008FE494804280L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_timing_check_condition_in_controlled_timing_check_event6094 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_174_in_timing_check_event_control6122 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_175_in_timing_check_event_control6134 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_edge_control_specifier_in_timing_check_event_control6146 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_176_in_edge_control_specifier6171 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000800L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_LBRACK_in_edge_control_specifier6173 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000007000200L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_edge_descriptor_in_edge_control_specifier6175 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000002040L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_COMMA_in_edge_control_specifier6179 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000007000200L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_edge_descriptor_in_edge_control_specifier6181 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000002040L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_RBRACK_in_edge_control_specifier6186 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_177_in_edge_descriptor6220 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_178_in_edge_descriptor6224 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_NUMBER_in_edge_descriptor6237 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_IDENTIFIER_in_edge_descriptor6253 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_scalar_timing_check_condition_in_timing_check_condition6274 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_scalar_timing_check_condition6299 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_timing_check_limit6324 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});
    public static readonly Antlr.Runtime.BitSet FOLLOW_name_of_register_in_notify_register6349 = new Antlr.Runtime.BitSet(new System.UInt64[]{0x0000000000000002L});

    /// <summary>
    /// These token type numbers are compared against input.LA(1) and passed to Match. The range
    /// test in timing_check_event relies on T__174, T__175 and T__176 being the consecutive values
    /// 174 to 176; renumbering them would change which tokens start an optional event control.
    /// </summary>
    public const int LBRACK = 11;
    public const int IDENTIFIER = 19;
    public const int T__175 = 175;
    public const int T__174 = 174;
    public const int T__173 = 173;
    public const int T__178 = 178;
    public const int T__177 = 177;
    public const int T__176 = 176;
    public const int RBRACK = 13;
    public const int NUMBER = 15;
    public const int T__133 = 133;
    public const int T__135 = 135;

    	/// <summary>
    	/// Every rule here uses this adaptor to create nodes, attach children and build error
    	/// nodes, and each one dereferences it, so it has to be assigned before any rule is called.
    	/// </summary>
    	protected Antlr.Runtime.Tree.ITreeAdaptor adaptor;

    /// <summary>
    /// Parses an optional event control, a required terminal descriptor and an optional
    /// '&amp;&amp;&amp;' condition, in that order. With '+&amp;+&amp;' next, the control is parsed
    /// first; with any token outside 174 to 176, the control is skipped and
    /// specify_terminal_descriptor must match at once.
    /// </summary>
    public VerilogParser.timing_check_event_return timing_check_event() // throws RecognitionException [1]
    {   
        VerilogParser.timing_check_event_return retval = new VerilogParser.timing_check_event_return();
        // Start is read before anything is consumed, so both the finished tree and an error node
        // can span from the rule's first token.
        retval.Start = input.LT(1);

        object root_0 = null;

        Antlr.Runtime.IToken string_literal174 = null;
        // tce, std and tcc hold the sub-rule results and keep their default when an optional part
        // is skipped; only their Tree values are used, and only when not backtracking.
        VerilogParser.timing_check_event_control_return tce = default(VerilogParser.timing_check_event_control_return);

        VerilogParser.specify_terminal_descriptor_return std = default(VerilogParser.specify_terminal_descriptor_return);

        VerilogParser.timing_check_condition_return tcc = default(VerilogParser.timing_check_condition_return);


        object string_literal174_tree=null;

        try 
    	{
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1385:2: ( ( timing_check_event_control )? specify_terminal_descriptor ( '&&&' timing_check_condition )? )
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1385:4: ( timing_check_event_control )? specify_terminal_descriptor ( '&&&' timing_check_condition )?
            {
            	// Children are gathered under this nil root, and RulePostProcessing later turns it
            	// into the rule's final tree.
            	root_0 = (object)adaptor.GetNilNode();

            	// /media/Data/work/workspace/verilog2061/Verilog2001.g:1385:4: ( timing_check_event_control )?
            	int alt119 = 2;
            	int LA119_0 = input.LA(1);
            	
            	// The inclusive range 174 to 176 covers exactly '+&+&', '-&-&' and 'edge', the
            	// only tokens timing_check_event_control accepts first. Any other lookahead leaves
            	// alt119 at 2, and the switch skips the optional part.
            	if ( ((LA119_0 >= T__174 && LA119_0 <= T__176)) )
            	{
            	    alt119 = 1;
            	}
            	switch (alt119) 
            	{
            	    case 1 :
            	        // /media/Data/work/workspace/verilog2061/Verilog2001.g:0:0: timing_check_event_control
            	        {
            	        	// The follow set is pushed before the call and popped right after it,
            	        	// before state.failed is checked, so the follow stack stays balanced
            	        	// even when the sub-rule fails during backtracking.
            	        	PushFollow(FOLLOW_timing_check_event_control_in_timing_check_event6032);
            	        	tce = timing_check_event_control();
            	        	state.followingStackPointer--;
            	        	// When a sub-rule fails under backtracking, this rule returns at once
            	        	// with no tree, and the caller sees state.failed still set and
            	        	// abandons its own alternative.
            	        	if (state.failed) return retval;
            	        	// Trees are only attached when backtracking is zero, so a speculative
            	        	// parse leaves no nodes behind.
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, tce.Tree);

            	        }
            	        break;

            	}

            	// The terminal descriptor is mandatory, so it is parsed whether or not an event
            	// control came first.
            	PushFollow(FOLLOW_specify_terminal_descriptor_in_timing_check_event6036);
            	std = specify_terminal_descriptor();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, std.Tree);
            	// /media/Data/work/workspace/verilog2061/Verilog2001.g:1386:4: ( '&&&' timing_check_condition )?
            	int alt120 = 2;
            	int LA120_0 = input.LA(1);
            	
            	// Only '&&&' opens the condition; any other token ends the rule right after the
            	// descriptor.
            	if ( (LA120_0 == T__173) )
            	{
            	    alt120 = 1;
            	}
            	switch (alt120) 
            	{
            	    case 1 :
            	        // /media/Data/work/workspace/verilog2061/Verilog2001.g:1386:5: '&&&' timing_check_condition
            	        {
            	        	// The '&&&' token becomes a child of root_0 in its own right, a
            	        	// sibling of the control, descriptor and condition trees rather than a
            	        	// parent over them.
            	        	string_literal174 = (Antlr.Runtime.IToken)Match(input,T__173,FOLLOW_173_in_timing_check_event6048); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) 
            	        	{string_literal174_tree = (object)adaptor.Create(string_literal174);
            	        		adaptor.AddChild(root_0, string_literal174_tree);
            	        	}
            	        	PushFollow(FOLLOW_timing_check_condition_in_timing_check_event6050);
            	        	tcc = timing_check_condition();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, tcc.Tree);

            	        }
            	        break;

            	}

            	// LT(-1) is the last token consumed and closes the rule's span. Stop is set only
            	// on this success path, so after an error it keeps its default.
            	retval.Stop = input.LT(-1);

            	if ( state.backtracking == 0 )
            	{	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            		// The Start..Stop token range is recorded on the finished tree.
            		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            }
        }
    	catch (Antlr.Runtime.RecognitionException e) 
    	{
    	  // The error is reported first, then Recover skips input to resynchronise. The rule's
    	  // tree becomes an error node spanning from Start to the last consumed token, and the
    	  // method returns normally, so callers continue with that node in place.
    	  ReportError(e);
    	  Recover(input,e);
    	  retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }

    /// <summary>
    /// Same shape as timing_check_event, except that the event control is required. A bare
    /// descriptor with no '+&amp;+&amp;', '-&amp;-&amp;' or 'edge' in front fails inside
    /// timing_check_event_control with no viable alternative.
    /// </summary>
    public VerilogParser.controlled_timing_check_event_return controlled_timing_check_event() // throws RecognitionException [1]
    {   
        VerilogParser.controlled_timing_check_event_return retval = new VerilogParser.controlled_timing_check_event_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        Antlr.Runtime.IToken string_literal174 = null;
        VerilogParser.timing_check_event_control_return tce = default(VerilogParser.timing_check_event_control_return);

        VerilogParser.specify_terminal_descriptor_return std = default(VerilogParser.specify_terminal_descriptor_return);

        VerilogParser.timing_check_condition_return tcc = default(VerilogParser.timing_check_condition_return);


        object string_literal174_tree=null;

        try 
    	{
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1393:2: (tce= timing_check_event_control std= specify_terminal_descriptor ( '&&&' tcc= timing_check_condition )? )
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1393:4: tce= timing_check_event_control std= specify_terminal_descriptor ( '&&&' tcc= timing_check_condition )?
            {
            	root_0 = (object)adaptor.GetNilNode();

            	PushFollow(FOLLOW_timing_check_event_control_in_controlled_timing_check_event6078);
            	// There is no lookahead test here, so whatever token comes first has to start an
            	// event control.
            	tce = timing_check_event_control();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, tce.Tree);
            	PushFollow(FOLLOW_specify_terminal_descriptor_in_controlled_timing_check_event6080);
            	std = specify_terminal_descriptor();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, std.Tree);
            	// /media/Data/work/workspace/verilog2061/Verilog2001.g:1394:4: ( '&&&' tcc= timing_check_condition )?
            	int alt121 = 2;
            	int LA121_0 = input.LA(1);
            	
            	// As in timing_check_event, only '&&&' opens the optional condition.
            	if ( (LA121_0 == T__173) )
            	{
            	    alt121 = 1;
            	}
            	switch (alt121) 
            	{
            	    case 1 :
            	        // /media/Data/work/workspace/verilog2061/Verilog2001.g:1394:5: '&&&' tcc= timing_check_condition
            	        {
            	        	string_literal174 = (Antlr.Runtime.IToken)Match(input,T__173,FOLLOW_173_in_controlled_timing_check_event6092); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) 
            	        	{string_literal174_tree = (object)adaptor.Create(string_literal174);
            	        		adaptor.AddChild(root_0, string_literal174_tree);
            	        	}
            	        	PushFollow(FOLLOW_timing_check_condition_in_controlled_timing_check_event6094);
            	        	tcc = timing_check_condition();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, tcc.Tree);

            	        }
            	        break;

            	}

            	retval.Stop = input.LT(-1);

            	if ( state.backtracking == 0 )
            	{	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            }
        }
    	catch (Antlr.Runtime.RecognitionException e) 
    	{
    	  ReportError(e);
    	  Recover(input,e);
    	  retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }

    /// <summary>
    /// Chooses among three alternatives with one token of lookahead: '+&amp;+&amp;' (T__174),
    /// '-&amp;-&amp;' (T__175), or an 'edge' list starting with T__176.
    /// </summary>
    public VerilogParser.timing_check_event_control_return timing_check_event_control() // throws RecognitionException [1]
    {   
        VerilogParser.timing_check_event_control_return retval = new VerilogParser.timing_check_event_control_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        Antlr.Runtime.IToken x = null;
        Antlr.Runtime.IToken y = null;
        VerilogParser.edge_control_specifier_return edge_control_specifier465 = default(VerilogParser.edge_control_specifier_return);


        object x_tree=null;
        object y_tree=null;

        try 
    	{
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1402:2: (x= '+&+&' | y= '-&-&' | edge_control_specifier )
            int alt122 = 3;
            // Only LA(1) is inspected, so the choice needs no speculative parse, and every path
            // that neither returns nor throws overwrites alt122.
            switch ( input.LA(1) ) 
            {
            case T__174:
            	{
                alt122 = 1;
                }
                break;
            case T__175:
            	{
                alt122 = 2;
                }
                break;
            case T__176:
            	{
                alt122 = 3;
                }
                break;
            	default:
            	    // Under backtracking a missing alternative is a silent failure. In a normal
            	    // parse NoViableAltException is thrown, and the catch below turns it into a
            	    // reported error and an error node.
            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	    NoViableAltException nvae_d133s0 =
            	        new NoViableAltException("", 133, 0, input);

            	    throw nvae_d133s0;
            }

            switch (alt122) 
            {
                case 1 :
                    // /media/Data/work/workspace/verilog2061/Verilog2001.g:1402:4: x= '+&+&'
                    {
                    	// Each alternative creates its own nil root, so root_0 is set only after
                    	// an alternative has been chosen.
                    	root_0 = (object)adaptor.GetNilNode();

                    	// The switch has already seen T__174, so this consumes that token and
                    	// makes it the rule's only child.
                    	x = (Antlr.Runtime.IToken)Match(input,T__174,FOLLOW_174_in_timing_check_event_control6122); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{x_tree = (object)adaptor.Create(x);
                    		adaptor.AddChild(root_0, x_tree);
                    	}

                    }
                    break;
                case 2 :
                    // /media/Data/work/workspace/verilog2061/Verilog2001.g:1403:4: y= '-&-&'
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	y = (Antlr.Runtime.IToken)Match(input,T__175,FOLLOW_175_in_timing_check_event_control6134); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{y_tree = (object)adaptor.Create(y);
                    		adaptor.AddChild(root_0, y_tree);
                    	}

                    }
                    break;
                case 3 :
                    // /media/Data/work/workspace/verilog2061/Verilog2001.g:1404:4: edge_control_specifier
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_edge_control_specifier_in_timing_check_event_control6146);
                    	// The 'edge' keyword itself is matched inside edge_control_specifier; this
                    	// alternative only delegates.
                    	edge_control_specifier465 = edge_control_specifier();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, edge_control_specifier465.Tree);

                    }
                    break;

            }
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
    	catch (Antlr.Runtime.RecognitionException e) 
    	{
    	  ReportError(e);
    	  Recover(input,e);
    	  retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }

    /// <summary>
    /// Parses 'edge' '[' descriptor (',' descriptor)* ']'. For 'edge [01, x1]' it matches edge,
    /// '[', the first descriptor, loops once on the comma, and leaves the loop when ']' is next.
    /// Every token, brackets and commas included, is added as a child, so the tree keeps the
    /// punctuation.
    /// </summary>
    public VerilogParser.edge_control_specifier_return edge_control_specifier() // throws RecognitionException [1]
    {   
        VerilogParser.edge_control_specifier_return retval = new VerilogParser.edge_control_specifier_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        Antlr.Runtime.IToken string_literal467 = null;
        Antlr.Runtime.IToken char_literal468 = null;
        Antlr.Runtime.IToken char_literal470 = null;
        Antlr.Runtime.IToken char_literal472 = null;
        VerilogParser.edge_descriptor_return edge_descriptor469 = default(VerilogParser.edge_descriptor_return);

        VerilogParser.edge_descriptor_return edge_descriptor471 = default(VerilogParser.edge_descriptor_return);


        object string_literal467_tree=null;
        object char_literal468_tree=null;
        object char_literal470_tree=null;
        object char_literal472_tree=null;

        try 
    	{
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1408:2: ( 'edge' '[' edge_descriptor ( ',' edge_descriptor )* ']' )
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1408:3: 'edge' '[' edge_descriptor ( ',' edge_descriptor )* ']'
            {
            	root_0 = (object)adaptor.GetNilNode();

            	string_literal467 = (Antlr.Runtime.IToken)Match(input,T__176,FOLLOW_176_in_edge_control_specifier6171); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) 
            	{string_literal467_tree = (object)adaptor.Create(string_literal467);
            		adaptor.AddChild(root_0, string_literal467_tree);
            	}
            	char_literal468 = (Antlr.Runtime.IToken)Match(input,LBRACK,FOLLOW_LBRACK_in_edge_control_specifier6173); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) 
            	{char_literal468_tree = (object)adaptor.Create(char_literal468);
            		adaptor.AddChild(root_0, char_literal468_tree);
            	}
            	// The first descriptor is required, so 'edge []' reaches edge_descriptor with ']'
            	// next and fails there with no viable alternative.
            	PushFollow(FOLLOW_edge_descriptor_in_edge_control_specifier6175);
            	edge_descriptor469 = edge_descriptor();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, edge_descriptor469.Tree);
            	// /media/Data/work/workspace/verilog2061/Verilog2001.g:1408:30: ( ',' edge_descriptor )*
            	do 
            	{
            	    int alt123 = 2;
            	    int LA123_0 = input.LA(1);
            	    
            	    // Token type 6 is the ',' separator, matched below with the COMMA follow set;
            	    // any other token ends the repetition.
            	    if ( (LA123_0 == 6) )
            	    {
            	        alt123 = 1;
            	    }
            	    
            	
            	    switch (alt123) 
            		{
            			case 1 :
            			    // /media/Data/work/workspace/verilog2061/Verilog2001.g:1408:31: ',' edge_descriptor
            			    {
            			    	char_literal470 = (Antlr.Runtime.IToken)Match(input,6,FOLLOW_COMMA_in_edge_control_specifier6179); if (state.failed) return retval;
            			    	if ( state.backtracking == 0 ) 
            			    	{char_literal470_tree = (object)adaptor.Create(char_literal470);
            			    		adaptor.AddChild(root_0, char_literal470_tree);
            			    	}
            			    	PushFollow(FOLLOW_edge_descriptor_in_edge_control_specifier6181);
            			    	// Each pass overwrites edge_descriptor471, but its tree has
            			    	// already been added to root_0, so every descriptor stays in the
            			    	// result.
            			    	edge_descriptor471 = edge_descriptor();
            			    	state.followingStackPointer--;
            			    	if (state.failed) return retval;
            			    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, edge_descriptor471.Tree);

            			    }
            			    break;

            			default:
            			    goto loop123;
            	    }
            	} while (true);

            	loop123:
            		;	// Stops C# compiler whinging that label 'loop123' has no statements

            	// After the loop anything other than ']' fails here, for example a second
            	// descriptor written without a comma before it.
            	char_literal472 = (Antlr.Runtime.IToken)Match(input,RBRACK,FOLLOW_RBRACK_in_edge_control_specifier6186); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) 
            	{char_literal472_tree = (object)adaptor.Create(char_literal472);
            		adaptor.AddChild(root_0, char_literal472_tree);
            	}

            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
    	catch (Antlr.Runtime.RecognitionException e) 
    	{
    	  ReportError(e);
    	  Recover(input,e);
    	  retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }

    /// <summary>
    /// Accepts one edge descriptor: the '01' or '10' literal tokens, or a NUMBER or IDENTIFIER
    /// whose text passes a check. Dispatch goes by token type alone, so a NUMBER such as 11 or an
    /// IDENTIFIER such as x2 is consumed and added to the tree before its check rejects it.
    /// </summary>
    public VerilogParser.edge_descriptor_return edge_descriptor() // throws RecognitionException [1]
    {   
        VerilogParser.edge_descriptor_return retval = new VerilogParser.edge_descriptor_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        Antlr.Runtime.IToken NUMBER473 = null;
        Antlr.Runtime.IToken IDENTIFIER474 = null;
        Antlr.Runtime.IToken z = null;
        Antlr.Runtime.IToken x = null;

        object NUMBER473_tree=null;
        object IDENTIFIER474_tree=null;
        object z_tree=null;
        object x_tree=null;

        try 
    	{
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1414:2: (z= '01' | x= '10' | NUMBER | IDENTIFIER )
            int alt124 = 4;
            // Four token types decide the alternative; per the alternatives below, T__177 and
            // T__178 are the '01' and '10' literals.
            switch ( input.LA(1) ) 
            {
            case T__177:
            	{
                alt124 = 1;
                }
                break;
            case T__178:
            	{
                alt124 = 2;
                }
                break;
            case NUMBER:
            	{
                alt124 = 3;
                }
                break;
            case IDENTIFIER:
            	{
                alt124 = 4;
                }
                break;
            	default:
            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	    NoViableAltException nvae_d135s0 =
            	        new NoViableAltException("", 135, 0, input);

            	    throw nvae_d135s0;
            }

            switch (alt124) 
            {
                case 1 :
                    // /media/Data/work/workspace/verilog2061/Verilog2001.g:1414:4: z= '01'
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	z = (Antlr.Runtime.IToken)Match(input,T__177,FOLLOW_177_in_edge_descriptor6220); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{z_tree = (object)adaptor.Create(z);
                    		adaptor.AddChild(root_0, z_tree);
                    	}

                    }
                    break;
                case 2 :
                    // /media/Data/work/workspace/verilog2061/Verilog2001.g:1415:4: x= '10'
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	x = (Antlr.Runtime.IToken)Match(input,T__178,FOLLOW_178_in_edge_descriptor6224); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{x_tree = (object)adaptor.Create(x);
                    		adaptor.AddChild(root_0, x_tree);
                    	}

                    }
                    break;
                case 3 :
                    // /media/Data/work/workspace/verilog2061/Verilog2001.g:1416:4: NUMBER
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	NUMBER473 = (Antlr.Runtime.IToken)Match(input,NUMBER,FOLLOW_NUMBER_in_edge_descriptor6237); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{NUMBER473_tree = (object)adaptor.Create(NUMBER473);
                    		adaptor.AddChild(root_0, NUMBER473_tree);
                    	}
                    	// The text must equal "01" or "10" exactly, so "1" or "010" fail. Under
                    	// backtracking this sets state.failed; otherwise FailedPredicateException
                    	// is thrown and caught below, and the tree already built is replaced by an
                    	// error node.
                    	if (!((NUMBER473 != null ? NUMBER473.Text : null)=="01" || (NUMBER473 != null ? NUMBER473.Text : null)=="10")) 
                    	{
                    	    if (state.backtracking > 0) {state.failed = true; return retval;}
                    	    throw new FailedPredicateException(input, "edge_descriptor", " $n.text==\"01\" || $n.text==\"10\"");
                    	}

                    }
                    break;
                case 4 :
                    // /media/Data/work/workspace/verilog2061/Verilog2001.g:1417:4: IDENTIFIER
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	IDENTIFIER474 = (Antlr.Runtime.IToken)Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_edge_descriptor6253); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{IDENTIFIER474_tree = (object)adaptor.Create(IDENTIFIER474);
                    		adaptor.AddChild(root_0, IDENTIFIER474_tree);
                    	}
                    	// Identifiers pass only as "x1" or "x0". The comparison is case-sensitive,
                    	// so "X1" fails, as does "x" alone, with the same backtracking and
                    	// exception handling as the NUMBER check.
                    	if (!((IDENTIFIER474 != null ? IDENTIFIER474.Text : null)=="x1" || (IDENTIFIER474 != null ? IDENTIFIER474.Text : null)=="x0")) 
                    	{
                    	    if (state.backtracking > 0) {state.failed = true; return retval;}
                    	    throw new FailedPredicateException(input, "edge_descriptor", " $i.text==\"x1\" || $i.text==\"x0\"");
                    	}

                    }
                    break;

            }
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
    	catch (Antlr.Runtime.RecognitionException e) 
    	{
    	  ReportError(e);
    	  Recover(input,e);
    	  retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }

    /// <summary>
    /// Parses one scalar_timing_check_condition and adds no structure of its own; the nil root
    /// receives that single child.
    /// </summary>
    public VerilogParser.timing_check_condition_return timing_check_condition() // throws RecognitionException [1]
    {   
        VerilogParser.timing_check_condition_return retval = new VerilogParser.timing_check_condition_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        VerilogParser.scalar_timing_check_condition_return scalar_timing_check_condition475 = default(VerilogParser.scalar_timing_check_condition_return);



        try 
    	{
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1421:2: ( scalar_timing_check_condition )
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1421:4: scalar_timing_check_condition
            {
            	root_0 = (object)adaptor.GetNilNode();

            	PushFollow(FOLLOW_scalar_timing_check_condition_in_timing_check_condition6274);
            	// scalar_timing_check_condition is a single expression, so a '&&&' condition
            	// accepts whatever expression() accepts.
            	scalar_timing_check_condition475 = scalar_timing_check_condition();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, scalar_timing_check_condition475.Tree);

            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
    	catch (Antlr.Runtime.RecognitionException e) 
    	{
    	  ReportError(e);
    	  Recover(input,e);
    	  retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }

    /// <summary>
    /// The condition is whatever expression() accepts; this rule contributes only the wrapping
    /// tree, the token span and the usual error handling.
    /// </summary>
    public VerilogParser.scalar_timing_check_condition_return scalar_timing_check_condition() // throws RecognitionException [1]
    {   
        VerilogParser.scalar_timing_check_condition_return retval = new VerilogParser.scalar_timing_check_condition_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        VerilogParser.expression_return expression476 = default(VerilogParser.expression_return);



        try 
    	{
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1423:2: ( expression )
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1423:3: expression
            {
            	root_0 = (object)adaptor.GetNilNode();

            	PushFollow(FOLLOW_expression_in_scalar_timing_check_condition6299);
            	expression476 = expression();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression476.Tree);

            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
    	catch (Antlr.Runtime.RecognitionException e) 
    	{
    	  ReportError(e);
    	  Recover(input,e);
    	  retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }

    /// <summary>
    /// Parses one expression, with the same nil-root wrapping, follow-set handling and error
    /// recovery as the other rules.
    /// </summary>
    public VerilogParser.timing_check_limit_return timing_check_limit() // throws RecognitionException [1]
    {   
        VerilogParser.timing_check_limit_return retval = new VerilogParser.timing_check_limit_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        VerilogParser.expression_return expression477 = default(VerilogParser.expression_return);



        try 
    	{
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1425:2: ( expression )
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1425:4: expression
            {
            	root_0 = (object)adaptor.GetNilNode();

            	PushFollow(FOLLOW_expression_in_timing_check_limit6324);
            	expression477 = expression();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression477.Tree);

            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
    	catch (Antlr.Runtime.RecognitionException e) 
    	{
    	  ReportError(e);
    	  Recover(input,e);
    	  retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }

    /// <summary>
    /// Parses one name_of_register and returns its tree under this rule's nil root, with the usual
    /// span and error node on failure.
    /// </summary>
    public VerilogParser.notify_register_return notify_register() // throws RecognitionException [1]
    {   
        VerilogParser.notify_register_return retval = new VerilogParser.notify_register_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        VerilogParser.name_of_register_return name_of_register478 = default(VerilogParser.name_of_register_return);



        try 
    	{
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1428:2: ( name_of_register )
            // /media/Data/work/workspace/verilog2061/Verilog2001.g:1428:4: name_of_register
            {
            	root_0 = (object)adaptor.GetNilNode();

            	PushFollow(FOLLOW_name_of_register_in_notify_register6349);
            	name_of_register478 = name_of_register();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, name_of_register478.Tree);

            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
    	catch (Antlr.Runtime.RecognitionException e) 
    	{
    	  ReportError(e);
    	  Recover(input,e);
    	  retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }
}
