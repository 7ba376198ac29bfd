/*
 * Recognizes three directive rules as fixed token sequences and defines the syntactic predicates
 * the parser uses to look ahead before choosing an alternative. Each directive rule matches its
 * tokens in order, hangs them under a nil root when state.backtracking is zero, and turns a
 * RecognitionException into a reported error, a resync and an error node. Each synpredN_Verilog
 * wrapper raises state.backtracking, marks the token stream, runs its _fragment, then rewinds and
 * returns whether the fragment matched. The fragments share the parser's state object: while
 * backtracking is above zero, a mismatch sets state.failed instead of throwing, and every
 * PushFollow is paired with a decrement of state.followingStackPointer. InitializeCyclicDFAs
 * builds the decision DFA objects and binds special-transition handlers to some of them.
 */
using System;
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;

public partial class VerilogParser : Parser
{
    /// <summary>
    /// Matches the six tokens of the timescale rule in a fixed order, with no decision between
    /// alternatives. For a sequence such as timescale 1 ns / 10 ps, the six tokens become six
    /// sibling children of one nil root. A mismatch during a predicate trial returns early with
    /// Tree left null.
    /// </summary>
    public VerilogParser.timescale_directive_return timescale_directive()
    {
        VerilogParser.timescale_directive_return retval = new VerilogParser.timescale_directive_return();
        // Captured before anything is consumed, so Start marks where the rule began even if the
        // very first Match fails.
        retval.Start = input.LT(1);
        object root_0 = null;
        IToken string_literal226 = null;
        IToken NUMBER227 = null;
        IToken IDENTIFIER228 = null;
        IToken DIV229 = null;
        IToken NUMBER230 = null;
        IToken IDENTIFIER231 = null;
        object string_literal226_tree = null;
        object NUMBER227_tree = null;
        object IDENTIFIER228_tree = null;
        object DIV229_tree = null;
        object NUMBER230_tree = null;
        object IDENTIFIER231_tree = null;

        // Outside backtracking, a mismatch in any Match below throws into the catch, which reports
        // it, resyncs and substitutes an error node.
        try
        {
            // Verilog.g:337:1: timescale_directive : 'timescale' NUMBER IDENTIFIER DIV NUMBER IDENTIFIER ;
            {
                // The nil root is created even while backtracking, but it only gets children and
                // post-processing when backtracking is zero.
                root_0 = (object)adaptor.GetNilNode();
                // Match consumes the token only if it has the expected type; while backtracking it
                // sets state.failed and returns instead of recovering.
                string_literal226 = (IToken)Match(input, T__189, FOLLOW_189_in_timescale_directive8663);
                // Stops at the first mismatch during a trial so the predicate wrapper sees
                // state.failed and rewinds; Stop and Tree are not set on this path.
                if (state.failed) return retval;
                // Nodes are skipped during backtracking because the wrapper rewinds the input, so
                // any tree built here would be thrown away.
                if (state.backtracking == 0)
                {
                    string_literal226_tree = (object)adaptor.Create(string_literal226);
                    adaptor.AddChild(root_0, string_literal226_tree);
                }

                // The first NUMBER IDENTIFIER pair must come before DIV; the Match calls follow
                // the grammar order exactly, since nothing here looks ahead to reorder them.
                NUMBER227 = (IToken)Match(input, NUMBER, FOLLOW_NUMBER_in_timescale_directive8666);
                if (state.failed) return retval;
                if (state.backtracking == 0)
                {
                    NUMBER227_tree = (object)adaptor.Create(NUMBER227);
                    adaptor.AddChild(root_0, NUMBER227_tree);
                }

                IDENTIFIER228 = (IToken)Match(input, IDENTIFIER, FOLLOW_IDENTIFIER_in_timescale_directive8668);
                if (state.failed) return retval;
                if (state.backtracking == 0)
                {
                    IDENTIFIER228_tree = (object)adaptor.Create(IDENTIFIER228);
                    adaptor.AddChild(root_0, IDENTIFIER228_tree);
                }

                // DIV is added as an ordinary child, not made a root, so the result stays a flat
                // list of six nodes.
                DIV229 = (IToken)Match(input, DIV, FOLLOW_DIV_in_timescale_directive8670);
                if (state.failed) return retval;
                if (state.backtracking == 0)
                {
                    DIV229_tree = (object)adaptor.Create(DIV229);
                    adaptor.AddChild(root_0, DIV229_tree);
                }

                NUMBER230 = (IToken)Match(input, NUMBER, FOLLOW_NUMBER_in_timescale_directive8673);
                if (state.failed) return retval;
                if (state.backtracking == 0)
                {
                    NUMBER230_tree = (object)adaptor.Create(NUMBER230);
                    adaptor.AddChild(root_0, NUMBER230_tree);
                }

                IDENTIFIER231 = (IToken)Match(input, IDENTIFIER, FOLLOW_IDENTIFIER_in_timescale_directive8675);
                if (state.failed) return retval;
                if (state.backtracking == 0)
                {
                    IDENTIFIER231_tree = (object)adaptor.Create(IDENTIFIER231);
                    adaptor.AddChild(root_0, IDENTIFIER231_tree);
                }

            }

            // LT(-1) is the last token consumed, which gives the inclusive end of the matched
            // span.
            retval.Stop = input.LT(-1);

            if (state.backtracking == 0)
            {
                // With six children, RulePostProcessing keeps the nil root, so Tree is the list
                // node itself and not a single token node.
                retval.Tree = (object)adaptor.RulePostProcessing(root_0);
                // Records the Start..Stop token span on the finished tree so later consumers can
                // map the node back to source tokens.
                adaptor.SetTokenBoundaries(retval.Tree, (IToken)retval.Start, (IToken)retval.Stop);
            }
        }
        catch (RecognitionException re)
        {
            // ReportError stays silent while the parser is already in error-recovery mode, which
            // avoids a cascade of messages for one fault.
            ReportError(re);
            // Recover consumes tokens until it reaches one in the resync set built from the
            // following stack, so parsing can go on after the directive.
            Recover(input, re);
            // The error node spans from Start to the last token consumed, including any that
            // Recover skipped, and it replaces the partial tree.
            retval.Tree = (object)adaptor.ErrorNode(input, (IToken)retval.Start, input.LT(-1), re);
        }
        return retval;
    }

