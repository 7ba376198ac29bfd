// The variable 'attr_name' is assigned but its value is never used.
#pragma warning disable 219

public partial class VerilogParser : Antlr.Runtime.Parser
{
    /// <summary>
    /// Token type codes used by the rules below, both in input.LA comparisons and as Match
    /// arguments, so each must equal the type of the matching tokens in the stream. PLUS (25) and
    /// MINUS (26) must stay consecutive, because the polarity checks test the range PLUS..MINUS
    /// rather than each value separately.
    /// </summary>
    public const int FPATH = 24;
    public const int T__136 = 136;
    public const int T__143 = 143;
    public const int PLUS = 25;
    public const int PPATH = 23;
    public const int MINUS = 26;
    public const int ASSIGN = 14;
    /// <summary>
    /// Follow sets for the declaration rule, one for each element position. Each is handed to
    /// PushFollow before a sub-rule call, or to Match for a token, and the runtime consults it only
    /// when recovering from a syntax error at that position.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_parallel_level_sensitive_path_description_in_level_sensitive_path_declaration6374 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000004000UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_ASSIGN_in_level_sensitive_path_declaration6382 = new Antlr.Runtime.BitSet(new ulong[]{0x0000008000001430UL,0x0000000000000007UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_path_delay_value_in_level_sensitive_path_declaration6384 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000010UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_SEMI_in_level_sensitive_path_declaration6386 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_full_level_sensitive_path_description_in_level_sensitive_path_declaration6397 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000004000UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_ASSIGN_in_level_sensitive_path_declaration6405 = new Antlr.Runtime.BitSet(new ulong[]{0x0000008000001430UL,0x0000000000000007UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_path_delay_value_in_level_sensitive_path_declaration6407 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000010UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_SEMI_in_level_sensitive_path_declaration6409 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// Follow sets for the parallel description. The two specify_terminal_descriptor entries are
    /// distinct because they sit at different grammar positions: the first comes before the
    /// optional polarity and PPATH, the second before the closing RPAREN.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_143_in_parallel_level_sensitive_path_description6434 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000020UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_LPAREN_in_parallel_level_sensitive_path_description6436 = new Antlr.Runtime.BitSet(new ulong[]{0x000000E000000010UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_parallel_level_sensitive_path_description6438 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000080UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_RPAREN_in_parallel_level_sensitive_path_description6440 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000020UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_LPAREN_in_parallel_level_sensitive_path_description6446 = new Antlr.Runtime.BitSet(new ulong[]{0x000000E000000010UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_specify_terminal_descriptor_in_parallel_level_sensitive_path_description6448 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000004E00000UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_polarity_operator_in_parallel_level_sensitive_path_description6451 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000800000UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_PPATH_in_parallel_level_sensitive_path_description6466 = new Antlr.Runtime.BitSet(new ulong[]{0x000000E000000010UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_specify_terminal_descriptor_in_parallel_level_sensitive_path_description6468 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000080UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_RPAREN_in_parallel_level_sensitive_path_description6470 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// Follow sets for the full description, laid out like the parallel ones. They are keyed to
    /// list_of_path_terminals and FPATH instead of specify_terminal_descriptor and PPATH.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_143_in_full_level_sensitive_path_description6488 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000020UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_LPAREN_in_full_level_sensitive_path_description6490 = new Antlr.Runtime.BitSet(new ulong[]{0x000000E000000010UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_full_level_sensitive_path_description6492 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000080UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_RPAREN_in_full_level_sensitive_path_description6494 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000020UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_LPAREN_in_full_level_sensitive_path_description6500 = new Antlr.Runtime.BitSet(new ulong[]{0x000000E000000010UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_list_of_path_terminals_in_full_level_sensitive_path_description6502 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000004E00000UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_polarity_operator_in_full_level_sensitive_path_description6505 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_FPATH_in_full_level_sensitive_path_description6520 = new Antlr.Runtime.BitSet(new ulong[]{0x000000E000000010UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_list_of_path_terminals_in_full_level_sensitive_path_description6522 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000080UL});
    public static readonly Antlr.Runtime.BitSet FOLLOW_RPAREN_in_full_level_sensitive_path_description6524 = new Antlr.Runtime.BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// Tree adaptor for every rule here: it creates nil roots, token nodes and error nodes. It must
    /// be assigned before any rule runs, since each rule dereferences it on both the success and
    /// the error path, and a null adaptor would throw NullReferenceException.
    /// </summary>
    protected Antlr.Runtime.Tree.ITreeAdaptor adaptor;

