using Antlr.Runtime;

public partial class VerilogParser : Parser 
{
    // $ANTLR start "net_declaration"
    public VerilogParser.net_declaration_return net_declaration()
    {   
        // Every rule returns a fresh scope; Start is the first lookahead token, so the syntax tree
        // and any error node can span from here to the last consumed token.
        VerilogParser.net_declaration_return retval = new VerilogParser.net_declaration_return();
        retval.Start = input.LT(1);

        // The nil root collects children as a flat list; RulePostProcessing unwraps it when it
        // holds a single child.
        object root_0 = null;

        // Slots for both branches are declared up front, and only those of the branch taken get
        // values, so after a branch 2 parse net_type83, expandrange85, delay87 and
        // list_of_assigned_variables88 stay at their defaults.
        IToken SEMI84 = null;
        IToken KW_TRIREG86 = null;
        IToken SEMI89 = null;
        VerilogParser.net_type_return net_type83 = default(VerilogParser.net_type_return);

        VerilogParser.expandrange_return expandrange85 = default(VerilogParser.expandrange_return);

        VerilogParser.delay_return delay87 = default(VerilogParser.delay_return);

        VerilogParser.list_of_assigned_variables_return list_of_assigned_variables88 = default(VerilogParser.list_of_assigned_variables_return);

        VerilogParser.charge_strength_return charge_strength90 = default(VerilogParser.charge_strength_return);

        VerilogParser.expandrange_return expandrange91 = default(VerilogParser.expandrange_return);

        VerilogParser.delay_return delay92 = default(VerilogParser.delay_return);

        VerilogParser.list_of_variables_return list_of_variables93 = default(VerilogParser.list_of_variables_return);


        // Token nodes are created from the matched tokens only when not backtracking, so during a
        // trial parse these stay null.
        object SEMI84_tree=null;
        object KW_TRIREG86_tree=null;
        object SEMI89_tree=null;
        
        // Everything from the branch decision to the tree post-processing sits inside the try, so
        // a NoViableAltException thrown by the decision reaches the same catch as a mismatch
        // raised later in this method.
        try 
    	{
    	    // alt39 picks the branch: 1 parses net_type then optional range and delay, 2 parses
    	    // KW_TRIREG then optional charge strength. KW_TRIREG is also accepted by net_type, so
    	    // a leading KW_TRIREG alone cannot decide the branch.
    	    int alt39 = 2;
    	    // LA only peeks at token types, so choosing the branch consumes nothing before the
    	    // chosen branch starts matching.
    	    int LA39_0 = input.LA(1);
    	    
    	    if ( (LA39_0 == KW_TRIREG) )
    	    {
    	        // The second token separates the branches. Token 5 is what the trireg branch tests
    	        // for to enter charge_strength, so it always selects branch 2.
    	        switch ( input.LA(2) ) 
    	        {
    	        case 5:
    	            {
    	            // Example: KW_TRIREG followed by token 5 sets alt39 to 2 without a trial
    	            // parse; branch 2 then matches KW_TRIREG, and alt42 sees token 5 and calls
    	            // charge_strength.
    	            alt39 = 2;
    	            }
    	            break;
    	        // Tokens 11, 99 and 100 can follow in either branch, so the synpred4 trial parse
    	        // decides. LA39_3 is read but never used in the decision.
    	        case LBRACK:
    	        case 99:
    	        case 100:
    	            {
    	            int LA39_3 = input.LA(3);
    	            
    	            // The trial parse runs with backtracking raised, so it builds no tree. If it
    	            // fails, the trireg branch is taken and reports any real error.
    	            if ( (synpred4_Verilog()) )
    	            {
    	                // Branch 1 is tested first, so whenever the trial parse succeeds the
    	                // net_type form wins, even where the trireg form could also fit the same
    	                // tokens.
    	                alt39 = 1;
    	            }
    	            else
    	            {
    	                alt39 = 2;
    	            }
    	            }
    	            break;
    	        // Tokens 18, 19 and 52 are also ambiguous between the branches and are resolved by
    	        // the same trial parse as above.
    	        case 18:
    	        case IDENTIFIER:
    	        case 52:
    	            {
    	            int LA39_4 = input.LA(3);
    	            
    	            // Example: for KW_TRIREG followed by IDENTIFIER, alt39 is 1 only if the trial
    	            // parse succeeds; otherwise branch 2 matches KW_TRIREG, skips the optional
    	            // parts and reads the rest through list_of_variables.
    	            if ( (synpred4_Verilog()) )
    	            {
    	                alt39 = 1;
    	            }
    	            else
    	            {
    	                alt39 = 2;
    	            }
    	            }
    	            break;
    	        default:
    	            // While nested inside a trial parse, a dead end only sets failed and returns,
    	            // so the outer predicate can try another alternative without an error being
    	            // reported.
    	            if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	            // Outside a trial parse the exception, tagged with decision 39 and state 1, is
    	            // thrown to the catch at the end of the method, which returns an error node
    	            // instead of a tree.
    	            NoViableAltException nvae_d39s1 =
    	                new NoViableAltException("", 39, 1, input);
    	        
    	            throw nvae_d39s1;
    	        }
    	    
    	    }
    	    else if ( ((LA39_0 >= T__89 && LA39_0 <= T__98)) && (synpred4_Verilog()) )
    	    {
    	        // A first token in T__89..T__98 can only begin net_type, so branch 1 is the sole
    	        // candidate; if the trial parse fails here, control falls to the else below and
    	        // reports no viable alternative rather than trying branch 2.
    	        alt39 = 1;
    	    }
    	    else 
    	    {
    	        // Any other first token, or a T__89..T__98 token whose trial parse failed, ends
    	        // the decision here with decision 39, state 0.
    	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	        NoViableAltException nvae_d39s0 =
    	            new NoViableAltException("", 39, 0, input);
    	    
    	        throw nvae_d39s0;
    	    }
    	    switch (alt39) 
    	    {
    	        case 1 :
    	            {
    	            	// Each branch creates its own nil root, so when the decision fails root_0
    	            	// is never set and the catch supplies the only tree.
    	            	root_0 = (object)adaptor.GetNilNode();
    	
    	            	// PushFollow records which tokens may follow this call for error recovery.
    	            	// The matching decrement after each call keeps the follow stack balanced,
    	            	// and it must also run when the callee failed.
    	            	PushFollow(FOLLOW_net_type_in_net_declaration1649);
    	            	// When the input starts with KW_TRIREG, branch 1 hands that keyword to
    	            	// net_type, which accepts it as one of its single-token forms.
    	            	net_type83 = net_type();
    	            	state.followingStackPointer--;
    	            	// After any sub-rule fails under backtracking, the method returns at once.
    	            	// The partly filled retval is discarded by the caller, which only checks
    	            	// state.failed.
    	            	if (state.failed) return retval;
    	            	// Tree nodes are added only when not backtracking, because trial parses
    	            	// must leave no nodes behind.
    	            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, net_type83.Tree);
    	            	// alt40 starts at 2, meaning skip, and only a matching lookahead switches
    	            	// it to 1; the same default-skip pattern guards each optional element
    	            	// below.
    	            	int alt40 = 2;
    	            	int LA40_0 = input.LA(1);
    	            	
    	            	// expandrange is optional. It is entered on '[' or on tokens
    	            	// T__99..T__100, and these are the same tokens expandrange itself switches
    	            	// on.
    	            	if ( (LA40_0 == LBRACK || (LA40_0 >= T__99 && LA40_0 <= T__100)) )
    	            	{
    	            	    alt40 = 1;
    	            	}
    	            	switch (alt40) 
    	            	{
    	            	    case 1 :
    	            	        {
    	            	        	PushFollow(FOLLOW_expandrange_in_net_declaration1652);
    	            	        	expandrange85 = expandrange();
    	            	        	state.followingStackPointer--;
    	            	        	if (state.failed) return retval;
    	            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expandrange85.Tree);
    	            	        
    	            	        }
    	            	        break;
    	            	
    	            	}
    	
    	            	int alt41 = 2;
    	            	int LA41_0 = input.LA(1);
    	            	
    	            	// An optional delay is present only when it starts with POUND.
    	            	if ( (LA41_0 == POUND) )
    	            	{
    	            	    alt41 = 1;
    	            	}
    	            	switch (alt41) 
    	            	{
    	            	    case 1 :
    	            	        {
    	            	        	PushFollow(FOLLOW_delay_in_net_declaration1657);
    	            	        	delay87 = delay();
    	            	        	state.followingStackPointer--;
    	            	        	if (state.failed) return retval;
    	            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, delay87.Tree);
    	            	        
    	            	        }
    	            	        break;
    	            	
    	            	}
    	
    	            	// Branch 1 takes assigned variables, which branch 2 does not, and both end
    	            	// at token 4, the SEMI.
    	            	PushFollow(FOLLOW_list_of_assigned_variables_in_net_declaration1673);
    	            	list_of_assigned_variables88 = list_of_assigned_variables();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, list_of_assigned_variables88.Tree);
    	            	// Match returns the consumed token, and the failed check after it stops
    	            	// the branch when the terminator is missing during a trial parse.
    	            	SEMI84=(IToken)Match(input,4,FOLLOW_SEMI_in_net_declaration1676); if (state.failed) return retval;
    	            	if ( state.backtracking == 0 )
    	            	{SEMI84_tree = (object)adaptor.Create(SEMI84);
    	            		adaptor.AddChild(root_0, SEMI84_tree);
    	            	}
    	
    	            
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	root_0 = (object)adaptor.GetNilNode();
    	
