/*
 * Resolves the DFA states that plain transition tables cannot settle for three lookahead
 * decisions, numbered 143, 146 and 148. Each method receives the current state s and the token
 * stream and reads the next token. Some branches also run a syntactic predicate (synpred20, 21 or
 * 22), which parses ahead speculatively. Each branch saves the stream index, rewinds before
 * testing and seeks back afterward, so the caller's position is unchanged. A non-negative result
 * is the next DFA state. If nothing matches, the method sets state.failed while backtracking, or
 * throws NoViableAltException otherwise.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Tuple_3 = System.Tuple<object, object, object>;
using Stack_int = System.Collections.Generic.Stack<int?>;
using List_Tuple_3 = System.Collections.Generic.List<System.Tuple<object, object, object>>;
using DictionaryClass = System.Collections.IDictionary;
using HashtableClass = System.Collections.Hashtable;

using Antlr.Runtime;

public partial class VerilogParser : Parser
{
    protected internal int DFA143_SpecialStateTransition(DFA dfa, int s, IIntStream _input) {
    	ITokenStream input = (ITokenStream)_input;
    	// Keeps the entry state, because s is overwritten with -1 and then with the target. The
    	// error path must report the state the decision was in.
    	int _s = s;
        switch (s)
        	{
        	case 0 : 
        		int LA143_2 = input.LA(1);
        		
        		
        		// Rewind() goes back to the last marker, so the predicates below run from the
        		// start of the decision. Seek with this saved index then restores the position the
        		// caller had.
        		int index143_2 = input.Index();
        		input.Rewind();
        		// -1 means no alternative matched yet. Only a matching branch replaces it.
        		s = -1;
        		// An LBRACK alone does not pick state 4. synpred20 must also succeed in its
        		// speculative parse.
        		if ( (LA143_2 == LBRACK) && (synpred20_Verilog()) ) { s = 4; }

        		else if ( (LA143_2 == 8) ) { s = 3; }

        		else if ( (LA143_2 == EOF || LA143_2 == 4 || (LA143_2 >= 6 && LA143_2 <= 7) || (LA143_2 >= 9 && LA143_2 <= RCURLY) || (LA143_2 >= COLON && LA143_2 <= ASSIGN) || (LA143_2 >= KW_TRIREG && LA143_2 <= KW_ASSIGN) || (LA143_2 >= IDENTIFIER && LA143_2 <= LE) || (LA143_2 >= PLUS && LA143_2 <= MINUS) || LA143_2 == 29 || LA143_2 == 32 || LA143_2 == 34 || (LA143_2 >= BXOR && LA143_2 <= ESCAPED_IDENTIFIER) || (LA143_2 >= T__67 && LA143_2 <= T__73) || LA143_2 == 75 || LA143_2 == 81 || LA143_2 == 83 || (LA143_2 >= T__85 && LA143_2 <= T__98) || (LA143_2 >= T__101 && LA143_2 <= T__104) || (LA143_2 >= T__116 && LA143_2 <= T__142) || LA143_2 == T__163 || (LA143_2 >= T__179 && LA143_2 <= T__191) ) ) { s = 5; }

        		
        		input.Seek(index143_2);
        		// A -1 result falls out of the switch into the error handling at the end.
        		if ( s >= 0 ) return s;
        		break;
        	
        	case 1 : 
        		int LA143_4 = input.LA(1);
        		
        		
        		int index143_4 = input.Index();
        		input.Rewind();
        		s = -1;
        		// Here the predicate alone decides: success gives state 4, and anything else gives
        		// state 5. This state therefore always returns.
        		if ( (synpred20_Verilog()) ) { s = 4; }

        		else if ( (true) ) { s = 5; }

        		
        		input.Seek(index143_4);
        		if ( s >= 0 ) return s;
        		break;
        	}
            // Inside a speculative parse, the failure is flagged and -1 is returned instead of
            // throwing. That lets the enclosing predicate simply report failure.
            if (state.backtracking > 0) {state.failed = true; return -1;}
            // The exception carries the decision number 143 and the entry state, and is passed to
            // dfa.Error before it is thrown.
            NoViableAltException nvae = new NoViableAltException(dfa.Description, 143, _s, input);
            dfa.Error(nvae);
            throw nvae;
    }
    /// <summary>
    /// Each of states 0 to 7 runs the same test: state 10 if synpred21 succeeds, else state 11.
    /// Only the saved-index variable differs between them. An s outside 0 to 7 skips the switch and
    /// goes straight to the error path.
    /// </summary>
    protected internal int DFA146_SpecialStateTransition(DFA dfa, int s, IIntStream _input) {
    	ITokenStream input = (ITokenStream)_input;
    	int _s = s;
        switch (s)
        	{
        	case 0 : 
        		int LA146_1 = input.LA(1);
        		
        		
        		int index146_1 = input.Index();
        		input.Rewind();
        		s = -1;
        		if ( (synpred21_Verilog()) ) { s = 10; }

        		else if ( (true) ) { s = 11; }

        		
        		input.Seek(index146_1);
        		if ( s >= 0 ) return s;
        		break;
        	
        	case 1 : 
        		int LA146_2 = input.LA(1);
        		
        		
        		int index146_2 = input.Index();
        		input.Rewind();
        		s = -1;
        		if ( (synpred21_Verilog()) ) { s = 10; }

        		else if ( (true) ) { s = 11; }

        		
        		input.Seek(index146_2);
        		if ( s >= 0 ) return s;
        		break;
        	
        	case 2 : 
        		int LA146_3 = input.LA(1);
        		
        		
        		int index146_3 = input.Index();
        		input.Rewind();
        		s = -1;
        		if ( (synpred21_Verilog()) ) { s = 10; }

        		else if ( (true) ) { s = 11; }

        		
        		input.Seek(index146_3);
        		if ( s >= 0 ) return s;
        		break;
        	
        	case 3 : 
        		int LA146_5 = input.LA(1);
        		
        		
        		int index146_5 = input.Index();
        		input.Rewind();
        		s = -1;
        		if ( (synpred21_Verilog()) ) { s = 10; }

        		else if ( (true) ) { s = 11; }

        		
        		input.Seek(index146_5);
        		if ( s >= 0 ) return s;
        		break;
        	
        	case 4 : 
        		int LA146_6 = input.LA(1);
        		
        		
        		int index146_6 = input.Index();
        		input.Rewind();
        		s = -1;
        		if ( (synpred21_Verilog()) ) { s = 10; }

        		else if ( (true) ) { s = 11; }

        		
        		input.Seek(index146_6);
        		if ( s >= 0 ) return s;
        		break;
        	
        	case 5 : 
        		int LA146_7 = input.LA(1);
        		
        		
        		int index146_7 = input.Index();
        		input.Rewind();
        		s = -1;
        		if ( (synpred21_Verilog()) ) { s = 10; }

        		else if ( (true) ) { s = 11; }

        		
        		input.Seek(index146_7);
        		if ( s >= 0 ) return s;
        		break;
        	
        	case 6 : 
        		int LA146_8 = input.LA(1);
        		
        		
        		int index146_8 = input.Index();
        		input.Rewind();
        		s = -1;
        		if ( (synpred21_Verilog()) ) { s = 10; }

        		else if ( (true) ) { s = 11; }

        		
        		input.Seek(index146_8);
        		if ( s >= 0 ) return s;
        		break;
        	
        	case 7 : 
        		int LA146_9 = input.LA(1);
        		
        		
        		int index146_9 = input.Index();
        		input.Rewind();
        		s = -1;
        		if ( (synpred21_Verilog()) ) { s = 10; }

        		else if ( (true) ) { s = 11; }

        		
        		input.Seek(index146_9);
        		if ( s >= 0 ) return s;
        		break;
        	}
            if (state.backtracking > 0) {state.failed = true; return -1;}
            NoViableAltException nvae = new NoViableAltException(dfa.Description, 146, _s, input);
            dfa.Error(nvae);
            throw nvae;
    }
    /// <summary>
    /// Mixes plain token-type checks with one predicated branch per state.
    /// </summary>
    protected internal int DFA148_SpecialStateTransition(DFA dfa, int s, IIntStream _input) {
    	ITokenStream input = (ITokenStream)_input;
    	int _s = s;
        switch (s)
        	{
        	case 0 : 
        		int LA148_1 = input.LA(1);
        		
        		
        		int index148_1 = input.Index();
        		input.Rewind();
        		s = -1;
        		// For example, with state 0 and NUMBER next, s becomes 2 and is returned. With
        		// SYSTEM_TASK_NAME next but synpred22 failing, no branch matches, and s stays -1.
        		// Because the later branches test other token types, that case reaches the error
        		// path.
        		if ( (LA148_1 == STRING) ) { s = 1; }

        		else if ( (LA148_1 == NUMBER) ) { s = 2; }

        		else if ( (LA148_1 == IDENTIFIER || LA148_1 == ESCAPED_IDENTIFIER) ) { s = 3; }

        		else if ( (LA148_1 == SYSTEM_TASK_NAME) && (synpred22_Verilog()) ) { s = 4; }

        		else if ( (LA148_1 == 9) ) { s = 5; }

        		else if ( (LA148_1 == DEFINE) ) { s = 6; }

        		
        		input.Seek(index148_1);
        		if ( s >= 0 ) return s;
        		break;
        	
        	case 1 : 
        		int LA148_12 = input.LA(1);
        		
        		
        		int index148_12 = input.Index();
        		input.Rewind();
        		s = -1;
        		// This long token-type set leads to state 5 without running any predicate. Only
        		// token type 5 can reach state 57, and only when synpred22 succeeds.
        		if ( (LA148_12 == EOF || LA148_12 == 4 || (LA148_12 >= 6 && LA148_12 <= RBRACK) || (LA148_12 >= KW_TRIREG && LA148_12 <= KW_ASSIGN) || (LA148_12 >= IDENTIFIER && LA148_12 <= LE) || (LA148_12 >= PLUS && LA148_12 <= MINUS) || LA148_12 == 29 || LA148_12 == 32 || LA148_12 == 34 || (LA148_12 >= BXOR && LA148_12 <= ESCAPED_IDENTIFIER) || (LA148_12 >= T__67 && LA148_12 <= T__73) || LA148_12 == 75 || LA148_12 == 81 || LA148_12 == 83 || (LA148_12 >= T__85 && LA148_12 <= T__98) || (LA148_12 >= T__101 && LA148_12 <= T__104) || (LA148_12 >= T__116 && LA148_12 <= T__142) || LA148_12 == T__163 || (LA148_12 >= T__179 && LA148_12 <= T__191) ) ) { s = 5; }

        		else if ( (LA148_12 == 5) && (synpred22_Verilog()) ) { s = 57; }

        		
        		input.Seek(index148_12);
        		if ( s >= 0 ) return s;
        		break;
        	}
            // Same failure handling as the other decisions, reporting decision 148.
            if (state.backtracking > 0) {state.failed = true; return -1;}
            NoViableAltException nvae = new NoViableAltException(dfa.Description, 148, _s, input);
            dfa.Error(nvae);
            throw nvae;
    }
 

}