    /// <summary>
    /// Parses a parallel or full level-sensitive path description, followed by ASSIGN, a path delay
    /// value and SEMI. It returns a flat tree of those pieces, or an error node if a
    /// RecognitionException is caught.
    /// </summary>
    public VerilogParser.level_sensitive_path_declaration_return level_sensitive_path_declaration()
    {   
        // Start is taken with LT(1) before anything is consumed, so both the token boundaries and
        // any error node span from the first token of the declaration.
        VerilogParser.level_sensitive_path_declaration_return retval = new VerilogParser.level_sensitive_path_declaration_return();
        retval.Start = input.LT(1);
        // root_0 stays null until an alternative is chosen; each alternative then replaces it with
        // a nil root and hangs every element under it as a sibling.
        object root_0 = null;

        Antlr.Runtime.IToken ASSIGN45 = null;
        Antlr.Runtime.IToken SEMI47 = null;
        Antlr.Runtime.IToken ASSIGN50 = null;
        Antlr.Runtime.IToken SEMI52 = null;
        VerilogParser.parallel_level_sensitive_path_description_return parallel_level_sensitive_path_description44 = default(VerilogParser.parallel_level_sensitive_path_description_return);

        VerilogParser.path_delay_value_return path_delay_value46 = default(VerilogParser.path_delay_value_return);

        VerilogParser.full_level_sensitive_path_description_return full_level_sensitive_path_description48 = default(VerilogParser.full_level_sensitive_path_description_return);

        VerilogParser.path_delay_value_return path_delay_value51 = default(VerilogParser.path_delay_value_return);


        // These *_tree locals are only assigned when not backtracking; during a predicate no nodes
        // are created.
        object ASSIGN45_tree=null;
        object SEMI47_tree=null;
        object ASSIGN50_tree=null;
        object SEMI52_tree=null;

        try 
    	{
            // ( parallel_level_sensitive_path_description ASSIGN path_delay_value SEMI | full_level_sensitive_path_description ASSIGN path_delay_value SEMI )
            int alt54 = 2;
            // LA(1) reads the next token's type without consuming it, so the decision below leaves
            // the input position unchanged for the chosen alternative.
            int LA54_0 = input.LA(1);

            // Both descriptions begin with T__143 LPAREN, as the two rules below show, so the
            // leading tokens alone cannot separate them. A first token other than T__143 matches
            // neither form.
            if ( (LA54_0 == T__143) )
            {
                int LA54_1 = input.LA(2);

                // Only when the second token's type is 5 is the predicate tried. Any other second
                // token is rejected at once with a no-viable-alternative error.
                if ( (LA54_1 == 5) )
                {
                    int LA54_3 = input.LA(3);

                    // synpred18_Verilog settles the choice: true selects the parallel form (alt
                    // 1), and anything else falls back to the full form (alt 2). A declaration
                    // that fits neither form therefore reports its error from inside the full
                    // description rule.
                    if ( (synpred18_Verilog()) )
                    {
                        alt54 = 1;
                    }
                    else
                    {
                        alt54 = 2;
                    }
                }
                else 
                {
                    // While backtracking, failure is signalled by setting state.failed and
                    // returning early, not by throwing. An enclosing predicate can then treat this
                    // as a plain non-match; retval.Tree stays null in that case.
                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    Antlr.Runtime.NoViableAltException nvae_d54s1 =
                        new Antlr.Runtime.NoViableAltException("", 136, 1, input);

                    throw nvae_d54s1;
                }
            }
            else 
            {
                // Same failure handling as above, here for a first token that is not T__143.
                // Outside backtracking, the exception goes to the catch block at the end of this
                // method.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                Antlr.Runtime.NoViableAltException nvae_d54s0 =
                    new Antlr.Runtime.NoViableAltException("", 136, 0, input);

                throw nvae_d54s0;
            }
            // Each case consumes its whole sequence in order. After every sub-rule call or Match,
            // it returns immediately if state.failed is set, which only happens while
            // backtracking.
            switch (alt54) 
            {
                case 1 :
                    // parallel_level_sensitive_path_description ASSIGN path_delay_value SEMI
                    {
                    	// The nil root collects children as a flat list. For instance, the result
                    	// holds four siblings: the description tree, ASSIGN, the delay tree and
                    	// SEMI.
                    	root_0 = (object)adaptor.GetNilNode();

                    	// parallel_level_sensitive_path_description
                    	{
                    	    // PushFollow and the decrement of followingStackPointer must stay
                    	    // paired around every sub-rule call. A missing decrement would leave a
                    	    // stale follow set on the stack, corrupting later error recovery.
                    	    PushFollow(FOLLOW_parallel_level_sensitive_path_description_in_level_sensitive_path_declaration6374);
                    	    parallel_level_sensitive_path_description44 = parallel_level_sensitive_path_description();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    // The child tree is added only when not backtracking, because a
                    	    // sub-rule run under a predicate does not build its Tree.
                    	    if ( state.backtracking == 0 ) adaptor.AddChild(root_0, parallel_level_sensitive_path_description44.Tree);

                    	}

                    	// Match consumes ASSIGN if it is the next token. On a mismatch it sets
                    	// state.failed while backtracking, and otherwise raises a
                    	// RecognitionException that the catch below handles.
                    	ASSIGN45=(Antlr.Runtime.IToken)Match(input,ASSIGN,FOLLOW_ASSIGN_in_level_sensitive_path_declaration6382); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) {
                    	// The ASSIGN token itself becomes a child node, so the result keeps the
                    	// punctuation alongside the subtrees.
                    	ASSIGN45_tree = (object)adaptor.Create(ASSIGN45);
                    		adaptor.AddChild(root_0, ASSIGN45_tree);
                    	}
                    	// The delay value follows ASSIGN directly. Its follow set is the one
                    	// consulted if the delay value is malformed.
                    	PushFollow(FOLLOW_path_delay_value_in_level_sensitive_path_declaration6384);
                    	path_delay_value46 = path_delay_value();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, path_delay_value46.Tree);
                    	// SEMI closes the declaration. After it, LT(-1) in the lines below is this
                    	// SEMI token.
                    	SEMI47=(Antlr.Runtime.IToken)Match(input,SEMI,FOLLOW_SEMI_in_level_sensitive_path_declaration6386); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) {
                    	SEMI47_tree = (object)adaptor.Create(SEMI47);
                    		adaptor.AddChild(root_0, SEMI47_tree);
                    	}

                    }
                    break;
                case 2 :
                    // full_level_sensitive_path_description ASSIGN path_delay_value SEMI
                    {
                    	// Mirrors case 1 with the full description. The two cases differ only in
                    	// their first sub-rule and in the follow sets they pass.
                    	root_0 = (object)adaptor.GetNilNode();

                    	// full_level_sensitive_path_description
                    	{
                    	    PushFollow(FOLLOW_full_level_sensitive_path_description_in_level_sensitive_path_declaration6397);
                    	    full_level_sensitive_path_description48 = full_level_sensitive_path_description();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    if ( state.backtracking == 0 ) adaptor.AddChild(root_0, full_level_sensitive_path_description48.Tree);

                    	}

                    	// The rest of this case (ASSIGN, path_delay_value, SEMI) is the same
                    	// sequence as case 1, with its own follow sets.
                    	ASSIGN50=(Antlr.Runtime.IToken)Match(input,ASSIGN,FOLLOW_ASSIGN_in_level_sensitive_path_declaration6405); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) {
                    	ASSIGN50_tree = (object)adaptor.Create(ASSIGN50);
                    		adaptor.AddChild(root_0, ASSIGN50_tree);
                    	}
                    	PushFollow(FOLLOW_path_delay_value_in_level_sensitive_path_declaration6407);
                    	path_delay_value51 = path_delay_value();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, path_delay_value51.Tree);
                    	SEMI52=(Antlr.Runtime.IToken)Match(input,SEMI,FOLLOW_SEMI_in_level_sensitive_path_declaration6409); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) {
                    	SEMI52_tree = (object)adaptor.Create(SEMI52);
                    		adaptor.AddChild(root_0, SEMI52_tree);
                    	}

                    }
                    break;

            }
            // LT(-1) is the last consumed token, so Start through Stop covers exactly the tokens
            // this rule consumed.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);}
        }

           catch (Antlr.Runtime.RecognitionException e)
           {
                // The error is reported, then Recover skips input to resynchronize. Tree becomes
                // an error node spanning from Start to the last consumed token. The exception is
                // not rethrown, so the caller carries on from the recovery point.
                ReportError(e);
                Recover(input,e);
            retval.Tree = (object)adaptor.ErrorNode(input, (Antlr.Runtime.IToken) retval.Start, input.LT(-1), e);
        
           }
        // Returned on success, on early backtracking failure (state.failed set, no tree) and after
        // recovery (error node).
        return retval;
    }

    /// <summary>
    /// Parses T__143 LPAREN expression RPAREN, then a parenthesized pair of single terminal
    /// descriptors joined by an optional polarity and PPATH. Example: for 143 ( e ) ( a + PPATH b
    /// ), the nil root gets ten siblings in source order.
    /// </summary>
    public VerilogParser.parallel_level_sensitive_path_description_return parallel_level_sensitive_path_description()
    {   
        VerilogParser.parallel_level_sensitive_path_description_return retval = new VerilogParser.parallel_level_sensitive_path_description_return();
        // Start is recorded before the first Match, so the error node and boundaries include the
        // leading T__143.
        retval.Start = input.LT(1);
        object root_0 = null;

        Antlr.Runtime.IToken string_literal208 = null;
        Antlr.Runtime.IToken LPAREN209 = null;
        Antlr.Runtime.IToken RPAREN211 = null;
        Antlr.Runtime.IToken LPAREN212 = null;
        Antlr.Runtime.IToken PPATH214 = null;
        Antlr.Runtime.IToken RPAREN216 = null;
        VerilogParser.expression_return expression210 = default(VerilogParser.expression_return);

        VerilogParser.specify_terminal_descriptor_return specify_terminal_descriptor213 = default(VerilogParser.specify_terminal_descriptor_return);

        VerilogParser.polarity_operator_return polarity_operator215 = default(VerilogParser.polarity_operator_return);

        VerilogParser.specify_terminal_descriptor_return specify_terminal_descriptor217 = default(VerilogParser.specify_terminal_descriptor_return);


        object string_literal208_tree=null;
        object LPAREN209_tree=null;
        object RPAREN211_tree=null;
        object LPAREN212_tree=null;
        object PPATH214_tree=null;
        object RPAREN216_tree=null;

        try 
    	{
            // T__143 LPAREN expression RPAREN LPAREN specify_terminal_descriptor ( polarity_operator )? PPATH specify_terminal_descriptor RPAREN
            {
            	// All matched tokens and sub-rule trees become direct children of this nil root;
            	// no element is promoted to a subtree root.
            	root_0 = (object)adaptor.GetNilNode();

            	// T__143 is matched here, not skipped, because the caller's lookahead only peeked
            	// at it without consuming.
            	string_literal208=(Antlr.Runtime.IToken)Match(input,T__143,FOLLOW_143_in_parallel_level_sensitive_path_description6434); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) {
            	string_literal208_tree = (object)adaptor.Create(string_literal208);
            		adaptor.AddChild(root_0, string_literal208_tree);
            	}
            	LPAREN209=(Antlr.Runtime.IToken)Match(input,LPAREN,FOLLOW_LPAREN_in_parallel_level_sensitive_path_description6436); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) {
            	LPAREN209_tree = (object)adaptor.Create(LPAREN209);
            		adaptor.AddChild(root_0, LPAREN209_tree);
            	}
            	// The parenthesized expression comes first; its tree is added between the LPAREN
            	// and RPAREN nodes.
            	PushFollow(FOLLOW_expression_in_parallel_level_sensitive_path_description6438);
            	expression210 = expression();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression210.Tree);
            	RPAREN211=(Antlr.Runtime.IToken)Match(input,RPAREN,FOLLOW_RPAREN_in_parallel_level_sensitive_path_description6440); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) {
            	RPAREN211_tree = (object)adaptor.Create(RPAREN211);
            		adaptor.AddChild(root_0, RPAREN211_tree);
            	}
            	// The second LPAREN opens the terminal pair. On a mismatch here, the tokens
            	// matched so far are lost in the error node.
            	LPAREN212=(Antlr.Runtime.IToken)Match(input,LPAREN,FOLLOW_LPAREN_in_parallel_level_sensitive_path_description6446); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) {
            	LPAREN212_tree = (object)adaptor.Create(LPAREN212);
            		adaptor.AddChild(root_0, LPAREN212_tree);
            	}
            	// The source terminal is a single specify_terminal_descriptor; the full form uses
            	// a list instead.
            	PushFollow(FOLLOW_specify_terminal_descriptor_in_parallel_level_sensitive_path_description6448);
            	specify_terminal_descriptor213 = specify_terminal_descriptor();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, specify_terminal_descriptor213.Tree);
            	// ( polarity_operator )?
            	int alt55 = 2;
            	// One token of lookahead decides the optional polarity. LA(1) of 25 (PLUS) or 26
            	// (MINUS) parses polarity_operator, while 23 (PPATH) skips straight to the PPATH
            	// match.
            	int LA55_0 = input.LA(1);

            	if ( ((LA55_0 >= PLUS && LA55_0 <= MINUS)) )
            	{
            	    alt55 = 1;
            	}
            	// With alt55 left at 2, no case runs and nothing is added for the polarity.
            	switch (alt55) 
            	{
            	    case 1 :
            	        // polarity_operator
            	        {
            	        	PushFollow(FOLLOW_polarity_operator_in_parallel_level_sensitive_path_description6451);
            	        	polarity_operator215 = polarity_operator();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, polarity_operator215.Tree);

            	        }
            	        break;

            	}

            	// PPATH is required whether or not a polarity was present. A token such as FPATH
            	// here fails the match and ends the rule through the failed flag or the catch.
            	PPATH214=(Antlr.Runtime.IToken)Match(input,PPATH,FOLLOW_PPATH_in_parallel_level_sensitive_path_description6466); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) {
            	PPATH214_tree = (object)adaptor.Create(PPATH214);
            		adaptor.AddChild(root_0, PPATH214_tree);
            	}
            	// The destination is also a single descriptor, closed by RPAREN below.
            	PushFollow(FOLLOW_specify_terminal_descriptor_in_parallel_level_sensitive_path_description6468);
            	specify_terminal_descriptor217 = specify_terminal_descriptor();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, specify_terminal_descriptor217.Tree);
            	RPAREN216=(Antlr.Runtime.IToken)Match(input,RPAREN,FOLLOW_RPAREN_in_parallel_level_sensitive_path_description6470); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) {
            	RPAREN216_tree = (object)adaptor.Create(RPAREN216);
            		adaptor.AddChild(root_0, RPAREN216_tree);
            	}

            }

            // On success Stop is the final RPAREN, so the span runs from T__143 to the closing
            // parenthesis.
            retval.Stop = input.LT(-1);

            // Tree building and boundary setting are skipped while backtracking, as in the
            // declaration rule.
            if ( state.backtracking == 0 )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);}
        }

           catch (Antlr.Runtime.RecognitionException e)
           {
                // The same recovery as the declaration rule: report the error, resynchronize, and
                // return an error node covering the consumed span.
                ReportError(e);
                Recover(input,e);
            retval.Tree = (object)adaptor.ErrorNode(input, (Antlr.Runtime.IToken) retval.Start, input.LT(-1), e);
        
           }
        return retval;
    }

    /// <summary>
    /// Parses the same shape as the parallel description, but with list_of_path_terminals on both
    /// sides and FPATH as the connector. Only the connector token separates the two forms; the
    /// parallel rule would reject FPATH at its PPATH match.
    /// </summary>
    public VerilogParser.full_level_sensitive_path_description_return full_level_sensitive_path_description()
    {   
        VerilogParser.full_level_sensitive_path_description_return retval = new VerilogParser.full_level_sensitive_path_description_return();
        // Start marks the leading T__143 so errors and boundaries include it.
        retval.Start = input.LT(1);
        object root_0 = null;

        Antlr.Runtime.IToken string_literal218 = null;
        Antlr.Runtime.IToken LPAREN219 = null;
        Antlr.Runtime.IToken RPAREN221 = null;
        Antlr.Runtime.IToken LPAREN222 = null;
        Antlr.Runtime.IToken FPATH224 = null;
        Antlr.Runtime.IToken RPAREN226 = null;
        VerilogParser.expression_return expression220 = default(VerilogParser.expression_return);

        VerilogParser.list_of_path_terminals_return list_of_path_terminals223 = default(VerilogParser.list_of_path_terminals_return);

        VerilogParser.polarity_operator_return polarity_operator225 = default(VerilogParser.polarity_operator_return);

        VerilogParser.list_of_path_terminals_return list_of_path_terminals227 = default(VerilogParser.list_of_path_terminals_return);


        object string_literal218_tree=null;
        object LPAREN219_tree=null;
        object RPAREN221_tree=null;
        object LPAREN222_tree=null;
        object FPATH224_tree=null;
        object RPAREN226_tree=null;

        try 
    	{
            // T__143 LPAREN expression RPAREN LPAREN list_of_path_terminals ( polarity_operator )? FPATH list_of_path_terminals RPAREN
            {
            	// A flat sibling list again: T__143, parentheses, the expression, both terminal
            	// lists, the optional polarity and FPATH.
            	root_0 = (object)adaptor.GetNilNode();

            	// The leading T__143 and the parenthesized expression are matched exactly as in
            	// the parallel rule.
            	string_literal218=(Antlr.Runtime.IToken)Match(input,T__143,FOLLOW_143_in_full_level_sensitive_path_description6488); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) {
            	string_literal218_tree = (object)adaptor.Create(string_literal218);
            		adaptor.AddChild(root_0, string_literal218_tree);
            	}
            	LPAREN219=(Antlr.Runtime.IToken)Match(input,LPAREN,FOLLOW_LPAREN_in_full_level_sensitive_path_description6490); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) {
            	LPAREN219_tree = (object)adaptor.Create(LPAREN219);
            		adaptor.AddChild(root_0, LPAREN219_tree);
            	}
            	PushFollow(FOLLOW_expression_in_full_level_sensitive_path_description6492);
            	expression220 = expression();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression220.Tree);
            	RPAREN221=(Antlr.Runtime.IToken)Match(input,RPAREN,FOLLOW_RPAREN_in_full_level_sensitive_path_description6494); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) {
            	RPAREN221_tree = (object)adaptor.Create(RPAREN221);
            		adaptor.AddChild(root_0, RPAREN221_tree);
            	}
            	// The second LPAREN opens the source and destination lists.
            	LPAREN222=(Antlr.Runtime.IToken)Match(input,LPAREN,FOLLOW_LPAREN_in_full_level_sensitive_path_description6500); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) {
            	LPAREN222_tree = (object)adaptor.Create(LPAREN222);
            		adaptor.AddChild(root_0, LPAREN222_tree);
            	}
            	// The source side is a list of terminals rather than one descriptor.
            	PushFollow(FOLLOW_list_of_path_terminals_in_full_level_sensitive_path_description6502);
            	list_of_path_terminals223 = list_of_path_terminals();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, list_of_path_terminals223.Tree);
            	// ( polarity_operator )?
            	int alt56 = 2;
            	// The polarity test again uses the range PLUS..MINUS. With LA(1) equal to 24
            	// (FPATH), alt56 stays 2 and the rule moves on to the FPATH match.
            	int LA56_0 = input.LA(1);

            	if ( ((LA56_0 >= PLUS && LA56_0 <= MINUS)) )
            	{
            	    alt56 = 1;
            	}
            	switch (alt56) 
            	{
            	    case 1 :
            	        // polarity_operator
            	        {
            	        	PushFollow(FOLLOW_polarity_operator_in_full_level_sensitive_path_description6505);
            	        	polarity_operator225 = polarity_operator();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, polarity_operator225.Tree);

            	        }
            	        break;

            	}

            	// FPATH is mandatory here. A PPATH in this position fails the match, which is how
            	// a parallel declaration is rejected when parsed as a full one.
            	FPATH224=(Antlr.Runtime.IToken)Match(input,FPATH,FOLLOW_FPATH_in_full_level_sensitive_path_description6520); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) {
            	FPATH224_tree = (object)adaptor.Create(FPATH224);
            		adaptor.AddChild(root_0, FPATH224_tree);
            	}
            	// The destination list follows FPATH, and the closing RPAREN must come right after
            	// it.
            	PushFollow(FOLLOW_list_of_path_terminals_in_full_level_sensitive_path_description6522);
            	list_of_path_terminals227 = list_of_path_terminals();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, list_of_path_terminals227.Tree);
            	RPAREN226=(Antlr.Runtime.IToken)Match(input,RPAREN,FOLLOW_RPAREN_in_full_level_sensitive_path_description6524); if (state.failed) return retval;
            	if ( state.backtracking == 0 ) {
            	RPAREN226_tree = (object)adaptor.Create(RPAREN226);
            		adaptor.AddChild(root_0, RPAREN226_tree);
            	}

            }

            // Stop becomes the closing RPAREN on success.
            retval.Stop = input.LT(-1);

            // No tree is built while backtracking, matching the other rules.
            if ( state.backtracking == 0 )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);}
        }

           catch (Antlr.Runtime.RecognitionException e)
           {
                // Recovery as in the other rules; the error node spans from the leading T__143 to
                // the last token consumed before the error.
                ReportError(e);
                Recover(input,e);
            retval.Tree = (object)adaptor.ErrorNode(input, (Antlr.Runtime.IToken) retval.Start, input.LT(-1), e);
        
           }
        return retval;
    }

    /// <summary>
    /// Matches exactly one token whose type lies in PLUS..MINUS, and returns it as the single child
    /// of the rule tree.
    /// </summary>
    public VerilogParser.polarity_operator_return polarity_operator()
    {   
        VerilogParser.polarity_operator_return retval = new VerilogParser.polarity_operator_return();
        // Start is also the token that will be consumed on success, so Start and Stop are the same
        // token.
        retval.Start = input.LT(1);
        object root_0 = null;

        Antlr.Runtime.IToken set228 = null;

        object set228_tree=null;

        try 
    	{
            // ( PLUS | MINUS )
            {
            	// The nil root holds just the one token node.
            	root_0 = (object)adaptor.GetNilNode();

            	// The token is captured before Consume, so the node created below wraps the
            	// consumed PLUS or MINUS.
            	set228 = (Antlr.Runtime.IToken)input.LT(1);
            	// Range test over the token type: 25 or 26 is accepted, while 24 or 27 falls to
            	// the mismatch branch.
            	if ( (input.LA(1) >= PLUS && input.LA(1) <= MINUS) ) 
            	{
            	    input.Consume();
            	    // The node is created only when not backtracking; the token is consumed either
            	    // way.
            	    if ( state.backtracking == 0 ) adaptor.AddChild(root_0, (object)adaptor.Create(set228));
            	    // A successful match leaves error-recovery mode, so later errors are reported
            	    // again, and clears any failed flag.
            	    state.errorRecovery = false;state.failed = false;
            	}
            	else 
            	{
            	    // While backtracking, a non-polarity token fails quietly through state.failed
            	    // and an early return.
            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	    // Outside backtracking, the mismatch raises MismatchedSetException with no
            	    // expected set; the catch below reports it and recovers.
            	    Antlr.Runtime.MismatchedSetException mse = new Antlr.Runtime.MismatchedSetException(null,input);
            	    throw mse;
            	}


            }

            // Stop is the consumed polarity token on success.
            retval.Stop = input.LT(-1);

            // Post-processing and token boundaries apply only outside backtracking.
            if ( state.backtracking == 0 )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);}
        }

           catch (Antlr.Runtime.RecognitionException e)
           {
                // The caller receives an error node here instead of an exception, and continues
                // with its own next element.
                ReportError(e);
                Recover(input,e);
            retval.Tree = (object)adaptor.ErrorNode(input, (Antlr.Runtime.IToken) retval.Start, input.LT(-1), e);
        
           }
        // Every path ends here except the backtracking early return above.
        return retval;
    }

}