    /// <summary>
    /// Single-keyword rule that matches only the unconnected_drive literal and yields a one-node
    /// tree.
    /// </summary>
    public VerilogParser.unconnected_drive_directive_return unconnected_drive_directive()
    {
        VerilogParser.unconnected_drive_directive_return retval = new VerilogParser.unconnected_drive_directive_return();
        retval.Start = input.LT(1);
        object root_0 = null;
        IToken string_literal232 = null;
        object string_literal232_tree = null;

        try
        {
            // Verilog.g:338:1: unconnected_drive_directive : 'unconnected_drive' ;
            {
                root_0 = (object)adaptor.GetNilNode();
                // There is no alternative to choose, so a wrong token here fails at once: it sets
                // state.failed while backtracking and throws otherwise.
                string_literal232 = (IToken)Match(input, T__190, FOLLOW_190_in_unconnected_drive_directive8685);
                if (state.failed) return retval;
                if (state.backtracking == 0)
                {
                    string_literal232_tree = (object)adaptor.Create(string_literal232);
                    adaptor.AddChild(root_0, string_literal232_tree);
                }

            }

            // After a successful one-token match, Start and Stop are the same token.
            retval.Stop = input.LT(-1);

            if (state.backtracking == 0)
            {
                // With exactly one child under the nil root, RulePostProcessing returns that
                // child, so Tree is the keyword's own node rather than a list.
                retval.Tree = (object)adaptor.RulePostProcessing(root_0);
                adaptor.SetTokenBoundaries(retval.Tree, (IToken)retval.Start, (IToken)retval.Stop);
            }
        }
        catch (RecognitionException re)
        {
            ReportError(re);
            Recover(input, re);
            // After an error, the error node replaces any tree, and the rule still returns
            // normally so the caller can carry on.
            retval.Tree = (object)adaptor.ErrorNode(input, (IToken)retval.Start, input.LT(-1), re);
        }
        return retval;
    }