    	            	// Branch 2 matches KW_TRIREG itself instead of calling net_type, so here
    	            	// the keyword is a plain token node built by this method.
    	            	KW_TRIREG86=(IToken)Match(input,KW_TRIREG,FOLLOW_KW_TRIREG_in_net_declaration1688); if (state.failed) return retval;
    	            	if ( state.backtracking == 0 )
    	            	{KW_TRIREG86_tree = (object)adaptor.Create(KW_TRIREG86);
    	            		adaptor.AddChild(root_0, KW_TRIREG86_tree);
    	            	}
    	            	int alt42 = 2;
    	            	int LA42_0 = input.LA(1);
    	            	
    	            	// Charge strength is entered only on token 5, which matches the lookahead
    	            	// that forced branch 2 above.
    	            	if ( (LA42_0 == 5) )
    	            	{
    	            	    alt42 = 1;
    	            	}
    	            	switch (alt42) 
    	            	{
    	            	    case 1 :
    	            	        {
    	            	        	PushFollow(FOLLOW_charge_strength_in_net_declaration1691);
    	            	        	charge_strength90 = charge_strength();
    	            	        	state.followingStackPointer--;
    	            	        	if (state.failed) return retval;
    	            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, charge_strength90.Tree);
    	            	        
    	            	        }
    	            	        break;
    	            	
    	            	}
    	
    	            	// The optional parts of the trireg form are checked in a fixed order,
    	            	// charge strength, then range, then delay, so each can appear only in that
    	            	// position.
    	            	int alt43 = 2;
    	            	int LA43_0 = input.LA(1);
    	            	
    	            	// Same entry test as alt40 in branch 1, so both branches accept the same
    	            	// range forms through expandrange.
    	            	if ( (LA43_0 == LBRACK || (LA43_0 >= T__99 && LA43_0 <= T__100)) )
    	            	{
    	            	    alt43 = 1;
    	            	}
    	            	switch (alt43) 
    	            	{
    	            	    case 1 :
    	            	        {
    	            	        	PushFollow(FOLLOW_expandrange_in_net_declaration1696);
    	            	        	expandrange91 = expandrange();
    	            	        	state.followingStackPointer--;
    	            	        	if (state.failed) return retval;
    	            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expandrange91.Tree);
    	            	        
    	            	        }
    	            	        break;
    	            	
    	            	}
    	
    	            	int alt44 = 2;
    	            	int LA44_0 = input.LA(1);
    	            	
    	            	if ( (LA44_0 == POUND) )
    	            	{
    	            	    alt44 = 1;
    	            	}
    	            	switch (alt44) 
    	            	{
    	            	    case 1 :
    	            	        {
    	            	        	PushFollow(FOLLOW_delay_in_net_declaration1701);
    	            	        	delay92 = delay();
    	            	        	state.followingStackPointer--;
    	            	        	if (state.failed) return retval;
    	            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, delay92.Tree);
    	            	        
    	            	        }
    	            	        break;
    	            	
    	            	}
    	
    	            	// The trireg form ends with a plain variable list rather than assigned
    	            	// variables.
    	            	PushFollow(FOLLOW_list_of_variables_in_net_declaration1716);
    	            	list_of_variables93 = list_of_variables();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, list_of_variables93.Tree);
    	            	// Both branches end on the same token 4, so the two trees differ in their
    	            	// leading keyword node, their optional parts and the kind of variable
    	            	// list.
    	            	SEMI89=(IToken)Match(input,4,FOLLOW_SEMI_in_net_declaration1718); if (state.failed) return retval;
    	            	if ( state.backtracking == 0 )
    	            	{SEMI89_tree = (object)adaptor.Create(SEMI89);
    	            		adaptor.AddChild(root_0, SEMI89_tree);
    	            	}
    	
    	            
    	            }
    	            break;
    	    
    	    }
    	    // LT(-1) is the last token consumed, so Stop ends the rule's span inclusively.
    	    retval.Stop = input.LT(-1);
    	
    		// Trial parses skip this block, so retval.Tree stays null for them and only Start,
    		// Stop and state.failed carry information back.
    		if ( state.backtracking == 0 )
    		{	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			// SetTokenBoundaries lets the tree report the span from Start to Stop, for example
    			// from the leading keyword through the closing token 4.
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);}
        }
    	
        catch (RecognitionException e)
    	{
    		// On a syntax error, the error is reported, input is resynchronised, and the tree
    		// becomes an error node covering Start through the last consumed token. The caller
    		// still gets a non-null tree.
    		ReportError(e);
    		Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        // Reached after a successful parse or a recovered error; a failure during a trial parse
        // returns earlier from inside the try with the same partly filled retval.
        return retval;
    }
    // $ANTLR end "net_declaration"


    public class net_declaration_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Backing field for Tree; the base scope supplies Start and Stop, and this class adds only
        /// the syntax tree for net_declaration.
        /// </summary>
        private object tree;
        public override object Tree
        {
        	get { return tree; }
        	// The setter stores any object because the adaptor decides the concrete type of tree
        	// node.
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "net_type"
    public VerilogParser.net_type_return net_type()
    {   
        // Single-token rule: the result is one node for the keyword, or an error node when the
        // current token is not a net type.
        VerilogParser.net_type_return retval = new VerilogParser.net_type_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        // set94 holds whichever token of the accepted set was current when the rule began.
        IToken set94 = null;

        object set94_tree=null;
        
        try 
    	{
    	    {
    	    	root_0 = (object)adaptor.GetNilNode();
    	
    	    	// The token is captured before it is consumed, so the created node wraps the
    	    	// matched keyword.
    	    	set94 = (IToken)input.LT(1);
    	    	// net_type accepts exactly KW_TRIREG or one of T__89..T__98 as a single token.
    	    	if ( input.LA(1) == KW_TRIREG || (input.LA(1) >= T__89 && input.LA(1) <= T__98) ) 
    	    	{
    	    	    // Consume is used instead of Match because set membership was already tested
    	    	    // on LA(1) just above.
    	    	    input.Consume();
    	    	    // The node is created straight from set94, so the tree carries the exact
    	    	    // keyword token that was consumed.
    	    	    if ( state.backtracking == 0 ) adaptor.AddChild(root_0, (object)adaptor.Create(set94));
    	    	    // A successful match clears errorRecovery, so errors found later are reported
    	    	    // again instead of being suppressed.
    	    	    state.errorRecovery = false;state.failed = false;
    	    	}
    	    	else 
    	    	{
    	    	    // During backtracking a mismatch only flags failure. Outside it, the thrown
    	    	    // MismatchedSetException is handled by the catch below.
    	    	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	    	    // The exception is built without an explicit expected set and takes its
    	    	    // position from the current input, which ReportError uses in the catch below.
    	    	    MismatchedSetException mse = new MismatchedSetException(null,input);
    	    	    throw mse;
    	    	}
    	    
    	    
    	    
    	    }
    	    
    	    
    	        // With one token consumed, Stop is the same token as Start; for example, input
    	        // KW_TRIREG yields a span of that single token.
    	        retval.Stop = input.LT(-1);
    	
    		if ( state.backtracking == 0 )
    		{	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);}
        }
    	
        catch (RecognitionException e)
    	{
    		ReportError(e);
    		Recover(input, e);
    	// After Recover, LT(-1) may lie past Start, so the error node can cover skipped tokens as
    	// well as the failing one.
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "net_type"


    public class net_type_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the single keyword node, or an error node, produced by net_type.
        /// </summary>
        private object tree;
        public override object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "expandrange"
    public VerilogParser.expandrange_return expandrange()
    {   
        // Parses a range with an optional leading token 99 or 100; the three forms differ only in
        // whether a prefix node precedes the range tree.
        VerilogParser.expandrange_return retval = new VerilogParser.expandrange_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        IToken string_literal95 = null;
        IToken string_literal97 = null;
        VerilogParser.range_return range96 = default(VerilogParser.range_return);

        VerilogParser.range_return range98 = default(VerilogParser.range_return);

        VerilogParser.range_return range99 = default(VerilogParser.range_return);


        object string_literal95_tree=null;
        object string_literal97_tree=null;
        
        try 
    	{
    	    // The first token alone picks the form: token 99 or 100 is a prefix followed by a
    	    // range, and LBRACK is a bare range. Any other token is a syntax error.
    	    int alt40 = 3;
    	    switch ( input.LA(1) ) 
    	    {
    	    case 99:
    	        {
    	        // Example: input token 99 followed by a range sets alt40 to 1, matches 99 and
    	        // hands the remaining tokens to range.
    	        alt40 = 1;
    	        }
    	        break;
    	    case 100:
    	        {
    	        alt40 = 2;
    	        }
    	        break;
    	    case LBRACK:
    	        {
    	        alt40 = 3;
    	        }
    	        break;
    	    default:
    	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	        // Outside a trial parse this reaches the catch below, so callers receive an error
    	        // node rather than an exception.
    	        NoViableAltException nvae_d40s0 =
    	            new NoViableAltException("", 40, 0, input);
    	    
    	        throw nvae_d40s0;
    	    }
    	
    	    switch (alt40) 
    	    {
    	        case 1 :
    	            {
    	            	root_0 = (object)adaptor.GetNilNode();
    	
    	            	// The prefix token is matched and kept as the first child, then range
    	            	// builds the second child.
    	            	string_literal95=(IToken)Match(input,99,FOLLOW_99_in_expandrange1877); if (state.failed) return retval;
    	            	if ( state.backtracking == 0 )
    	            	{string_literal95_tree = (object)adaptor.Create(string_literal95);
    	            		adaptor.AddChild(root_0, string_literal95_tree);
    	            	}
    	            	PushFollow(FOLLOW_range_in_expandrange1879);
    	            	range96 = range();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, range96.Tree);
    	            
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	root_0 = (object)adaptor.GetNilNode();
    	
    	            	// Same as alternative 1, with token 100 as the prefix.
    	            	string_literal97=(IToken)Match(input,100,FOLLOW_100_in_expandrange1884); if (state.failed) return retval;
    	            	if ( state.backtracking == 0 )
    	            	{string_literal97_tree = (object)adaptor.Create(string_literal97);
    	            		adaptor.AddChild(root_0, string_literal97_tree);
    	            	}
    	            	PushFollow(FOLLOW_range_in_expandrange1886);
    	            	range98 = range();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, range98.Tree);
    	            
    	            }
    	            break;
    	        case 3 :
    	            {
    	            	root_0 = (object)adaptor.GetNilNode();
    	
    	            	// The bare form passes LBRACK to range unconsumed, so the tree holds only
    	            	// the range.
    	            	PushFollow(FOLLOW_range_in_expandrange1891);
    	            	range99 = range();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, range99.Tree);
    	            
    	            }
    	            break;
    	    
    	    }
    	    // Stop is the last token range consumed, so the span covers the prefix, when present,
    	    // through the end of the range.
    	    retval.Stop = input.LT(-1);
    	
    		if ( state.backtracking == 0 )
    		{	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);}
        }
    	
        catch (RecognitionException e)
    	{
    		ReportError(e);
    		Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "expandrange"


    public class expandrange_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the prefix-and-range tree built by expandrange.
        /// </summary>
        private object tree;
        public override object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "reg_declaration"
    public VerilogParser.reg_declaration_return reg_declaration()
    {   
        // Parses token 101, an optional range, a register-variable list and token 4, in that fixed
        // order.
        VerilogParser.reg_declaration_return retval = new VerilogParser.reg_declaration_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        IToken KW_REG100 = null;
        IToken SEMI103 = null;
        VerilogParser.range_return range101 = default(VerilogParser.range_return);

        VerilogParser.list_of_register_variables_return list_of_register_variables102 = default(VerilogParser.list_of_register_variables_return);


        object KW_REG100_tree=null;
        object SEMI103_tree=null;
        
        try 
    	{
    	    {
    	    	root_0 = (object)adaptor.GetNilNode();
    	
    	    	// Token 101 opens a reg declaration.
    	    	KW_REG100=(IToken)Match(input,101,FOLLOW_101_in_reg_declaration1916); if (state.failed) return retval;
    	    	if ( state.backtracking == 0 )
    	    	{KW_REG100_tree = (object)adaptor.Create(KW_REG100);
    	    		adaptor.AddChild(root_0, KW_REG100_tree);
    	    	}
    	    	int alt46 = 2;
    	    	int LA46_0 = input.LA(1);
    	    	
    	    	// Unlike net_declaration, the optional part here is a plain range entered only on
    	    	// LBRACK; the 99/100 prefixes are not accepted.
    	    	if ( (LA46_0 == LBRACK) )
    	    	{
    	    	    alt46 = 1;
    	    	}
    	    	switch (alt46) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	// range is called directly, without expandrange, so its tree is added
    	    	        	// with no prefix node.
    	    	        	PushFollow(FOLLOW_range_in_reg_declaration1919);
    	    	        	range101 = range();
    	    	        	state.followingStackPointer--;
    	    	        	if (state.failed) return retval;
    	    	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, range101.Tree);
    	    	        
    	    	        }
    	    	        break;
    	    	
    	    	}
    	
    	    	// The register-variable list is required; if it fails under backtracking, the
    	    	// method returns before the terminator is tried.
    	    	PushFollow(FOLLOW_list_of_register_variables_in_reg_declaration1923);
    	    	list_of_register_variables102 = list_of_register_variables();
    	    	state.followingStackPointer--;
    	    	if (state.failed) return retval;
    	    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, list_of_register_variables102.Tree);
    	    	// Example: token 101, a range starting at LBRACK, a register-variable list and
    	    	// token 4 give four children in order: keyword node, range tree, list tree and
    	    	// terminator node.
    	    	SEMI103=(IToken)Match(input,4,FOLLOW_SEMI_in_reg_declaration1925); if (state.failed) return retval;
    	    	if ( state.backtracking == 0 )
    	    	{SEMI103_tree = (object)adaptor.Create(SEMI103);
    	    		adaptor.AddChild(root_0, SEMI103_tree);
    	    	}
    	
    	    
    	    
    	    }
    	    
    	    retval.Stop = input.LT(-1);
    	
    		if ( state.backtracking == 0 )
    		{	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);}
        }
    	
        catch (RecognitionException e)
    	{
    		ReportError(e);
    		Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "reg_declaration"


    public class reg_declaration_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the tree built by reg_declaration.
        /// </summary>
        private object tree;
        public override object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "time_declaration"
    public VerilogParser.time_declaration_return time_declaration()
    {   
        // Parses token 102, a register-variable list and token 4; with no optional parts, it makes
        // no lookahead decision of its own.
        VerilogParser.time_declaration_return retval = new VerilogParser.time_declaration_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        IToken KW_TIME104 = null;
        IToken SEMI106 = null;
        VerilogParser.list_of_register_variables_return list_of_register_variables105 = default(VerilogParser.list_of_register_variables_return);


        object KW_TIME104_tree=null;
        object SEMI106_tree=null;
        
        try 
    	{
    	    {
    	    	root_0 = (object)adaptor.GetNilNode();
    	
    	    	// Time, integer and reg declarations share list_of_register_variables. Time and
    	    	// integer take no range before the list.
    	    	KW_TIME104=(IToken)Match(input,102,FOLLOW_102_in_time_declaration1950); if (state.failed) return retval;
    	    	if ( state.backtracking == 0 )
    	    	{KW_TIME104_tree = (object)adaptor.Create(KW_TIME104);
    	    		adaptor.AddChild(root_0, KW_TIME104_tree);
    	    	}
    	    	// Because no range check comes first, an LBRACK right after token 102 is left for
    	    	// list_of_register_variables to accept or reject.
    	    	PushFollow(FOLLOW_list_of_register_variables_in_time_declaration1952);
    	    	list_of_register_variables105 = list_of_register_variables();
    	    	state.followingStackPointer--;
    	    	if (state.failed) return retval;
    	    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, list_of_register_variables105.Tree);
    	    	// Without the terminator the tree is never finished: a mismatch here goes to the
    	    	// catch or, under backtracking, returns with state.failed set.
    	    	SEMI106=(IToken)Match(input,4,FOLLOW_SEMI_in_time_declaration1954); if (state.failed) return retval;
    	    	if ( state.backtracking == 0 )
    	    	{SEMI106_tree = (object)adaptor.Create(SEMI106);
    	    		adaptor.AddChild(root_0, SEMI106_tree);
    	    	}
    	
    	    
    	    
    	    }
    	    
    	    retval.Stop = input.LT(-1);
    	
    		if ( state.backtracking == 0 )
    		{	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);}
        }
    	
        catch (RecognitionException e)
    	{
    		ReportError(e);
    		Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "time_declaration"


    public class time_declaration_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the tree built by time_declaration.
        /// </summary>
        private object tree;
        public override object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "integer_declaration"
    public VerilogParser.integer_declaration_return integer_declaration()
    {   
        // Same shape as time_declaration, with token 85 as the keyword.
        VerilogParser.integer_declaration_return retval = new VerilogParser.integer_declaration_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        IToken KW_INTEGER107 = null;
        IToken SEMI109 = null;
        VerilogParser.list_of_register_variables_return list_of_register_variables108 = default(VerilogParser.list_of_register_variables_return);


        object KW_INTEGER107_tree=null;
        object SEMI109_tree=null;
        
        try 
    	{
    	    {
    	    	root_0 = (object)adaptor.GetNilNode();
    	
    	    	// A mismatch on token 85 stops the method before any variables are read, so no
    	    	// partial list reaches the tree.
    	    	KW_INTEGER107=(IToken)Match(input,85,FOLLOW_85_in_integer_declaration1979); if (state.failed) return retval;
    	    	if ( state.backtracking == 0 )
    	    	{KW_INTEGER107_tree = (object)adaptor.Create(KW_INTEGER107);
    	    		adaptor.AddChild(root_0, KW_INTEGER107_tree);
    	    	}
    	    	PushFollow(FOLLOW_list_of_register_variables_in_integer_declaration1981);
    	    	list_of_register_variables108 = list_of_register_variables();
    	    	state.followingStackPointer--;
    	    	if (state.failed) return retval;
    	    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, list_of_register_variables108.Tree);
    	    	SEMI109=(IToken)Match(input,4,FOLLOW_SEMI_in_integer_declaration1983); if (state.failed) return retval;
    	    	if ( state.backtracking == 0 )
    	    	{SEMI109_tree = (object)adaptor.Create(SEMI109);
    	    		adaptor.AddChild(root_0, SEMI109_tree);
    	    	}
    	
    	    }
    	    
    	    retval.Stop = input.LT(-1);
    	
    		if ( state.backtracking == 0 )
    		{	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);}
        }
    	
        catch (RecognitionException e)
    	{
    		ReportError(e);
    		Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "integer_declaration"


    public class integer_declaration_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the tree built by integer_declaration.
        /// </summary>
        private object tree;
        public override object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "real_declaration"
    public VerilogParser.real_declaration_return real_declaration()
    {   
        // Parses token 86, a list_of_variables and token 4, with no optional parts in between.
        VerilogParser.real_declaration_return retval = new VerilogParser.real_declaration_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        IToken KW_REAL110 = null;
        IToken SEMI112 = null;
        VerilogParser.list_of_variables_return list_of_real_variables111 = default(VerilogParser.list_of_variables_return);


        object KW_REAL110_tree=null;
        object SEMI112_tree=null;
        
        try 
    	{
    	    {
    	    	root_0 = (object)adaptor.GetNilNode();
    	
    	    	// Real and realtime use list_of_variables, the same list as the trireg form,
    	    	// rather than register variables.
    	    	KW_REAL110=(IToken)Match(input,86,FOLLOW_86_in_real_declaration2008); if (state.failed) return retval;
    	    	if ( state.backtracking == 0 )
    	    	{KW_REAL110_tree = (object)adaptor.Create(KW_REAL110);
    	    		adaptor.AddChild(root_0, KW_REAL110_tree);
    	    	}
    	    	PushFollow(FOLLOW_list_of_variables_in_real_declaration2010);
    	    	// No range or register form is checked here, so list_of_variables alone decides
    	    	// what may follow token 86.
    	    	list_of_real_variables111 = list_of_variables();
    	    	state.followingStackPointer--;
    	    	if (state.failed) return retval;
    	    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, list_of_real_variables111.Tree);
    	    	SEMI112=(IToken)Match(input,4,FOLLOW_SEMI_in_real_declaration2012); if (state.failed) return retval;
    	    	if ( state.backtracking == 0 )
    	    	{SEMI112_tree = (object)adaptor.Create(SEMI112);
    	    		adaptor.AddChild(root_0, SEMI112_tree);
    	    	}
    	
    	    }
    	    
    	    retval.Stop = input.LT(-1);
    	
    		if ( state.backtracking == 0 )
    		{	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);}
        }
    	
        catch (RecognitionException e)
    	{
    		ReportError(e);
    		Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "real_declaration"


    public class real_declaration_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the tree built by real_declaration.
        /// </summary>
        private object tree;
        public override object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "realtime_declaration"
    public VerilogParser.realtime_declaration_return realtime_declaration()
    {   
        // Mirrors real_declaration with token 87 as the keyword, so the two trees differ only in
        // that first node.
        VerilogParser.realtime_declaration_return retval = new VerilogParser.realtime_declaration_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        IToken KW_REALTIME113 = null;
        IToken SEMI115 = null;
        VerilogParser.list_of_variables_return list_of_realtime_variables114 = default(VerilogParser.list_of_variables_return);


        object KW_REALTIME113_tree=null;
        object SEMI115_tree=null;
        
        try 
    	{
    	    {
    	    	root_0 = (object)adaptor.GetNilNode();
    	
    	    	// Token 87 opens a realtime declaration. The rest matches real_declaration.
    	    	KW_REALTIME113=(IToken)Match(input,87,FOLLOW_87_in_realtime_declaration2045); if (state.failed) return retval;
    	    	if ( state.backtracking == 0 )
    	    	{KW_REALTIME113_tree = (object)adaptor.Create(KW_REALTIME113);
    	    		adaptor.AddChild(root_0, KW_REALTIME113_tree);
    	    	}
    	    	PushFollow(FOLLOW_list_of_variables_in_realtime_declaration2047);
    	    	// Same list rule as real_declaration and the trireg branch of net_declaration, so
    	    	// a change to list_of_variables affects all three.
    	    	list_of_realtime_variables114 = list_of_variables();
    	    	state.followingStackPointer--;
    	    	if (state.failed) return retval;
    	    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, list_of_realtime_variables114.Tree);
    	    	SEMI115=(IToken)Match(input,4,FOLLOW_SEMI_in_realtime_declaration2049); if (state.failed) return retval;
    	    	if ( state.backtracking == 0 )
    	    	{SEMI115_tree = (object)adaptor.Create(SEMI115);
    	    		adaptor.AddChild(root_0, SEMI115_tree);
    	    	}
    	
    	    }
    	    
    	    retval.Stop = input.LT(-1);
    	
    		if ( state.backtracking == 0 )
    		{	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);}
        }
    	
        catch (RecognitionException e)
    	{
    		ReportError(e);
    		Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        }
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "realtime_declaration"


    public class realtime_declaration_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the tree built by realtime_declaration.
        /// </summary>
        private object tree;
        public override object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
}
