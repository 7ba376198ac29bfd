/*
 * Parses a handful of Verilog declaration pieces from a token stream into trees: comma-separated
 * register variable lists, a single register or memory variable with bracketed bounds, a
 * parenthesized charge strength, a parenthesized drive-strength pair, the two strength keyword
 * sets, and a bracketed range. Each rule method peeks ahead to pick an alternative, matches tokens
 * and calls sub-rules, then fills its own return object with a start token, a stop token and a
 * tree. All methods share the parser's input, state and adaptor fields. Every sub-rule call is
 * bracketed by PushFollow before it and a decrement of state.followingStackPointer right after it.
 * While state.backtracking is above zero no trees are built and a mismatch sets state.failed
 * instead of throwing; outside backtracking, errors are reported and recovered inside the rule
 * that hit them, which then returns an error node as its tree.
 */
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;

public partial class VerilogParser : Parser
{
    /// <summary>
    /// Parses one or more register variables separated by commas, adding every variable tree and
    /// every comma token as children of one nil root. For input r1 , r2 , r3 the loop body runs
    /// twice and the root collects five children in source order. A comma always commits to another
    /// register_variable call, so a trailing comma is not accepted as the end of the list.
    /// </summary>
    public VerilogParser.list_of_register_variables_return list_of_register_variables()
    {
        VerilogParser.list_of_register_variables_return retval = new VerilogParser.list_of_register_variables_return();
        // Start is the first unconsumed token; it becomes the left edge of the tree's token span
        // and of any error node built in the catch.
        retval.Start = (IToken)input.LT(1);
        object root_0 = null;

        IToken char_literal995 = null;
        VerilogParser.register_variable_return register_variable994 = default(VerilogParser.register_variable_return);

        VerilogParser.register_variable_return register_variable996 = default(VerilogParser.register_variable_return);


        object char_literal995_tree=null;

        try 
    	{
            // ABSYN_GRAMMAR.g:1289:6: ( register_variable ( ',' register_variable )* )
            // ABSYN_GRAMMAR.g:1290:5: register_variable ( ',' register_variable )*
            {
            	// The nil root only groups children; RulePostProcessing at the end turns it into
            	// the tree this rule returns.
            	root_0 = (object)adaptor.GetNilNode();

            	// The pushed follow set is what recovery inside register_variable consults; the
            	// decrement right after the call pops it, and it runs before the failed check so
            	// an early return still leaves the follow stack balanced.
            	PushFollow(FOLLOW_register_variable_in_list_of_register_variables2375);
            	register_variable994 = register_variable();
            	state.followingStackPointer--;
            	// state.failed is only raised while backtracking, and returning here leaves Tree
            	// unset so a speculating caller just sees the failure. Outside backtracking,
            	// register_variable recovers in its own catch and returns normally, so this list
            	// keeps going with its error node.
            	if (state.failed) return retval;
            	// Trees are only assembled when not speculating; a speculative pass only tests
            	// whether the input matches.
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, register_variable994.Tree);
            	// ABSYN_GRAMMAR.g:1291:5: ( ',' register_variable )*
            	do 
            	{
            	    // alt140 starts at 2, meaning stop; a COMMA as the next token is the only
            	    // thing that keeps the loop going.
            	    int alt140 = 2;
            	    int LA140_0 = input.LA(1);

            	    if ( (LA140_0 == COMMA) )
            	    {
            	        alt140 = 1;
            	    }


            	    if (alt140 != 1)
            	    {
            	        break;
            	    }

            	    // ABSYN_GRAMMAR.g:1291:6: ',' register_variable
            	    char_literal995=(IToken)Match(input,COMMA,FOLLOW_COMMA_in_list_of_register_variables2379); if (state.failed) return retval;
            	    // The comma token itself is kept in the tree as a child rather than dropped.
            	    if ( state.backtracking == 0 )
            	    {char_literal995_tree = (object)adaptor.Create(char_literal995);
            	    	adaptor.AddChild(root_0, char_literal995_tree);
            	    }
            	    PushFollow(FOLLOW_register_variable_in_list_of_register_variables2381);
            	    register_variable996 = register_variable();
            	    state.followingStackPointer--;
            	    if (state.failed) return retval;
            	    // Each later variable is appended to the same root, so the list stays flat
            	    // rather than nesting.
            	    if ( state.backtracking == 0 ) adaptor.AddChild(root_0, register_variable996.Tree);
            	} while (true);


            	// Stop is the last consumed token, so the span ends at the final register
            	// variable.
            	retval.Stop = (IToken)input.LT(-1);


            	if ( state.backtracking == 0 )
            	{
            		// RulePostProcessing finalizes the nil root and SetTokenBoundaries records the
            		// Start to Stop span on the result; both are skipped while backtracking, which
            		// leaves Tree null.
            		retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	}
            }

        }
        catch (RecognitionException e) 
    	{
            // ReportError emits the message and Recover skips tokens to resynchronize using the
            // follow stack; the error node then spans from Start to the last token consumed, and
            // the method returns normally instead of propagating the exception.
            ReportError(e);
            Recover(input,e);
    	retval.Tree = (object)adaptor.ErrorNode(input, (IToken)retval.Start, input.LT(-1), e);}
        finally 
    	{
        }
        // Callers always get a return object; after a backtracking failure it carries only Start
        // and no tree.
        return retval;
    }
    // $ANTLR end "list_of_register_variables"

    public class register_variable_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Backing store for Tree; it stays null after a run in backtracking mode, since the rule
        /// only assigns it when backtracking is zero or when it catches a RecognitionException.
        /// </summary>
        private object tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };

    // $ANTLR start "register_variable"
    // ABSYN_GRAMMAR.g:1293:1: register_variable options {k=2; backtrack=true; } : ( name_of_register | name_of_memory '[' expression ':' expression ']' );
    public VerilogParser.register_variable_return register_variable() // throws RecognitionException [1]
    {   
        // Parses either a plain register name or a memory name with bracketed bounds, choosing
        // with two tokens of lookahead. The first token has to be IDENTIFIER or
        // ESCAPED_IDENTIFIER, and the second decides: LBRACK picks the memory form, while COMMA or
        // token type 4 picks the plain form. For mem [ 0 : 255 ] the pair IDENTIFIER, LBRACK leads
        // to alternative 2 and six children: the memory name tree, '[', the first expression, ':',
        // the second expression and ']'.
        VerilogParser.register_variable_return retval = new VerilogParser.register_variable_return();
        retval.Start = (IToken)input.LT(1);
        object root_0 = null;

        IToken char_literal999 = null;
        IToken char_literal1001 = null;
        IToken char_literal1003 = null;
        VerilogParser.name_of_register_return name_of_register997 = default(VerilogParser.name_of_register_return);

        VerilogParser.name_of_memory_return name_of_memory998 = default(VerilogParser.name_of_memory_return);

        VerilogParser.expression_return expression1000 = default(VerilogParser.expression_return);

        VerilogParser.expression_return expression1002 = default(VerilogParser.expression_return);


        object char_literal999_tree=null;
        object char_literal1001_tree=null;
        object char_literal1003_tree=null;

        try 
    	{
            // ABSYN_GRAMMAR.g:1298:6: ( name_of_register | name_of_memory '[' expression ':' expression ']' )
            int alt141 = 2;
            int LA141_0 = input.LA(1);

            if ( (LA141_0 == IDENTIFIER || LA141_0 == ESCAPED_IDENTIFIER) )
            {
                // A second token is needed because both forms begin with a name.
                int LA141_1 = input.LA(2);

                if ( (LA141_1 == LBRACK) )
                {
                    alt141 = 2;
                }
                else if ( (LA141_1 == 4 || LA141_1 == COMMA) )
                {
                    // A name followed by a comma or token type 4 is a plain register; any other
                    // follower falls through to the error branch below.
                    alt141 = 1;
                }
                else 
                {
                    // While speculating, failure is signalled through state.failed and an early
                    // return; the exception below is only built during normal parsing.
                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    NoViableAltException nvae_d141s1 =
                        new NoViableAltException("", 141, 1, input);

                    // The throw lands in this method's own catch, so callers get an error-node
                    // tree rather than the exception.
                    throw nvae_d141s1;
                }
            }
            else 
            {
                // A first token that is neither identifier kind fails in state 0 of decision 141.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d141s0 =
                    new NoViableAltException("", 141, 0, input);

                throw nvae_d141s0;
            }
            switch (alt141) 
            {
                case 1 :
                    // ABSYN_GRAMMAR.g:1299:4: name_of_register
                    {
                    	// Each alternative builds its own nil root, so only the chosen branch
                    	// contributes children.
                    	root_0 = (object)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_name_of_register_in_register_variable2409);
                    	name_of_register997 = name_of_register();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, name_of_register997.Tree);

                    }
                    break;
                case 2 :
                    // ABSYN_GRAMMAR.g:1300:5: name_of_memory '[' expression ':' expression ']'
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_name_of_memory_in_register_variable2421);
                    	name_of_memory998 = name_of_memory();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, name_of_memory998.Tree);
                    	// Match consumes LBRACK or, on mismatch, sets state.failed while
                    	// backtracking and throws otherwise, hence the failed check on the same
                    	// line.
                    	char_literal999=(IToken)Match(input,LBRACK,FOLLOW_LBRACK_in_register_variable2423); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal999_tree = (object)adaptor.Create(char_literal999);
                    		adaptor.AddChild(root_0, char_literal999_tree);
                    	}
                    	PushFollow(FOLLOW_expression_in_register_variable2425);
                    	expression1000 = expression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression1000.Tree);
                    	// The colon separates the two bound expressions; the bounds are not
                    	// evaluated or compared here and stay as expression subtrees.
                    	char_literal1001=(IToken)Match(input,COLON,FOLLOW_COLON_in_register_variable2427); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1001_tree = (object)adaptor.Create(char_literal1001);
                    		adaptor.AddChild(root_0, char_literal1001_tree);
                    	}
                    	PushFollow(FOLLOW_expression_in_register_variable2429);
                    	expression1002 = expression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression1002.Tree);
                    	// The closing bracket is the first token of this branch not already seen
                    	// by the lookahead or a sub-rule, so it can still mismatch here.
                    	char_literal1003=(IToken)Match(input,RBRACK,FOLLOW_RBRACK_in_register_variable2431); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1003_tree = (object)adaptor.Create(char_literal1003);
                    		adaptor.AddChild(root_0, char_literal1003_tree);
                    	}

                    }
                    break;

            }
            // Stop is taken after the switch so it covers whichever branch ran.
            retval.Stop = (IToken)input.LT(-1);


            if ( state.backtracking == 0 )
            {
        		retval.Tree = (object)adaptor.RulePostProcessing(root_0);
        		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            }
        }
        catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input,e);
    	// For a failure inside the memory form, the error node covers everything from the name up
    	// to where recovery stopped.
    	retval.Tree = (object)adaptor.ErrorNode(input, (IToken)retval.Start, input.LT(-1), e);}
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "register_variable"

    public class charge_strength_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Set only when charge_strength finishes outside backtracking or catches a
        /// RecognitionException.
        /// </summary>
        private object tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };

    // $ANTLR start "charge_strength"
    // ABSYN_GRAMMAR.g:1303:1: charge_strength options {k=2; backtrack=true; } : ( '(' 'small' ')' | '(' 'medium' ')' | '(' 'large' ')' );
    public VerilogParser.charge_strength_return charge_strength() // throws RecognitionException [1]
    {   
        // Matches a parenthesized charge strength keyword, choosing the alternative by the second
        // token alone: type 105, 106 or 107 selects alternative 1, 2 or 3. Each alternative adds
        // its three tokens, '(' then the keyword then ')', as children of a fresh nil root, so the
        // result has no sub-rule trees.
        VerilogParser.charge_strength_return retval = new VerilogParser.charge_strength_return();
        retval.Start = (IToken)input.LT(1);
        object root_0 = null;

        IToken char_literal1004 = null;
        IToken string_literal1005 = null;
        IToken char_literal1006 = null;
        IToken char_literal1007 = null;
        IToken string_literal1008 = null;
        IToken char_literal1009 = null;
        IToken char_literal1010 = null;
        IToken string_literal1011 = null;
        IToken char_literal1012 = null;

        object char_literal1004_tree=null;
        object string_literal1005_tree=null;
        object char_literal1006_tree=null;
        object char_literal1007_tree=null;
        object string_literal1008_tree=null;
        object char_literal1009_tree=null;
        object char_literal1010_tree=null;
        object string_literal1011_tree=null;
        object char_literal1012_tree=null;

        try 
    	{
            // ABSYN_GRAMMAR.g:1313:6: ( '(' 'small' ')' | '(' 'medium' ')' | '(' 'large' ')' )
            int alt142 = 3;
            int LA142_0 = input.LA(1);

            // An opening parenthesis is required before the keyword is looked at at all; anything
            // else fails in state 0 of decision 142.
            if ( (LA142_0 == LPAREN) )
            {
                // Only the second token differs between the three alternatives, so this switch
                // alone fixes the branch.
                switch ( input.LA(2) ) 
                {
                case 105:
                	{
                    alt142 = 1;
                    }
                    break;
                case 106:
                	{
                    alt142 = 2;
                    }
                    break;
                case 107:
                	{
                    alt142 = 3;
                    }
                    break;
                default:
                	    // A parenthesis followed by any other token fails in state 1 of decision
                	    // 142, returning early while backtracking.
                	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                	    NoViableAltException nvae_d142s1 =
                	        new NoViableAltException("", 142, 1, input);

                	    throw nvae_d142s1;
            	}

            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d142s0 =
                    new NoViableAltException("", 142, 0, input);

                throw nvae_d142s0;
            }
            switch (alt142) 
            {
                case 1 :
                    // ABSYN_GRAMMAR.g:1314:4: '(' 'small' ')'
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	// LPAREN was already confirmed by the lookahead, so this match succeeds;
                    	// RPAREN has not been checked in advance and is where a malformed strength
                    	// usually fails.
                    	char_literal1004=(IToken)Match(input,LPAREN,FOLLOW_LPAREN_in_charge_strength2456); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1004_tree = (object)adaptor.Create(char_literal1004);
                    		adaptor.AddChild(root_0, char_literal1004_tree);
                    	}
                    	string_literal1005=(IToken)Match(input,T__105,FOLLOW_105_in_charge_strength2458); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{string_literal1005_tree = (object)adaptor.Create(string_literal1005);
                    		adaptor.AddChild(root_0, string_literal1005_tree);
                    	}
                    	char_literal1006=(IToken)Match(input,RPAREN,FOLLOW_RPAREN_in_charge_strength2461); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1006_tree = (object)adaptor.Create(char_literal1006);
                    		adaptor.AddChild(root_0, char_literal1006_tree);
                    	}

                    }
                    break;
                case 2 :
                    // ABSYN_GRAMMAR.g:1325:4: '(' 'medium' ')'
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	char_literal1007=(IToken)Match(input,LPAREN,FOLLOW_LPAREN_in_charge_strength2473); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1007_tree = (object)adaptor.Create(char_literal1007);
                    		adaptor.AddChild(root_0, char_literal1007_tree);
                    	}
                    	// Only this keyword match differs from alternative 1; the parentheses are
                    	// handled the same way.
                    	string_literal1008=(IToken)Match(input,T__106,FOLLOW_106_in_charge_strength2475); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{string_literal1008_tree = (object)adaptor.Create(string_literal1008);
                    		adaptor.AddChild(root_0, string_literal1008_tree);
                    	}
                    	char_literal1009=(IToken)Match(input,RPAREN,FOLLOW_RPAREN_in_charge_strength2477); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1009_tree = (object)adaptor.Create(char_literal1009);
                    		adaptor.AddChild(root_0, char_literal1009_tree);
                    	}

                    }
                    break;
                case 3 :
                    // ABSYN_GRAMMAR.g:1336:4: '(' 'large' ')'
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	char_literal1010=(IToken)Match(input,LPAREN,FOLLOW_LPAREN_in_charge_strength2489); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1010_tree = (object)adaptor.Create(char_literal1010);
                    		adaptor.AddChild(root_0, char_literal1010_tree);
                    	}
                    	// Third keyword form, again framed by the same parenthesis handling.
                    	string_literal1011=(IToken)Match(input,T__107,FOLLOW_107_in_charge_strength2491); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{string_literal1011_tree = (object)adaptor.Create(string_literal1011);
                    		adaptor.AddChild(root_0, string_literal1011_tree);
                    	}
                    	char_literal1012=(IToken)Match(input,RPAREN,FOLLOW_RPAREN_in_charge_strength2494); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1012_tree = (object)adaptor.Create(char_literal1012);
                    		adaptor.AddChild(root_0, char_literal1012_tree);
                    	}

                    }
                    break;

            }
            // Stop points at the closing parenthesis when the rule succeeded.
            retval.Stop = (IToken)input.LT(-1);


            if ( state.backtracking == 0 )
            {
        		retval.Tree = (object)adaptor.RulePostProcessing(root_0);
        		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            }
        }
        catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input,e);
    	// An error node replaces the whole parenthesized group, even if the parenthesis and
    	// keyword matched.
    	retval.Tree = (object)adaptor.ErrorNode(input, (IToken)retval.Start, input.LT(-1), e);}
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "charge_strength"

    public class drive_strength_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Set only when drive_strength finishes outside backtracking or catches a
        /// RecognitionException.
        /// </summary>
        private object tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };

    // $ANTLR start "drive_strength"
    // ABSYN_GRAMMAR.g:1345:1: drive_strength options {k=2; backtrack=true; } : ( '(' strength0 ',' strength1 ')' | '(' strength1 ',' strength0 ')' );
    public VerilogParser.drive_strength_return drive_strength() // throws RecognitionException [1]
    {   
        // Parses a parenthesized pair of strengths in either order, one from the set strength0
        // accepts and one from the set strength1 accepts. The second token decides: type 92 or 108
        // to 111 sends it to alternative 1, which parses strength0 first, while type 96 or 112 to
        // 115 sends it to alternative 2, which parses strength1 first. The two sets share no
        // value, so a pair with two keywords from the same set passes the lookahead but fails when
        // the strength after the comma is matched.
        VerilogParser.drive_strength_return retval = new VerilogParser.drive_strength_return();
        retval.Start = (IToken)input.LT(1);
        object root_0 = null;

        IToken char_literal1013 = null;
        IToken char_literal1015 = null;
        IToken char_literal1017 = null;
        IToken char_literal1019 = null;
        IToken char_literal1020 = null;
        IToken char_literal1022 = null;
        VerilogParser.strength0_return strength01014 = default(VerilogParser.strength0_return);

        VerilogParser.strength1_return strength11016 = default(VerilogParser.strength1_return);

        VerilogParser.strength1_return strength11018 = default(VerilogParser.strength1_return);

        VerilogParser.strength0_return strength01020 = default(VerilogParser.strength0_return);


        object char_literal1013_tree=null;
        object char_literal1015_tree=null;
        object char_literal1017_tree=null;
        object char_literal1019_tree=null;
        object char_literal1020_tree=null;
        object char_literal1022_tree=null;

        try 
    	{
            // ABSYN_GRAMMAR.g:1354:6: ( '(' strength0 ',' strength1 ')' | '(' strength1 ',' strength0 ')' )
            int alt143 = 2;
            int LA143_0 = input.LA(1);

            if ( (LA143_0 == LPAREN) )
            {
                int LA143_1 = input.LA(2);

                // These values are the exact set that strength0 tests, so the lookahead agrees
                // with what strength0 will accept.
                if ( (LA143_1 == 92 || (LA143_1 >= 108 && LA143_1 <= 111)) )
                {
                    alt143 = 1;
                }
                else if ( (LA143_1 == 96 || (LA143_1 >= 112 && LA143_1 <= 115)) )
                {
                    // These values mirror the set strength1 tests, making strength1 the first
                    // element of the pair.
                    alt143 = 2;
                }
                else 
                {
                    // A parenthesis followed by a token from neither set fails in state 1 of
                    // decision 143.
                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    NoViableAltException nvae_d143s1 =
                        new NoViableAltException("", 143, 1, input);

                    throw nvae_d143s1;
                }
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d143s0 =
                    new NoViableAltException("", 143, 0, input);

                throw nvae_d143s0;
            }
            switch (alt143) 
            {
                case 1 :
                    // ABSYN_GRAMMAR.g:1355:4: '(' strength0 ',' strength1 ')'
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	char_literal1013=(IToken)Match(input,LPAREN,FOLLOW_LPAREN_in_drive_strength2519); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1013_tree = (object)adaptor.Create(char_literal1013);
                    		adaptor.AddChild(root_0, char_literal1013_tree);
                    	}
                    	// Follow-set push and pop around the sub-rule call work as in
                    	// list_of_register_variables, keeping the stack balanced on early return.
                    	PushFollow(FOLLOW_strength0_in_drive_strength2521);
                    	strength01014 = strength0();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, strength01014.Tree);
                    	// The comma stays in the tree, giving five children in order: '(', the
                    	// strength0 tree, ',', the strength1 tree, ')'.
                    	char_literal1015=(IToken)Match(input,COMMA,FOLLOW_COMMA_in_drive_strength2523); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1015_tree = (object)adaptor.Create(char_literal1015);
                    		adaptor.AddChild(root_0, char_literal1015_tree);
                    	}
                    	PushFollow(FOLLOW_strength1_in_drive_strength2525);
                    	strength11016 = strength1();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, strength11016.Tree);
                    	// A missing closing parenthesis is caught here, after both strengths have
                    	// already been added to the root.
                    	char_literal1017=(IToken)Match(input,RPAREN,FOLLOW_RPAREN_in_drive_strength2527); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1017_tree = (object)adaptor.Create(char_literal1017);
                    		adaptor.AddChild(root_0, char_literal1017_tree);
                    	}

                    }
                    break;
                case 2 :
                    // ABSYN_GRAMMAR.g:1366:4: '(' strength1 ',' strength0 ')'
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	char_literal1019=(IToken)Match(input,LPAREN,FOLLOW_LPAREN_in_drive_strength2539); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1019_tree = (object)adaptor.Create(char_literal1019);
                    		adaptor.AddChild(root_0, char_literal1019_tree);
                    	}
                    	// Reversed order: strength1 comes first in this branch, and strength0
                    	// follows the comma.
                    	PushFollow(FOLLOW_strength1_in_drive_strength2541);
                    	strength11018 = strength1();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, strength11018.Tree);
                    	char_literal1020=(IToken)Match(input,COMMA,FOLLOW_COMMA_in_drive_strength2543); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1020_tree = (object)adaptor.Create(char_literal1020);
                    		adaptor.AddChild(root_0, char_literal1020_tree);
                    	}
                    	PushFollow(FOLLOW_strength0_in_drive_strength2545);
                    	// A pair made of two strength1 keywords reaches this call and fails
                    	// strength0's set test.
                    	strength01020 = strength0();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, strength01020.Tree);
                    	char_literal1022=(IToken)Match(input,RPAREN,FOLLOW_RPAREN_in_drive_strength2547); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1022_tree = (object)adaptor.Create(char_literal1022);
                    		adaptor.AddChild(root_0, char_literal1022_tree);
                    	}

                    }
                    break;

            }
            // Stop is taken after the switch so it covers whichever order was parsed.
            retval.Stop = (IToken)input.LT(-1);


            if ( state.backtracking == 0 )
            {
        		retval.Tree = (object)adaptor.RulePostProcessing(root_0);
        		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            }
        }
        catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input,e);
    	retval.Tree = (object)adaptor.ErrorNode(input, (IToken)retval.Start, input.LT(-1), e);}
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "drive_strength"

    public class strength0_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Set only when strength0 finishes outside backtracking or catches a RecognitionException.
        /// </summary>
        private object tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };

    // $ANTLR start "strength0"
    // ABSYN_GRAMMAR.g:1377:1: strength0 : ( 'supply0' | 'strong0' | 'pull0' | 'weak0' );
    public VerilogParser.strength0_return strength0() // throws RecognitionException [1]
    {   
        // Accepts a single token whose type is 92 or lies in 108 to 111, consuming it and adding
        // one node for it. There is no branch per keyword; a single set test covers the whole set,
        // and drive_strength's lookahead uses the same values.
        VerilogParser.strength0_return retval = new VerilogParser.strength0_return();
        retval.Start = (IToken)input.LT(1);
        object root_0 = null;

        IToken set1029 = null;

        try 
    	{
            // ABSYN_GRAMMAR.g:1378:5: ( 'supply0' | 'strong0' | 'pull0' | 'weak0' )
            // ABSYN_GRAMMAR.g:
            {
            	root_0 = (object)adaptor.GetNilNode();

            	// The token is captured before Consume so the node is built from the token being
            	// matched.
            	set1029 = (IToken)input.LT(1);
            	if ( input.LA(1) == 92 || (input.LA(1) >= 108 && input.LA(1) <= 111) ) 
            	{
            	    input.Consume();
            	    if ( state.backtracking == 0 ) adaptor.AddChild(root_0, (object)adaptor.Create(set1029));
            	    // Clearing errorRecovery after a successful match lets later errors be
            	    // reported again, and clearing failed marks this rule as succeeding for a
            	    // speculating caller.
            	    state.errorRecovery = false;state.failed = false;
            	}
            	else 
            	{
            	    // While speculating, a mismatch only sets state.failed; otherwise the
            	    // exception goes to this method's own catch.
            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	    MismatchedSetException mse = new MismatchedSetException(null,input);
            	    throw mse;
            	}


            }

            // On success Stop equals Start, since exactly one token was consumed.
            retval.Stop = (IToken)input.LT(-1);


            if ( state.backtracking == 0 )
            {
        		retval.Tree = (object)adaptor.RulePostProcessing(root_0);
        		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            }
        }
        catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input,e);
    	retval.Tree = (object)adaptor.ErrorNode(input, (IToken)retval.Start, input.LT(-1), e);}
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "strength0"

    public class strength1_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Set only when strength1 finishes outside backtracking or catches a RecognitionException.
        /// </summary>
        private object tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };

    // $ANTLR start "strength1"
    // ABSYN_GRAMMAR.g:1383:1: strength1 : ( 'highz1' | 'pull1' | 'weak1' | 'strong1' );
    public VerilogParser.strength1_return strength1() // throws RecognitionException [1]
    {   
        // Same single-token set test as strength0, for type 96 or 112 to 115; because this set
        // shares no value with strength0's, drive_strength can choose the pair order from one
        // token.
        VerilogParser.strength1_return retval = new VerilogParser.strength1_return();
        retval.Start = (IToken)input.LT(1);
        object root_0 = null;

        IToken set1030 = null;

        try 
    	{
            // ABSYN_GRAMMAR.g:1384:5: ( 'highz1' | 'pull1' | 'weak1' | 'strong1' )
            // ABSYN_GRAMMAR.g:
            {
            	root_0 = (object)adaptor.GetNilNode();

            	set1030 = (IToken)input.LT(1);
            	// Any token outside this set, including one from strength0's set, is a mismatch.
            	if ( input.LA(1) == 96 || (input.LA(1) >= 112 && input.LA(1) <= 115) ) 
            	{
            	    input.Consume();
            	    if ( state.backtracking == 0 ) adaptor.AddChild(root_0, (object)adaptor.Create(set1030));
            	    state.errorRecovery = false;state.failed = false;
            	}
            	else 
            	{
            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	    MismatchedSetException mse = new MismatchedSetException(null,input);
            	    throw mse;
            	}


            }

            // On success Stop equals Start, since exactly one token was consumed.
            retval.Stop = (IToken)input.LT(-1);


            if ( state.backtracking == 0 )
            {
        		retval.Tree = (object)adaptor.RulePostProcessing(root_0);
        		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            }
        }
        catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input,e);
    	retval.Tree = (object)adaptor.ErrorNode(input, (IToken)retval.Start, input.LT(-1), e);}
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "strength1"

    public class range_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Set only when range finishes outside backtracking or catches a RecognitionException.
        /// </summary>
        private object tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };

    // $ANTLR start "range"
    // ABSYN_GRAMMAR.g:1399:1: range : ( '[' expression ':' expression ']' | '[' expression ']' );
    public VerilogParser.range_return range() // throws RecognitionException [1]
    {   
        // Parses a bracketed range: two bounds separated by a colon, or a single index. Both forms
        // start with '[' and an expression, and the colon that tells them apart comes after an
        // expression of any length, so a fixed short lookahead cannot decide and the choice goes
        // to dfa61.Predict. For [7:0] alternative 1 yields five children: '[', an expression, ':',
        // an expression, ']'. For [3] alternative 2 yields three.
        VerilogParser.range_return retval = new VerilogParser.range_return();
        retval.Start = (IToken)input.LT(1);
        object root_0 = null;

        IToken char_literal1031 = null;
        IToken char_literal1033 = null;
        IToken char_literal1035 = null;
        IToken char_literal1037 = null;
        IToken char_literal1039 = null;
        VerilogParser.expression_return expression1032 = default(VerilogParser.expression_return);

        VerilogParser.expression_return expression1034 = default(VerilogParser.expression_return);

        VerilogParser.expression_return expression1038 = default(VerilogParser.expression_return);


        object char_literal1031_tree=null;
        object char_literal1033_tree=null;
        object char_literal1035_tree=null;
        object char_literal1037_tree=null;
        object char_literal1039_tree=null;

        try 
    	{
            // ABSYN_GRAMMAR.g:1400:6: ( '[' expression ':' expression ']' | '[' expression ']' )
            int alt144 = 2;
            // dfa61.Predict returns the alternative number the switch below acts on; the initial
            // value of alt144 is overwritten here.
            alt144 = dfa61.Predict(input);
            switch (alt144) 
            {
                case 1 :
                    // ABSYN_GRAMMAR.g:1401:9: '[' expression ':' expression ']'
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	char_literal1031=(IToken)Match(input,LBRACK,FOLLOW_LBRACK_in_range2715); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1031_tree = (object)adaptor.Create(char_literal1031);
                    		adaptor.AddChild(root_0, char_literal1031_tree);
                    	}
                    	PushFollow(FOLLOW_expression_in_range2717);
                    	expression1032 = expression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression1032.Tree);
                    	// In the two-bound form the colon must follow the first expression
                    	// directly; its token is kept in the tree between the two bounds.
                    	char_literal1033=(IToken)Match(input,COLON,FOLLOW_COLON_in_range2719); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1033_tree = (object)adaptor.Create(char_literal1033);
                    		adaptor.AddChild(root_0, char_literal1033_tree);
                    	}
                    	PushFollow(FOLLOW_expression_in_range2721);
                    	expression1034 = expression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression1034.Tree);
                    	// Unlike the memory form in register_variable, no name precedes the
                    	// bracket here; the range stands on its own.
                    	char_literal1035=(IToken)Match(input,RBRACK,FOLLOW_RBRACK_in_range2723); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1035_tree = (object)adaptor.Create(char_literal1035);
                    		adaptor.AddChild(root_0, char_literal1035_tree);
                    	}

                    }
                    break;
                case 2 :
                    // ABSYN_GRAMMAR.g:1409:9: '[' expression ']'
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	char_literal1037=(IToken)Match(input,LBRACK,FOLLOW_LBRACK_in_range2735); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1037_tree = (object)adaptor.Create(char_literal1037);
                    		adaptor.AddChild(root_0, char_literal1037_tree);
                    	}
                    	PushFollow(FOLLOW_expression_in_range2737);
                    	expression1038 = expression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression1038.Tree);
                    	// The single-index form ends right after its one expression.
                    	char_literal1039=(IToken)Match(input,RBRACK,FOLLOW_RBRACK_in_range2739); if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{char_literal1039_tree = (object)adaptor.Create(char_literal1039);
                    		adaptor.AddChild(root_0, char_literal1039_tree);
                    	}

                    }
                    break;

            }
            // Stop is taken after the switch so it covers whichever form was parsed.
            retval.Stop = (IToken)input.LT(-1);


            if ( state.backtracking == 0 )
            {
        		retval.Tree = (object)adaptor.RulePostProcessing(root_0);
        		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            }
        }
        catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input,e);
    	// As in the other rules, the exception does not escape; callers see an error node spanning
    	// from '[' to where recovery stopped.
    	retval.Tree = (object)adaptor.ErrorNode(input, (IToken)retval.Start, input.LT(-1), e);}
        finally 
    	{
        }
        return retval;
    }
    // $ANTLR end "range"

}