    /// <summary>
    /// Same shape as unconnected_drive_directive but for the nounconnected_drive keyword, and it
    /// returns its own return type.
    /// </summary>
    public VerilogParser.nounconnected_drive_directive_return nounconnected_drive_directive()
    {
        VerilogParser.nounconnected_drive_directive_return retval = new VerilogParser.nounconnected_drive_directive_return();
        retval.Start = input.LT(1);
        object root_0 = null;
        IToken string_literal233 = null;
        object string_literal233_tree = null;

        try
        {
            // Verilog.g:339:1: nounconnected_drive_directive : 'nounconnected_drive' ;
            {
                root_0 = (object)adaptor.GetNilNode();
                // Only this literal's token type is accepted; the FOLLOW set passed in feeds
                // resynchronisation if Match has to recover.
                string_literal233 = (IToken)Match(input, T__191, FOLLOW_191_in_nounconnected_drive_directive8695);
                if (state.failed) return retval;
                if (state.backtracking == 0)
                {
                    string_literal233_tree = (object)adaptor.Create(string_literal233);
                    adaptor.AddChild(root_0, string_literal233_tree);
                }

            }

            retval.Stop = input.LT(-1);

            if (state.backtracking == 0)
            {
                // One child again, so the returned Tree is the keyword node itself.
                retval.Tree = (object)adaptor.RulePostProcessing(root_0);
                adaptor.SetTokenBoundaries(retval.Tree, (IToken)retval.Start, (IToken)retval.Stop);
            }
        }
        catch (RecognitionException re)
        {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (object)adaptor.ErrorNode(input, (IToken)retval.Start, input.LT(-1), re);
        }
        return retval;
    }

    /// <summary>
    /// Predicate body for name_of_variable '[' expression ':', which tells a range select from
    /// plain indexing. For a[7:0], it matches a, then '[', then expression 7, then ':', and
    /// succeeds. For a[3], the final Match sees ']' instead of COLON and fails.
    /// </summary>
    public void synpred1_Verilog_fragment()
    {        // Verilog.g:747:13: ( name_of_variable '[' expression ':' )
        // Verilog.g:747:14: name_of_variable '[' expression ':'
        {
            // The follow set pushed here lets error recovery inside name_of_variable work out a
            // resync set; the decrement after the call pops it and must stay paired with every
            // PushFollow.
            PushFollow(FOLLOW_name_of_variable_in_synpred1_Verilog363);
            name_of_variable();

            state.followingStackPointer--;
            // name_of_variable returned early with failed set, so no further tokens are examined.
            if (state.failed) return;
            Match(input, LBRACK, FOLLOW_LBRACK_in_synpred1_Verilog365);
            if (state.failed) return;
            PushFollow(FOLLOW_expression_in_synpred1_Verilog367);
            // expression may itself run nested predicates; these work because backtracking is a
            // counter, so inner wrappers restore it to this level.
            expression();

            state.followingStackPointer--;
            if (state.failed) return;
            Match(input, COLON, FOLLOW_COLON_in_synpred1_Verilog369);
            if (state.failed) return;

        }
    }

    /// <summary>
    /// Weaker test than synpred1, checking only a name and an opening bracket. For a[3] this
    /// succeeds, while synpred1 fails at the missing colon.
    /// </summary>
    public void synpred2_Verilog_fragment()
    {        // Verilog.g:748:17: ( name_of_variable '[' )
        // Verilog.g:748:18: name_of_variable '['
        {
            PushFollow(FOLLOW_name_of_variable_in_synpred2_Verilog407);
            name_of_variable();

            state.followingStackPointer--;
            if (state.failed) return;
            Match(input, LBRACK, FOLLOW_LBRACK_in_synpred2_Verilog409);
            if (state.failed) return;

        }
    }

    /// <summary>
    /// Tries the whole module_instantiation rule; the trial can consume a long stretch of tokens,
    /// and the wrapper rewinds all of them.
    /// </summary>
    public void synpred3_Verilog_fragment()
    {        // Verilog.g:986:4: ( module_instantiation )
        // Verilog.g:986:5: module_instantiation
        {
            PushFollow(FOLLOW_module_instantiation_in_synpred3_Verilog717);
            module_instantiation();

            // No failed check follows because the fragment ends here, and the wrapper reads
            // state.failed directly.
            state.followingStackPointer--;

        }
    }

