using Antlr.Runtime;
public partial class VerilogParser {
    // $ANTLR start "event_declaration"
    // design.g:1842:1: event_declaration : 'event' name_of_event ( COMMA name_of_event )* SEMI ;
    public VerilogParser.event_declaration_return event_declaration() {
        VerilogParser.event_declaration_return retval = new VerilogParser.event_declaration_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        IToken string_literal556 = null;
        IToken COMMA558 = null;
        IToken SEMI560 = null;
        VerilogParser.name_of_event_return name_of_event557 = default(VerilogParser.name_of_event_return);
        VerilogParser.name_of_event_return name_of_event559 = default(VerilogParser.name_of_event_return);

        object string_literal556_tree = null;
        object COMMA558_tree = null;
        object SEMI560_tree = null;

        try {
            // design.g:1843:2: ( 'event' name_of_event ( COMMA name_of_event )* SEMI )
            // design.g:1843:4: 'event' name_of_event ( COMMA name_of_event )* SEMI
            {
            	root_0 = (object)adaptor.GetNilNode();

            	string_literal556=(IToken)Match(input,T__103,FOLLOW_103_in_event_declaration2074); if (state.failed) return retval;
            	if ( (state.backtracking==0) )
            	{string_literal556_tree = (object)adaptor.Create(string_literal556);
            		adaptor.AddChild(root_0, string_literal556_tree);
            	}
            	PushFollow(FOLLOW_name_of_event_in_event_declaration2076);
            	name_of_event557 = name_of_event();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, name_of_event557.Tree);
            	// design.g:1843:26: ( COMMA name_of_event )*
            	do
            	{
            	    int alt135 = 2;
            	    int LA135_0 = input.LA(1);

            	    if ( (LA135_0 == 6) )
            	    {
            	        alt135 = 1;
            	    }

            	    if (alt135 != 1) break;

            	    switch (alt135)
            		{
            			case 1 :
            			    // design.g:1843:27: COMMA name_of_event
            			    {
            			    	COMMA558=(IToken)Match(input,6,FOLLOW_COMMA_in_event_declaration2080); if (state.failed) return retval;
            			    	if ( (state.backtracking==0) )
            			    	{COMMA558_tree = (object)adaptor.Create(COMMA558);
            			    		adaptor.AddChild(root_0, COMMA558_tree);
            			    	}
            			    	PushFollow(FOLLOW_name_of_event_in_event_declaration2082);
            			    	name_of_event559 = name_of_event();
            			    	state.followingStackPointer--;
            			    	if (state.failed) return retval;
            			    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, name_of_event559.Tree);

            			    }
            			    break;
            	    }
            	} while (true);

            	SEMI560=(IToken)Match(input,4,FOLLOW_SEMI_in_event_declaration2087); if (state.failed) return retval;
            	if ( (state.backtracking==0) )
            	{SEMI560_tree = (object)adaptor.Create(SEMI560);
            		adaptor.AddChild(root_0, SEMI560_tree);
            	}

            }

            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }

        	catch (RecognitionException re)
        	{
        	    ReportError(re);
        	    Recover(input,re);
        	retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), re);

        	}
        return retval;
    }
    // $ANTLR end "event_declaration"

    // $ANTLR start "continuous_assign"
    // design.g:1846:1: continuous_assign : ( KW_ASSIGN ( drive_strength )? ( delay )? list_of_assignments SEMI | net_type ( drive_strength )? ( expandrange )? ( delay )? list_of_assignments SEMI );
    public VerilogParser.continuous_assign_return continuous_assign() {
        VerilogParser.continuous_assign_return retval = new VerilogParser.continuous_assign_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        IToken KW_ASSIGN561 = null;
        IToken SEMI565 = null;
        IToken SEMI571 = null;
        VerilogParser.drive_strength_return drive_strength562 = default(VerilogParser.drive_strength_return);
        VerilogParser.delay_return delay563 = default(VerilogParser.delay_return);
        VerilogParser.list_of_assignments_return list_of_assignments564 = default(VerilogParser.list_of_assignments_return);
        VerilogParser.net_type_return net_type566 = default(VerilogParser.net_type_return);
        VerilogParser.drive_strength_return drive_strength567 = default(VerilogParser.drive_strength_return);
        VerilogParser.expandrange_return expandrange568 = default(VerilogParser.expandrange_return);
        VerilogParser.delay_return delay569 = default(VerilogParser.delay_return);
        VerilogParser.list_of_assignments_return list_of_assignments570 = default(VerilogParser.list_of_assignments_return);

        object KW_ASSIGN561_tree = null;
        object SEMI565_tree = null;
        object SEMI571_tree = null;

        try {
            // design.g:1847:2: ( KW_ASSIGN ( drive_strength )? ( delay )? list_of_assignments SEMI | net_type ( drive_strength )? ( expandrange )? ( delay )? list_of_assignments SEMI )
            int alt139 = 2;
            int LA139_0 = input.LA(1);

            if ( (LA139_0 == KW_ASSIGN) )
            {
                alt139 = 1;
            }
            else if ( (LA139_0 == KW_TRIREG || (LA139_0 >= T__89 && LA139_0 <= T__98)) )
            {
                alt139 = 2;
            }
            else
            {
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d139s0 =
                    new NoViableAltException("", 139, 0, input);

                throw nvae_d139s0;
            }
            switch (alt139)
            {
                case 1 :
                    // design.g:1847:4: KW_ASSIGN ( drive_strength )? ( delay )? list_of_assignments SEMI
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	KW_ASSIGN561=(IToken)Match(input,KW_ASSIGN,FOLLOW_KW_ASSIGN_in_continuous_assign2112); if (state.failed) return retval;
                    	if ( (state.backtracking==0) )
                    	{KW_ASSIGN561_tree = (object)adaptor.Create(KW_ASSIGN561);
                    		adaptor.AddChild(root_0, KW_ASSIGN561_tree);
                    	}
                    	// design.g:1848:5: ( drive_strength )?
                    	int alt137 = 2;
                    	int LA137_0 = input.LA(1);

                    	if ( (LA137_0 == 5) )
                    	{
                    	    alt137 = 1;
                    	}
                    	switch (alt137)
                    	{
                    	    case 1 :
                    	        // design.g:0:0: drive_strength
                    	        {
                    	        	PushFollow(FOLLOW_drive_strength_in_continuous_assign2115);
                    	        	drive_strength562 = drive_strength();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, drive_strength562.Tree);

                    	        }
                    	        break;

                    	}

                    	// design.g:1849:5: ( delay )?
                    	int alt138 = 2;
                    	int LA138_0 = input.LA(1);

                    	if ( (LA138_0 == POUND) )
                    	{
                    	    alt138 = 1;
                    	}
                    	switch (alt138)
                    	{
                    	    case 1 :
                    	        // design.g:0:0: delay
                    	        {
                    	        	PushFollow(FOLLOW_delay_in_continuous_assign2120);
                    	        	delay563 = delay();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, delay563.Tree);

                    	        }
                    	        break;

                    	}

                    	PushFollow(FOLLOW_list_of_assignments_in_continuous_assign2124);
                    	list_of_assignments564 = list_of_assignments();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, list_of_assignments564.Tree);
                    	SEMI565=(IToken)Match(input,4,FOLLOW_SEMI_in_continuous_assign2126); if (state.failed) return retval;
                    	if ( (state.backtracking==0) )
                    	{SEMI565_tree = (object)adaptor.Create(SEMI565);
                    		adaptor.AddChild(root_0, SEMI565_tree);
                    	}

                    }
                    break;
                case 2 :
                    // design.g:1851:4: net_type ( drive_strength )? ( expandrange )? ( delay )? list_of_assignments SEMI
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_net_type_in_continuous_assign2138);
                    	net_type566 = net_type();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, net_type566.Tree);
                    	// design.g:1852:5: ( drive_strength )?
                    	int alt140 = 2;
                    	int LA140_0 = input.LA(1);

                    	if ( (LA140_0 == 5) )
                    	{
                    	    alt140 = 1;
                    	}
                    	switch (alt140)
                    	{
                    	    case 1 :
                    	        // design.g:0:0: drive_strength
                    	        {
                    	        	PushFollow(FOLLOW_drive_strength_in_continuous_assign2141);
                    	        	drive_strength567 = drive_strength();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, drive_strength567.Tree);

                    	        }
                    	        break;

                    	}

                    	// design.g:1853:5: ( expandrange )?
                    	int alt141 = 2;
                    	int LA141_0 = input.LA(1);

                    	if ( (LA141_0 == LBRACK || (LA141_0 >= T__99 && LA141_0 <= T__100)) )
                    	{
                    	    alt141 = 1;
                    	}
                    	switch (alt141)
                    	{
                    	    case 1 :
                    	        // design.g:0:0: expandrange
                    	        {
                    	        	PushFollow(FOLLOW_expandrange_in_continuous_assign2146);
                    	        	expandrange568 = expandrange();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expandrange568.Tree);

                    	        }
                    	        break;

                    	}

                    	// design.g:1854:5: ( delay )?
                    	int alt142 = 2;
                    	int LA142_0 = input.LA(1);

                    	if ( (LA142_0 == POUND) )
                    	{
                    	    alt142 = 1;
                    	}
                    	switch (alt142)
                    	{
                    	    case 1 :
                    	        // design.g:0:0: delay
                    	        {
                    	        	PushFollow(FOLLOW_delay_in_continuous_assign2151);
                    	        	delay569 = delay();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, delay569.Tree);

                    	        }
                    	        break;

                    	}

                    	PushFollow(FOLLOW_list_of_assignments_in_continuous_assign2166);
                    	list_of_assignments570 = list_of_assignments();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, list_of_assignments570.Tree);
                    	SEMI571=(IToken)Match(input,4,FOLLOW_SEMI_in_continuous_assign2168); if (state.failed) return retval;
                    	if ( (state.backtracking==0) )
                    	{SEMI571_tree = (object)adaptor.Create(SEMI571);
                    		adaptor.AddChild(root_0, SEMI571_tree);
                    	}

                    }
                    break;

            }
            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }

        	catch (RecognitionException re)
        	{
        	    ReportError(re);
        	    Recover(input,re);
        	retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), re);

        	}
        return retval;
    }
    // $ANTLR end "continuous_assign"

    // $ANTLR start "parameter_override"
    // design.g:1857:1: parameter_override : 'defparam' list_of_param_assignments SEMI ;
    public VerilogParser.parameter_override_return parameter_override() {
        VerilogParser.parameter_override_return retval = new VerilogParser.parameter_override_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        IToken string_literal572 = null;
        IToken SEMI574 = null;
        VerilogParser.list_of_param_assignments_return list_of_param_assignments573 = default(VerilogParser.list_of_param_assignments_return);

        object string_literal572_tree = null;
        object SEMI574_tree = null;

        try {
            // design.g:1858:2: ( 'defparam' list_of_param_assignments SEMI )
            // design.g:1858:4: 'defparam' list_of_param_assignments SEMI
            {
            	root_0 = (object)adaptor.GetNilNode();

            	string_literal572=(IToken)Match(input,T__104,FOLLOW_104_in_parameter_override2193); if (state.failed) return retval;
            	if ( (state.backtracking==0) )
            	{string_literal572_tree = (object)adaptor.Create(string_literal572);
            		adaptor.AddChild(root_0, string_literal572_tree);
            	}
            	PushFollow(FOLLOW_list_of_param_assignments_in_parameter_override2195);
            	list_of_param_assignments573 = list_of_param_assignments();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, list_of_param_assignments573.Tree);
            	SEMI574=(IToken)Match(input,4,FOLLOW_SEMI_in_parameter_override2197); if (state.failed) return retval;
            	if ( (state.backtracking==0) )
            	{SEMI574_tree = (object)adaptor.Create(SEMI574);
            		adaptor.AddChild(root_0, SEMI574_tree);
            	}

            }

            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }

        	catch (RecognitionException re)
        	{
        	    ReportError(re);
        	    Recover(input,re);
        	retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), re);

        	}
        return retval;
    }
    // $ANTLR end "parameter_override"

    // $ANTLR start "list_of_variables"
    // design.g:1861:1: list_of_variables : name_of_variable ( LBRACK expression COLON expression RBRACK )? ( COMMA name_of_variable ( LBRACK expression COLON expression RBRACK )? )* ;
    public VerilogParser.list_of_variables_return list_of_variables() {
        VerilogParser.list_of_variables_return retval = new VerilogParser.list_of_variables_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        IToken LBRACK576 = null;
        IToken COLON578 = null;
        IToken RBRACK580 = null;
        IToken COMMA581 = null;
        IToken LBRACK583 = null;
        IToken COLON585 = null;
        IToken RBRACK587 = null;
        VerilogParser.name_of_variable_return name_of_variable575 = default(VerilogParser.name_of_variable_return);
        VerilogParser.expression_return expression577 = default(VerilogParser.expression_return);
        VerilogParser.expression_return expression579 = default(VerilogParser.expression_return);
        VerilogParser.name_of_variable_return name_of_variable582 = default(VerilogParser.name_of_variable_return);
        VerilogParser.expression_return expression584 = default(VerilogParser.expression_return);
        VerilogParser.expression_return expression586 = default(VerilogParser.expression_return);

        object LBRACK576_tree = null;
        object COLON578_tree = null;
        object RBRACK580_tree = null;
        object COMMA581_tree = null;
        object LBRACK583_tree = null;
        object COLON585_tree = null;
        object RBRACK587_tree = null;

        try {
            // design.g:1862:2: ( name_of_variable ( LBRACK expression COLON expression RBRACK )? ( COMMA name_of_variable ( LBRACK expression COLON expression RBRACK )? )* )
            // design.g:1862:4: name_of_variable ( LBRACK expression COLON expression RBRACK )? ( COMMA name_of_variable ( LBRACK expression COLON expression RBRACK )? )*
            {
            	root_0 = (object)adaptor.GetNilNode();

            	PushFollow(FOLLOW_name_of_variable_in_list_of_variables2222);
            	name_of_variable575 = name_of_variable();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, name_of_variable575.Tree);
            	// design.g:1862:21: ( LBRACK expression COLON expression RBRACK )?
            	int alt142 = 2;
            	int LA142_0 = input.LA(1);

            	if ( (LA142_0 == LBRACK) )
            	{
            	    alt142 = 1;
            	}
            	switch (alt142)
            	{
            	    case 1 :
            	        // design.g:1862:22: LBRACK expression COLON expression RBRACK
            	        {
            	        	LBRACK576=(IToken)Match(input,LBRACK,FOLLOW_LBRACK_in_list_of_variables2225); if (state.failed) return retval;
            	        	if ( (state.backtracking==0) )
            	        	{LBRACK576_tree = (object)adaptor.Create(LBRACK576);
            	        		adaptor.AddChild(root_0, LBRACK576_tree);
            	        	}
            	        	PushFollow(FOLLOW_expression_in_list_of_variables2227);
            	        	expression577 = expression();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression577.Tree);
            	        	COLON578=(IToken)Match(input,COLON,FOLLOW_COLON_in_list_of_variables2229); if (state.failed) return retval;
            	        	if ( (state.backtracking==0) )
            	        	{COLON578_tree = (object)adaptor.Create(COLON578);
            	        		adaptor.AddChild(root_0, COLON578_tree);
            	        	}
            	        	PushFollow(FOLLOW_expression_in_list_of_variables2231);
            	        	expression579 = expression();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression579.Tree);
            	        	RBRACK580=(IToken)Match(input,RBRACK,FOLLOW_RBRACK_in_list_of_variables2233); if (state.failed) return retval;
            	        	if ( (state.backtracking==0) )
            	        	{RBRACK580_tree = (object)adaptor.Create(RBRACK580);
            	        		adaptor.AddChild(root_0, RBRACK580_tree);
            	        	}

            	        }
            	        break;

            	}

            	// design.g:1862:66: ( COMMA name_of_variable ( LBRACK expression COLON expression RBRACK )? )*
            	do
            	{
            	    int alt144 = 2;
            	    int LA144_0 = input.LA(1);

            	    if ( (LA144_0 == 6) )
            	    {
            	        alt144 = 1;
            	    }

            	    if (alt144 != 1) break;

            	    switch (alt144)
            		{
            			case 1 :
            			    // design.g:1862:67: COMMA name_of_variable ( LBRACK expression COLON expression RBRACK )?
            			    {
            			    	COMMA581=(IToken)Match(input,6,FOLLOW_COMMA_in_list_of_variables2247); if (state.failed) return retval;
            			    	if ( (state.backtracking==0) )
            			    	{COMMA581_tree = (object)adaptor.Create(COMMA581);
            			    		adaptor.AddChild(root_0, COMMA581_tree);
            			    	}
            			    	PushFollow(FOLLOW_name_of_variable_in_list_of_variables2249);
            			    	name_of_variable582 = name_of_variable();
            			    	state.followingStackPointer--;
            			    	if (state.failed) return retval;
            			    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, name_of_variable582.Tree);
            			    	// design.g:1862:90: ( LBRACK expression COLON expression RBRACK )?
            			    	int alt143 = 2;
            			    	int LA143_0 = input.LA(1);

            			    	if ( (LA143_0 == LBRACK) )
            			    	{
            			    	    alt143 = 1;
            			    	}
            			    	switch (alt143)
            			    	{
            			    	    case 1 :
            			    	        // design.g:1862:91: LBRACK expression COLON expression RBRACK
            			    	        {
            			    	        	LBRACK583=(IToken)Match(input,LBRACK,FOLLOW_LBRACK_in_list_of_variables2252); if (state.failed) return retval;
            			    	        	if ( (state.backtracking==0) )
            			    	        	{LBRACK583_tree = (object)adaptor.Create(LBRACK583);
            			    	        		adaptor.AddChild(root_0, LBRACK583_tree);
            			    	        	}
            			    	        	PushFollow(FOLLOW_expression_in_list_of_variables2254);
            			    	        	expression584 = expression();
            			    	        	state.followingStackPointer--;
            			    	        	if (state.failed) return retval;
            			    	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression584.Tree);
            			    	        	COLON585=(IToken)Match(input,COLON,FOLLOW_COLON_in_list_of_variables2256); if (state.failed) return retval;
            			    	        	if ( (state.backtracking==0) )
            			    	        	{COLON585_tree = (object)adaptor.Create(COLON585);
            			    	        		adaptor.AddChild(root_0, COLON585_tree);
            			    	        	}
            			    	        	PushFollow(FOLLOW_expression_in_list_of_variables2258);
            			    	        	expression586 = expression();
            			    	        	state.followingStackPointer--;
            			    	        	if (state.failed) return retval;
            			    	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression586.Tree);
            			    	        	RBRACK587=(IToken)Match(input,RBRACK,FOLLOW_RBRACK_in_list_of_variables2260); if (state.failed) return retval;
            			    	        	if ( (state.backtracking==0) )
            			    	        	{RBRACK587_tree = (object)adaptor.Create(RBRACK587);
            			    	        		adaptor.AddChild(root_0, RBRACK587_tree);
            			    	        	}

            			    	        }
            			    	        break;

            			    	}


            			    }
            			    break;
            	    }
            	} while (true);


            }

            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }

        	catch (RecognitionException re)
        	{
        	    ReportError(re);
        	    Recover(input,re);
        	retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), re);

        	}
        return retval;
    }
    // $ANTLR end "list_of_variables"

    // $ANTLR start "list_of_assigned_variables"
    // design.g:1865:1: list_of_assigned_variables : name_of_variable ( LBRACK expression COLON expression RBRACK )? ( ASSIGN expression )? ( COMMA name_of_variable ( LBRACK expression COLON expression RBRACK )? ( ASSIGN expression )? )* ;
    public VerilogParser.list_of_assigned_variables_return list_of_assigned_variables() {
        VerilogParser.list_of_assigned_variables_return retval = new VerilogParser.list_of_assigned_variables_return();
        retval.Start = input.LT(1);

        object root_0 = null;

        IToken LBRACK588 = null;
        IToken COLON590 = null;
        IToken RBRACK592 = null;
        IToken ASSIGN594 = null;
        IToken COMMA596 = null;
        IToken LBRACK598 = null;
        IToken COLON600 = null;
        IToken RBRACK602 = null;
        IToken ASSIGN604 = null;
        VerilogParser.name_of_variable_return name_of_variable589 = default(VerilogParser.name_of_variable_return);
        VerilogParser.expression_return expression591 = default(VerilogParser.expression_return);
        VerilogParser.expression_return expression593 = default(VerilogParser.expression_return);
        VerilogParser.expression_return expression595 = default(VerilogParser.expression_return);
        VerilogParser.name_of_variable_return name_of_variable597 = default(VerilogParser.name_of_variable_return);
        VerilogParser.expression_return expression599 = default(VerilogParser.expression_return);
        VerilogParser.expression_return expression601 = default(VerilogParser.expression_return);
        VerilogParser.expression_return expression603 = default(VerilogParser.expression_return);

        object LBRACK588_tree = null;
        object COLON590_tree = null;
        object RBRACK592_tree = null;
        object ASSIGN594_tree = null;
        object COMMA596_tree = null;
        object LBRACK598_tree = null;
        object COLON600_tree = null;
        object RBRACK602_tree = null;
        object ASSIGN604_tree = null;

        try {
            // design.g:1866:2: ( name_of_variable ( LBRACK expression COLON expression RBRACK )? ( ASSIGN expression )? ( COMMA name_of_variable ( LBRACK expression COLON expression RBRACK )? ( ASSIGN expression )? )* )
            // design.g:1866:4: name_of_variable ( LBRACK expression COLON expression RBRACK )? ( ASSIGN expression )? ( COMMA name_of_variable ( LBRACK expression COLON expression RBRACK )? ( ASSIGN expression )? )*
            {
            	root_0 = (object)adaptor.GetNilNode();

            	PushFollow(FOLLOW_name_of_variable_in_list_of_assigned_variables2289);
            	name_of_variable589 = name_of_variable();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, name_of_variable589.Tree);
            	// design.g:1866:21: ( LBRACK expression COLON expression RBRACK )?
            	int alt145 = 2;
            	int LA145_0 = input.LA(1);

            	if ( (LA145_0 == LBRACK) )
            	{
            	    alt145 = 1;
            	}
            	switch (alt145)
            	{
            	    case 1 :
            	        // design.g:1866:22: LBRACK expression COLON expression RBRACK
            	        {
            	        	LBRACK588=(IToken)Match(input,LBRACK,FOLLOW_LBRACK_in_list_of_assigned_variables2292); if (state.failed) return retval;
            	        	if ( (state.backtracking==0) )
            	        	{LBRACK588_tree = (object)adaptor.Create(LBRACK588);
            	        		adaptor.AddChild(root_0, LBRACK588_tree);
            	        	}
            	        	PushFollow(FOLLOW_expression_in_list_of_assigned_variables2294);
            	        	expression591 = expression();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression591.Tree);
            	        	COLON590=(IToken)Match(input,COLON,FOLLOW_COLON_in_list_of_assigned_variables2296); if (state.failed) return retval;
            	        	if ( (state.backtracking==0) )
            	        	{COLON590_tree = (object)adaptor.Create(COLON590);
            	        		adaptor.AddChild(root_0, COLON590_tree);
            	        	}
            	        	PushFollow(FOLLOW_expression_in_list_of_assigned_variables2298);
            	        	expression593 = expression();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression593.Tree);
            	        	RBRACK592=(IToken)Match(input,RBRACK,FOLLOW_RBRACK_in_list_of_assigned_variables2300); if (state.failed) return retval;
            	        	if ( (state.backtracking==0) )
            	        	{RBRACK592_tree = (object)adaptor.Create(RBRACK592);
            	        		adaptor.AddChild(root_0, RBRACK592_tree);
            	        	}

            	        }
            	        break;

            	}

            	// design.g:1866:66: ( ASSIGN expression )?
            	int alt146 = 2;
            	int LA146_0 = input.LA(1);

            	if ( (LA146_0 == ASSIGN) )
            	{
            	    alt146 = 1;
            	}
            	switch (alt146)
            	{
            	    case 1 :
            	        // design.g:1866:67: ASSIGN expression
            	        {
            	        	ASSIGN594=(IToken)Match(input,ASSIGN,FOLLOW_ASSIGN_in_list_of_assigned_variables2314); if (state.failed) return retval;
            	        	if ( (state.backtracking==0) )
            	        	{ASSIGN594_tree = (object)adaptor.Create(ASSIGN594);
            	        		adaptor.AddChild(root_0, ASSIGN594_tree);
            	        	}
            	        	PushFollow(FOLLOW_expression_in_list_of_assigned_variables2316);
            	        	expression595 = expression();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression595.Tree);

            	        }
            	        break;

            	}

            	// design.g:1867:3: ( COMMA name_of_variable ( LBRACK expression COLON expression RBRACK )? ( ASSIGN expression )? )*
            	do
            	{
            	    int alt149 = 2;
            	    int LA149_0 = input.LA(1);

            	    if ( (LA149_0 == 6) )
            	    {
            	        alt149 = 1;
            	    }

            	    if (alt149 != 1) break;

            	    switch (alt149)
            		{
            			case 1 :
            			    // design.g:1867:4: COMMA name_of_variable ( LBRACK expression COLON expression RBRACK )? ( ASSIGN expression )?
            			    {
            			    	COMMA596=(IToken)Match(input,6,FOLLOW_COMMA_in_list_of_assigned_variables2322); if (state.failed) return retval;
            			    	if ( (state.backtracking==0) )
            			    	{COMMA596_tree = (object)adaptor.Create(COMMA596);
            			    		adaptor.AddChild(root_0, COMMA596_tree);
            			    	}
            			    	PushFollow(FOLLOW_name_of_variable_in_list_of_assigned_variables2324);
            			    	name_of_variable597 = name_of_variable();
            			    	state.followingStackPointer--;
            			    	if (state.failed) return retval;
            			    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, name_of_variable597.Tree);
            			    	// design.g:1867:27: ( LBRACK expression COLON expression RBRACK )?
            			    	int alt147 = 2;
            			    	int LA147_0 = input.LA(1);

            			    	if ( (LA147_0 == LBRACK) )
            			    	{
            			    	    alt147 = 1;
            			    	}
            			    	switch (alt147)
            			    	{
            			    	    case 1 :
            			    	        // design.g:1867:28: LBRACK expression COLON expression RBRACK
            			    	        {
            			    	        	LBRACK598=(IToken)Match(input,LBRACK,FOLLOW_LBRACK_in_list_of_assigned_variables2327); if (state.failed) return retval;
            			    	        	if ( (state.backtracking==0) )
            			    	        	{LBRACK598_tree = (object)adaptor.Create(LBRACK598);
            			    	        		adaptor.AddChild(root_0, LBRACK598_tree);
            			    	        	}
            			    	        	PushFollow(FOLLOW_expression_in_list_of_assigned_variables2329);
            			    	        	expression599 = expression();
            			    	        	state.followingStackPointer--;
            			    	        	if (state.failed) return retval;
            			    	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression599.Tree);
            			    	        	COLON600=(IToken)Match(input,COLON,FOLLOW_COLON_in_list_of_assigned_variables2331); if (state.failed) return retval;
            			    	        	if ( (state.backtracking==0) )
            			    	        	{COLON600_tree = (object)adaptor.Create(COLON600);
            			    	        		adaptor.AddChild(root_0, COLON600_tree);
            			    	        	}
            			    	        	PushFollow(FOLLOW_expression_in_list_of_assigned_variables2333);
            			    	        	expression601 = expression();
            			    	        	state.followingStackPointer--;
            			    	        	if (state.failed) return retval;
            			    	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression601.Tree);
            			    	        	RBRACK602=(IToken)Match(input,RBRACK,FOLLOW_RBRACK_in_list_of_assigned_variables2335); if (state.failed) return retval;
            			    	        	if ( (state.backtracking==0) )
            			    	        	{RBRACK602_tree = (object)adaptor.Create(RBRACK602);
            			    	        		adaptor.AddChild(root_0, RBRACK602_tree);
            			    	        	}

            			    	        }
            			    	        break;

            			    	}

            			    	// design.g:1867:73: ( ASSIGN expression )?
            			    	int alt148 = 2;
            			    	int LA148_0 = input.LA(1);

            			    	if ( (LA148_0 == ASSIGN) )
            			    	{
            			    	    alt148 = 1;
            			    	}
            			    	switch (alt148)
            			    	{
            			    	    case 1 :
            			    	        // design.g:1867:74: ASSIGN expression
            			    	        {
            			    	        	ASSIGN604=(IToken)Match(input,ASSIGN,FOLLOW_ASSIGN_in_list_of_assigned_variables2342); if (state.failed) return retval;
            			    	        	if ( (state.backtracking==0) )
            			    	        	{ASSIGN604_tree = (object)adaptor.Create(ASSIGN604);
            			    	        		adaptor.AddChild(root_0, ASSIGN604_tree);
            			    	        	}
            			    	        	PushFollow(FOLLOW_expression_in_list_of_assigned_variables2344);
            			    	        	expression603 = expression();
            			    	        	state.followingStackPointer--;
            			    	        	if (state.failed) return retval;
            			    	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression603.Tree);

            			    	        }
            			    	        break;

            			    	}


            			    }
            			    break;
            	    }
            	} while (true);


            }

            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }

        	catch (RecognitionException re)
        	{
        	    ReportError(re);
        	    Recover(input,re);
        	retval.Tree = (object)adaptor.ErrorNode(input, (IToken) retval.Start, input.LT(-1), re);

        	}
        return retval;
    }
    // $ANTLR end "list_of_assigned_variables"
}