    /// <summary>
    /// Tests net_type followed by an optional expandrange; the inner decision decides whether the
    /// optional part is tried at all.
    /// </summary>
    public void synpred4_Verilog_fragment()
    {        // Verilog.g:1577:4: ( net_type expandrange )
        // Verilog.g:1577:5: net_type expandrange
        {
            PushFollow(FOLLOW_net_type_in_synpred4_Verilog1630);
            net_type();

            state.followingStackPointer--;
            if (state.failed) return;
            // alt18 starts at 2, the empty alternative; only LBRACK or a token type from T__99 to
            // T__100 inclusive switches it to expandrange.
            int alt18 = 2;
            int LA18_0 = input.LA(1);

            // If the token after net_type is LBRACK, alt18 becomes 1 and expandrange must also
            // match. With any other token the switch does nothing, and the predicate succeeds on
            // net_type alone.
            if ((LA18_0 == LBRACK || (LA18_0 >= T__99 && LA18_0 <= T__100)))
            {
                alt18 = 1;
            }
            switch (alt18)
            {
                case 1:
                    // Verilog.g:0:0: expandrange
                    {
                        PushFollow(FOLLOW_expandrange_in_synpred4_Verilog1633);
                        expandrange();

                        state.followingStackPointer--;
                        // A failed expandrange makes the whole predicate false, even though
                        // net_type matched.
                        if (state.failed) return;

                    }
                    break;
            }

        }
    }

    /// <summary>
    /// Same bracket, expression, colon test as synpred1 but starting at the bracket itself, with no
    /// name before it.
    /// </summary>
    public void synpred5_Verilog_fragment()
    {        // Verilog.g:1818:17: ( '[' expression ':' )
        // Verilog.g:1818:18: '[' expression ':'
        {
            Match(input, LBRACK, FOLLOW_LBRACK_in_synpred5_Verilog2698);
            if (state.failed) return;
            PushFollow(FOLLOW_expression_in_synpred5_Verilog2700);
            expression();

            state.followingStackPointer--;
            if (state.failed) return;
            // The colon is what makes this predicate succeed, so an index such as [i] fails here
            // and [i:0] passes.
            Match(input, COLON, FOLLOW_COLON_in_synpred5_Verilog2702);
            if (state.failed) return;

        }
    }

    /// <summary>
    /// Matches a single token of type 9, as named in the grammar line above. The wrapper therefore
    /// returns true exactly when the next token has that type.
    /// </summary>
    public void synpred6_Verilog_fragment()
    {        // Verilog.g:2165:13: ( LCURLY )
        // Verilog.g:2165:15: LCURLY
        {
            Match(input, 9, FOLLOW_LCURLY_in_synpred6_Verilog3603);
            if (state.failed) return;

        }
    }

    /// <summary>
    /// Same one-token test as synpred6, kept separate because it has its own follow set.
    /// </summary>
    public void synpred7_Verilog_fragment()
    {        // Verilog.g:2229:13: ( LCURLY )
        // Verilog.g:2229:15: LCURLY
        {
            Match(input, 9, FOLLOW_LCURLY_in_synpred7_Verilog3682);
            if (state.failed) return;

        }
    }

    /// <summary>
    /// Tries a full statement as a trial; since statement can be long, this predicate may cost a
    /// deep lookahead before it is rewound.
    /// </summary>
    public void synpred8_Verilog_fragment()
    {        // Verilog.g:2468:5: ( statement )
        // Verilog.g:2468:7: statement
        {
            PushFollow(FOLLOW_statement_in_synpred8_Verilog3801);
            statement();

            state.followingStackPointer--;

        }
    }

    /// <summary>
    /// Tests lvalue followed by ASSIGN. For x = y, it matches lvalue x, then ASSIGN, and succeeds.
    /// For x followed by LE, it fails at the Match, and synpred10 covers that form.
    /// </summary>
    public void synpred9_Verilog_fragment()
    {        // Verilog.g:2534:4: ( lvalue '=' )
        // Verilog.g:2534:5: lvalue '='
        {
            PushFollow(FOLLOW_lvalue_in_synpred9_Verilog3837);
            lvalue();

            state.followingStackPointer--;
            if (state.failed) return;
            // Only the operator after a full lvalue separates this form from synpred10, because
            // the lvalue itself can be arbitrarily long.
            Match(input, ASSIGN, FOLLOW_ASSIGN_in_synpred9_Verilog3839);
            if (state.failed) return;

        }
    }

    /// <summary>
    /// Counterpart of synpred9 for an lvalue followed by LE instead of ASSIGN.
    /// </summary>
    public void synpred10_Verilog_fragment()
    {        // Verilog.g:2536:4: ( lvalue LE )
        // Verilog.g:2536:5: lvalue LE
        {
            PushFollow(FOLLOW_lvalue_in_synpred10_Verilog3859);
            lvalue();

            state.followingStackPointer--;
            if (state.failed) return;
            Match(input, LE, FOLLOW_LE_in_synpred10_Verilog3861);
            if (state.failed) return;

        }
    }

    /// <summary>
    /// Trial of a whole path_declaration; success depends only on state.failed after the call.
    /// </summary>
    public void synpred11_Verilog_fragment()
    {        // Verilog.g:3830:4: ( path_declaration )
        // Verilog.g:3830:5: path_declaration
        {
            PushFollow(FOLLOW_path_declaration_in_synpred11_Verilog5018);
            path_declaration();

            state.followingStackPointer--;

        }
    }

    /// <summary>
    /// Trial of simple_path_declaration, one of the path forms, without consuming input.
    /// </summary>
    public void synpred12_Verilog_fragment()
    {        // Verilog.g:3858:4: ( simple_path_declaration )
        // Verilog.g:3858:6: simple_path_declaration
        {
            PushFollow(FOLLOW_simple_path_declaration_in_synpred12_Verilog5165);
            simple_path_declaration();

            state.followingStackPointer--;

        }
    }

    /// <summary>
    /// Trial of level_sensitive_path_declaration, tried as a whole.
    /// </summary>
    public void synpred13_Verilog_fragment()
    {        // Verilog.g:3866:6: ( level_sensitive_path_declaration )
        // Verilog.g:3866:8: level_sensitive_path_declaration
        {
            PushFollow(FOLLOW_level_sensitive_path_declaration_in_synpred13_Verilog5189);
            level_sensitive_path_declaration();

            state.followingStackPointer--;

        }
    }

    /// <summary>
    /// Trial of parallel_path_description; failure leaves the caller to choose another path
    /// description.
    /// </summary>
    public void synpred14_Verilog_fragment()
    {        // Verilog.g:3894:6: ( parallel_path_description )
        // Verilog.g:3894:8: parallel_path_description
        {
            PushFollow(FOLLOW_parallel_path_description_in_synpred14_Verilog5240);
            parallel_path_description();

            state.followingStackPointer--;

        }
    }

    /// <summary>
    /// Same range-select test as synpred1, but the leading part is identifier instead of
    /// name_of_variable.
    /// </summary>
    public void synpred15_Verilog_fragment()
    {        // Verilog.g:3980:17: ( identifier '[' expression ':' )
        // Verilog.g:3980:19: identifier '[' expression ':'
        {
            PushFollow(FOLLOW_identifier_in_synpred15_Verilog5389);
            identifier();

            state.followingStackPointer--;
            if (state.failed) return;
            Match(input, LBRACK, FOLLOW_LBRACK_in_synpred15_Verilog5391);
            if (state.failed) return;
            PushFollow(FOLLOW_expression_in_synpred15_Verilog5393);
            expression();

            state.followingStackPointer--;
            if (state.failed) return;
            Match(input, COLON, FOLLOW_COLON_in_synpred15_Verilog5395);
            if (state.failed) return;

        }
    }

    /// <summary>
    /// Identifier plus opening bracket only; for x[2] this passes while synpred15 fails at the
    /// missing colon.
    /// </summary>
    public void synpred16_Verilog_fragment()
    {        // Verilog.g:3990:21: ( identifier '[' )
        // Verilog.g:3990:23: identifier '['
        {
            PushFollow(FOLLOW_identifier_in_synpred16_Verilog5434);
            identifier();

            state.followingStackPointer--;
            if (state.failed) return;
            Match(input, LBRACK, FOLLOW_LBRACK_in_synpred16_Verilog5436);
            if (state.failed) return;

        }
    }

    /// <summary>
    /// Trial of a full path_delay_expression.
    /// </summary>
    public void synpred17_Verilog_fragment()
    {        // Verilog.g:4005:4: ( path_delay_expression )
        // Verilog.g:4005:6: path_delay_expression
        {
            PushFollow(FOLLOW_path_delay_expression_in_synpred17_Verilog5496);
            path_delay_expression();

            state.followingStackPointer--;

        }
    }

    /// <summary>
    /// Trial of parallel_level_sensitive_path_description.
    /// </summary>
    public void synpred18_Verilog_fragment()
    {        // Verilog.g:4130:4: ( parallel_level_sensitive_path_description )
        // Verilog.g:4130:6: parallel_level_sensitive_path_description
        {
            PushFollow(FOLLOW_parallel_level_sensitive_path_description_in_synpred18_Verilog6368);
            parallel_level_sensitive_path_description();

            state.followingStackPointer--;

        }
    }

    /// <summary>
    /// Trial of list_of_path_terminals.
    /// </summary>
    public void synpred19_Verilog_fragment()
    {        // Verilog.g:4142:6: ( list_of_path_terminals )
        // Verilog.g:4142:8: list_of_path_terminals
        {
            PushFollow(FOLLOW_list_of_path_terminals_in_synpred19_Verilog6604);
            list_of_path_terminals();

            state.followingStackPointer--;

        }
    }

    /// <summary>
    /// Tests identifier followed by range. range() is not followed by a failed check because the
    /// fragment ends, and the wrapper reads the flag.
    /// </summary>
    public void synpred20_Verilog_fragment()
    {        // Verilog.g:4992:4: ( identifier range )
        // Verilog.g:4992:6: identifier range
        {
            PushFollow(FOLLOW_identifier_in_synpred20_Verilog6768);
            identifier();

            state.followingStackPointer--;
            if (state.failed) return;
            PushFollow(FOLLOW_range_in_synpred20_Verilog6770);
            range();

            state.followingStackPointer--;

        }
    }

    /// <summary>
    /// Tests LCURLY, then expression, then LCURLY, following the grammar line above. For {4{a}},
    /// the trial matches the first brace, then 4, then the second brace, and succeeds. For {a, b},
    /// it fails when the comma meets the second Match.
    /// </summary>
    public void synpred21_Verilog_fragment()
    {        // Verilog.g:6027:4: ( LCURLY expression LCURLY )
        // Verilog.g:6027:5: LCURLY expression LCURLY
        {
            Match(input, 9, FOLLOW_LCURLY_in_synpred21_Verilog6828);
            if (state.failed) return;
            PushFollow(FOLLOW_expression_in_synpred21_Verilog6830);
            expression();

            state.followingStackPointer--;
            if (state.failed) return;
            Match(input, 9, FOLLOW_LCURLY_in_synpred21_Verilog6832);
            if (state.failed) return;

        }
    }

    /// <summary>
    /// Trial of function_call; success means the whole call form matched at the current position.
    /// </summary>
    public void synpred22_Verilog_fragment()
    {        // Verilog.g:6162:3: ( function_call )
        // Verilog.g:6162:5: function_call
        {
            PushFollow(FOLLOW_function_call_in_synpred22_Verilog6971);
            function_call();

            state.followingStackPointer--;

        }
    }
    // $ANTLR start synpred9_Verilog
    public bool synpred9_Verilog()
    {
        // Raising backtracking makes every Match in the trial fail quietly and turns off tree
        // building in every rule the fragment calls.
        state.backtracking++;
        // Mark saves the stream position so Rewind can undo every token the trial consumed,
        // whether it succeeded or failed.
        int start = input.Mark();
        try
        {
            synpred9_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            // Only a RecognitionException is caught here; the message goes to standard error, and
            // the result still comes from state.failed.
            Console.Error.WriteLine("impossible: " + re);
        }
        // failed is read before it is cleared; true means every step of the fragment matched.
        bool success = !state.failed;
        // Rewinding before the decrement returns the outer parse to the exact token it held before
        // the trial.
        input.Rewind(start);
        state.backtracking--;
        // Clearing failed is required, because the caller goes on parsing normally and a leftover
        // true would make its next check return early.
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred9_Verilog

    // $ANTLR start synpred18_Verilog
    public bool synpred18_Verilog()
    {
        // Trial wrapper for synpred18, with the same increment, mark, run, rewind and reset
        // sequence as synpred9_Verilog.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred18_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred18_Verilog

    // $ANTLR start synpred14_Verilog
    public bool synpred14_Verilog()
    {
        // Wraps synpred14 the same way; the saved start marker is local, so nested wrappers each
        // rewind to their own position.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred14_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred14_Verilog

    // $ANTLR start synpred1_Verilog
    public bool synpred1_Verilog()
    {
        // Wrapper for the range-select test; a true result means a colon follows the index
        // expression.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred1_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred1_Verilog

    // $ANTLR start synpred6_Verilog
    public bool synpred6_Verilog()
    {
        // Wraps the one-token test of synpred6; even a single-token trial goes through mark and
        // rewind.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred6_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred6_Verilog

    // $ANTLR start synpred10_Verilog
    public bool synpred10_Verilog()
    {
        // Wrapper for the lvalue LE test.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred10_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred10_Verilog

    // $ANTLR start synpred22_Verilog
    public bool synpred22_Verilog()
    {
        // Wrapper for the function_call trial.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred22_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred22_Verilog

    // $ANTLR start synpred19_Verilog
    public bool synpred19_Verilog()
    {
        // Wrapper for the list_of_path_terminals trial.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred19_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred19_Verilog

    // $ANTLR start synpred16_Verilog
    public bool synpred16_Verilog()
    {
        // Wrapper for the identifier-and-bracket test.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred16_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred16_Verilog

    // $ANTLR start synpred7_Verilog
    public bool synpred7_Verilog()
    {
        // Wraps synpred7 the same way as synpred6.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred7_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred7_Verilog

    // $ANTLR start synpred2_Verilog
    public bool synpred2_Verilog()
    {
        // Wrapper for the name-and-bracket test.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred2_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred2_Verilog

    // $ANTLR start synpred11_Verilog
    public bool synpred11_Verilog()
    {
        // Wrapper for the path_declaration trial.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred11_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred11_Verilog

    // $ANTLR start synpred13_Verilog
    public bool synpred13_Verilog()
    {
        // Wrapper for the level_sensitive_path_declaration trial.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred13_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred13_Verilog

    // $ANTLR start synpred17_Verilog
    public bool synpred17_Verilog()
    {
        // Wrapper for the path_delay_expression trial.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred17_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred17_Verilog

    // $ANTLR start synpred4_Verilog
    public bool synpred4_Verilog()
    {
        // Wrapper for net_type with optional expandrange; it succeeds on net_type alone when no
        // bracket or range token follows.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred4_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred4_Verilog

    // $ANTLR start synpred12_Verilog
    public bool synpred12_Verilog()
    {
        // Wrapper for the simple_path_declaration trial.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred12_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred12_Verilog

    // $ANTLR start synpred5_Verilog
    public bool synpred5_Verilog()
    {
        // Wrapper for the bracket, expression, colon test.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred5_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred5_Verilog

    // $ANTLR start synpred20_Verilog
    public bool synpred20_Verilog()
    {
        // Wrapper for the identifier-range trial.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred20_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred20_Verilog

    // $ANTLR start synpred15_Verilog
    public bool synpred15_Verilog()
    {
        // Wrapper for the identifier range-select test.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred15_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred15_Verilog

    // $ANTLR start synpred8_Verilog
    public bool synpred8_Verilog()
    {
        // Wrapper for the statement trial.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred8_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred8_Verilog

    // $ANTLR start synpred21_Verilog
    public bool synpred21_Verilog()
    {
        // Wrapper for the LCURLY expression LCURLY test.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred21_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred21_Verilog

    // $ANTLR start synpred3_Verilog
    public bool synpred3_Verilog()
    {
        // Wrapper for the module_instantiation trial.
        state.backtracking++;
        int start = input.Mark();
        try
        {
            synpred3_Verilog_fragment(); // can never throw exception
        }
        catch (RecognitionException re)
        {
            Console.Error.WriteLine("impossible: " + re);
        }
        bool success = !state.failed;
        input.Rewind(start);
        state.backtracking--;
        state.failed = false;
        return success;
    }
    // $ANTLR end synpred3_Verilog



    #region DFA
    private void InitializeCyclicDFAs()
    {
        // Each DFA object is given this parser so that its prediction can read the parser's token
        // stream and state.
        this.dfa1 = new VerilogParser.DFA1(this);
        this.dfa2 = new VerilogParser.DFA2(this);
        this.dfa4 = new VerilogParser.DFA4(this);
        this.dfa14 = new VerilogParser.DFA14(this);
        this.dfa24 = new VerilogParser.DFA24(this);
        this.dfa26 = new VerilogParser.DFA26(this);
        this.dfa28 = new VerilogParser.DFA28(this);
        this.dfa61 = new VerilogParser.DFA61(this);
        this.dfa63 = new VerilogParser.DFA63(this);
        this.dfa71 = new VerilogParser.DFA71(this);
        this.dfa79 = new VerilogParser.DFA79(this);
        this.dfa82 = new VerilogParser.DFA82(this);
        this.dfa84 = new VerilogParser.DFA84(this);
        this.dfa86 = new VerilogParser.DFA86(this);
        this.dfa87 = new VerilogParser.DFA87(this);
        this.dfa88 = new VerilogParser.DFA88(this);
        this.dfa89 = new VerilogParser.DFA89(this);
        this.dfa90 = new VerilogParser.DFA90(this);
        this.dfa91 = new VerilogParser.DFA91(this);
        this.dfa92 = new VerilogParser.DFA92(this);
        this.dfa95 = new VerilogParser.DFA95(this);
        this.dfa94 = new VerilogParser.DFA94(this);
        this.dfa98 = new VerilogParser.DFA98(this);
        this.dfa97 = new VerilogParser.DFA97(this);
        this.dfa99 = new VerilogParser.DFA99(this);
        this.dfa101 = new VerilogParser.DFA101(this);
        this.dfa100 = new VerilogParser.DFA100(this);
        this.dfa102 = new VerilogParser.DFA102(this);
        this.dfa104 = new VerilogParser.DFA104(this);
        this.dfa107 = new VerilogParser.DFA107(this);
        this.dfa112 = new VerilogParser.DFA112(this);
        this.dfa113 = new VerilogParser.DFA113(this);
        this.dfa118 = new VerilogParser.DFA118(this);
        this.dfa119 = new VerilogParser.DFA119(this);
        this.dfa143 = new VerilogParser.DFA143(this);
        this.dfa146 = new VerilogParser.DFA146(this);
        this.dfa148 = new VerilogParser.DFA148(this);
        this.dfa151 = new VerilogParser.DFA151(this);
        this.dfa152 = new VerilogParser.DFA152(this);
        this.dfa153 = new VerilogParser.DFA153(this);
        this.dfa156 = new VerilogParser.DFA156(this);
        this.dfa160 = new VerilogParser.DFA160(this);
        this.dfa161 = new VerilogParser.DFA161(this);
        // Only the DFAs bound here get a special-state handler. Their tables contain states whose
        // transition has to be computed by the bound parser method, and these handlers are
        // attached after every DFA object has been created.
        this.dfa61.specialStateTransitionHandler = new Antlr.Runtime.DFA.SpecialStateTransitionHandler(this.DFA61_SpecialStateTransition);
        this.dfa84.specialStateTransitionHandler = new Antlr.Runtime.DFA.SpecialStateTransitionHandler(this.DFA84_SpecialStateTransition);
        this.dfa86.specialStateTransitionHandler = new Antlr.Runtime.DFA.SpecialStateTransitionHandler(this.DFA86_SpecialStateTransition);
        this.dfa87.specialStateTransitionHandler = new Antlr.Runtime.DFA.SpecialStateTransitionHandler(this.DFA87_SpecialStateTransition);
        this.dfa88.specialStateTransitionHandler = new Antlr.Runtime.DFA.SpecialStateTransitionHandler(this.DFA88_SpecialStateTransition);
        this.dfa113.specialStateTransitionHandler = new Antlr.Runtime.DFA.SpecialStateTransitionHandler(this.DFA113_SpecialStateTransition);
        this.dfa118.specialStateTransitionHandler = new Antlr.Runtime.DFA.SpecialStateTransitionHandler(this.DFA118_SpecialStateTransition);
        this.dfa119.specialStateTransitionHandler = new Antlr.Runtime.DFA.SpecialStateTransitionHandler(this.DFA119_SpecialStateTransition);
        this.dfa143.specialStateTransitionHandler = new Antlr.Runtime.DFA.SpecialStateTransitionHandler(this.DFA143_SpecialStateTransition);
        this.dfa146.specialStateTransitionHandler = new Antlr.Runtime.DFA.SpecialStateTransitionHandler(this.DFA146_SpecialStateTransition);
        this.dfa148.specialStateTransitionHandler = new Antlr.Runtime.DFA.SpecialStateTransitionHandler(this.DFA148_SpecialStateTransition);
    }

    #endregion DFA
}
