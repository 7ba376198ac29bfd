/*
 * Holds the special-state transition routines that the parser's prediction DFAs for decisions 61,
 * 84, 86, 87, 88, 113, 118 and 119 fall back on when a state cannot be settled by token type
 * alone. Each routine takes a case index s and peeks at the next token. It then rewinds the stream
 * to its most recent mark, tries one or more synpredN_Verilog syntactic predicates in a fixed
 * order, seeks back to the index saved before the rewind, and returns the first next-state value
 * whose test passes. When no test passes, every routine takes the same exit. Inside backtracking
 * it sets state.failed and returns -1; otherwise it reports and throws a NoViableAltException that
 * carries its decision number and the original s.
 */
using System;
using Antlr.Runtime;



using Antlr.Runtime.Tree;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;


public partial class VerilogParser : Parser {

    #region DFA

    /// <summary>
    /// Chooses between two next states in each of its eight cases, 0 to 7, which all run the same
    /// steps. When synpred5_Verilog succeeds the result is the value of RCURLY, otherwise the value
    /// of LBRACK; these constants are returned here as state numbers. Because the fallback branch
    /// always assigns, cases 0 to 7 always return, and only an s outside 0..7 reaches the error
    /// path below.
    /// </summary>
    protected internal int DFA61_SpecialStateTransition(DFA dfa, int s, IIntStream _input) //throws NoViableAltException
    {
    	// The stream arrives typed as IIntStream; the cast to ITokenStream is needed for the token
    	// lookahead calls and throws InvalidCastException for any stream that is not an
    	// ITokenStream.
    	ITokenStream input = (ITokenStream)_input;
    	// Keeps the incoming case index, because s is overwritten below with -1 or a next state
    	// and the exception must report the state that was asked about.
    	int _s = s;
        switch ( s )
        {
               	case 0 : 
                   	int LA61_8 = input.LA(1);
                   	 
                   	// Saves the current position before Rewind moves the stream, so that it can be
                   	// restored after the predicate has run.
                   	int index61_8 = input.Index();
                   	// Rewind() takes the stream back to its most recent mark, so the predicate is
                   	// tried from the marked position rather than from the current lookahead point.
                   	input.Rewind();
                   	// -1 means no alternative has been chosen yet; it survives only if every test
                   	// in the chain fails.
                   	s = -1;
                   	// The first test that succeeds decides. synpred5_Verilog is tried before the
                   	// unconditional fallback, so swapping the two would make the predicate
                   	// unreachable.
                   	if ( (synpred5_Verilog()) ) { s = RCURLY; }

                   	else if ( (true) ) { s = LBRACK; }

                   	 
                   	// Returns the stream to the saved index, undoing the rewind and any position
                   	// change from the predicate, so the DFA carries on from the same lookahead
                   	// point.
                   	input.Seek(index61_8);
                   	// A non-negative s is a chosen next state and is returned at once; -1 falls
                   	// out of the switch to the error path.
                   	if ( s >= 0 ) return s;
                   	break; 

               	// Cases 1 to 7 repeat case 0 step for step; only the names of the saved index
               	// variables differ.
               	case 1 : 
                   	int LA61_10 = input.LA(1);
                   	 
                   	int index61_10 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred5_Verilog()) ) { s = RCURLY; }

                   	else if ( (true) ) { s = LBRACK; }

                   	 
                   	input.Seek(index61_10);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 2 : 
                   	int LA61_12 = input.LA(1);
                   	 
                   	int index61_12 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred5_Verilog()) ) { s = RCURLY; }

                   	else if ( (true) ) { s = LBRACK; }

                   	 
                   	input.Seek(index61_12);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 3 : 
                   	int LA61_14 = input.LA(1);
                   	 
                   	int index61_14 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred5_Verilog()) ) { s = RCURLY; }

                   	else if ( (true) ) { s = LBRACK; }

                   	 
                   	input.Seek(index61_14);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 4 : 
                   	int LA61_16 = input.LA(1);
                   	 
                   	int index61_16 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred5_Verilog()) ) { s = RCURLY; }

                   	else if ( (true) ) { s = LBRACK; }

                   	 
                   	input.Seek(index61_16);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 5 : 
                   	int LA61_18 = input.LA(1);
                   	 
                   	int index61_18 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred5_Verilog()) ) { s = RCURLY; }

                   	else if ( (true) ) { s = LBRACK; }

                   	 
                   	input.Seek(index61_18);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 6 : 
                   	int LA61_20 = input.LA(1);
                   	 
                   	int index61_20 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred5_Verilog()) ) { s = RCURLY; }

                   	else if ( (true) ) { s = LBRACK; }

                   	 
                   	input.Seek(index61_20);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 7 : 
                   	int LA61_22 = input.LA(1);
                   	 
                   	int index61_22 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred5_Verilog()) ) { s = RCURLY; }

                   	else if ( (true) ) { s = LBRACK; }

                   	 
                   	input.Seek(index61_22);
                   	if ( s >= 0 ) return s;
                   	break; 
        }
        // While backtracking (depth above 0) a failed prediction does not throw. It marks
        // state.failed and returns -1, so the enclosing speculative parse can give up quietly.
        if (state.backtracking > 0) {state.failed = true; return -1;}
        // Outside backtracking the failure ends this decision: the exception records the DFA
        // description, decision number 61, the original case index _s and the stream.
        NoViableAltException nvae61 =
            new NoViableAltException(dfa.Description, 61, _s, input);
        // dfa.Error is handed the exception before it is thrown, so the DFA gets to report it
        // first.
        dfa.Error(nvae61);
        throw nvae61;
    }

    /// <summary>
    /// Same shape as the decision-61 routine for cases 0 to 7, but success of synpred6_Verilog
    /// yields the value of KW_ASSIGN and failure yields state 2. Every case ends in an assignment,
    /// so -1 is returned or the exception thrown only for an s outside 0..7.
    /// </summary>
    protected internal int DFA84_SpecialStateTransition(DFA dfa, int s, IIntStream _input) //throws NoViableAltException
    {
    	// Same cast as in the other routines; the lookahead, Index, Rewind and Seek calls below
    	// rely on it.
    	ITokenStream input = (ITokenStream)_input;
    	int _s = s;
        switch ( s )
        {
               	case 0 : 
                   	int LA84_8 = input.LA(1);
                   	 
                   	int index84_8 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	// Example: in case 3, if synpred6_Verilog fails, the fallback sets s to 2, the
                   	// stream is sought back to the saved index and 2 is returned.
                   	if ( (synpred6_Verilog()) ) { s = KW_ASSIGN; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	// The seek happens before the return, so the caller never sees the rewound
                   	// position.
                   	input.Seek(index84_8);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 1 : 
                   	int LA84_10 = input.LA(1);
                   	 
                   	int index84_10 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred6_Verilog()) ) { s = KW_ASSIGN; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index84_10);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 2 : 
                   	int LA84_12 = input.LA(1);
                   	 
                   	int index84_12 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred6_Verilog()) ) { s = KW_ASSIGN; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index84_12);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 3 : 
                   	int LA84_14 = input.LA(1);
                   	 
                   	int index84_14 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred6_Verilog()) ) { s = KW_ASSIGN; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index84_14);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 4 : 
                   	int LA84_16 = input.LA(1);
                   	 
                   	int index84_16 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred6_Verilog()) ) { s = KW_ASSIGN; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index84_16);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 5 : 
                   	int LA84_18 = input.LA(1);
                   	 
                   	int index84_18 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred6_Verilog()) ) { s = KW_ASSIGN; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index84_18);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 6 : 
                   	int LA84_20 = input.LA(1);
                   	 
                   	int index84_20 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred6_Verilog()) ) { s = KW_ASSIGN; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index84_20);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 7 : 
                   	int LA84_22 = input.LA(1);
                   	 
                   	int index84_22 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred6_Verilog()) ) { s = KW_ASSIGN; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index84_22);
                   	if ( s >= 0 ) return s;
                   	break; 
        }
        // Same failure rule as in the other routines: during backtracking only state.failed is set
        // and -1 is returned.
        if (state.backtracking > 0) {state.failed = true; return -1;}
        // Decision number 84 and the untouched case index _s go into the exception.
        NoViableAltException nvae84 =
            new NoViableAltException(dfa.Description, 84, _s, input);
        dfa.Error(nvae84);
        throw nvae84;
    }

    /// <summary>
    /// For cases 0 to 7, returns the value of POUND when synpred7_Verilog succeeds and state 2
    /// otherwise, using the same save, rewind and seek steps as the routines above.
    /// </summary>
    protected internal int DFA86_SpecialStateTransition(DFA dfa, int s, IIntStream _input) //throws NoViableAltException
    {
    	ITokenStream input = (ITokenStream)_input;
    	// Saved for the exception, since s is reassigned in every case.
    	int _s = s;
        switch ( s )
        {
               	case 0 : 
                   	int LA86_8 = input.LA(1);
                   	 
                   	int index86_8 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	// Only the predicate is consulted here; the type of the next token plays no
                   	// part in the choice.
                   	if ( (synpred7_Verilog()) ) { s = POUND; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index86_8);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 1 : 
                   	int LA86_10 = input.LA(1);
                   	 
                   	int index86_10 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred7_Verilog()) ) { s = POUND; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index86_10);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 2 : 
                   	int LA86_12 = input.LA(1);
                   	 
                   	int index86_12 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred7_Verilog()) ) { s = POUND; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index86_12);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 3 : 
                   	int LA86_14 = input.LA(1);
                   	 
                   	int index86_14 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred7_Verilog()) ) { s = POUND; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index86_14);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 4 : 
                   	int LA86_16 = input.LA(1);
                   	 
                   	int index86_16 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred7_Verilog()) ) { s = POUND; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index86_16);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 5 : 
                   	int LA86_18 = input.LA(1);
                   	 
                   	int index86_18 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred7_Verilog()) ) { s = POUND; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index86_18);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 6 : 
                   	int LA86_20 = input.LA(1);
                   	 
                   	int index86_20 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred7_Verilog()) ) { s = POUND; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index86_20);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 7 : 
                   	int LA86_22 = input.LA(1);
                   	 
                   	int index86_22 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred7_Verilog()) ) { s = POUND; }

                   	else if ( (true) ) { s = 2; }

                   	 
                   	input.Seek(index86_22);
                   	if ( s >= 0 ) return s;
                   	break; 
        }
        // Reached only for an s outside 0..7, since every case assigns a state.
        if (state.backtracking > 0) {state.failed = true; return -1;}
        // Decision 86 and the original case index are recorded.
        NoViableAltException nvae86 =
            new NoViableAltException(dfa.Description, 86, _s, input);
        dfa.Error(nvae86);
        throw nvae86;
    }

    /// <summary>
    /// Has a single case, 0, which mixes token checks and predicates. The next token's type selects
    /// a branch, and for every branch except token type 4, synpred8_Verilog must also succeed. The
    /// branches are tried top to bottom and give next states 1 to 21.
    /// </summary>
    protected internal int DFA87_SpecialStateTransition(DFA dfa, int s, IIntStream _input) //throws NoViableAltException
    {
    	ITokenStream input = (ITokenStream)_input;
    	int _s = s;
        switch ( s )
        {
               	case 0 : 
                   	// Unlike the predicate-only cases, the value read here decides which branch
                   	// can match.
                   	int LA87_0 = input.LA(1);
                   	 
                   	int index87_0 = input.Index();
                   	input.Rewind();
                   	// Example: a token of type 147 falls in the 146..148 range. If
                   	// synpred8_Verilog then succeeds, s becomes 4; if it fails, no later branch
                   	// accepts 147, so s stays -1.
                   	s = -1;
                   	// Each test puts the token comparison first, so thanks to && short-circuiting,
                   	// synpred8_Verilog runs only once a branch's token test has matched.
                   	if ( (LA87_0 == IDENTIFIER || LA87_0 == ESCAPED_IDENTIFIER) && (synpred8_Verilog()) ) { s = 1; }

                   	else if ( (LA87_0 == 9) && (synpred8_Verilog()) ) { s = 2; }

                   	else if ( (LA87_0 == T__143) && (synpred8_Verilog()) ) { s = 3; }

                   	else if ( ((LA87_0 >= 146 && LA87_0 <= 148)) && (synpred8_Verilog()) ) { s = 4; }

                   	else if ( (LA87_0 == 150) && (synpred8_Verilog()) ) { s = 5; }

                   	else if ( (LA87_0 == 151) && (synpred8_Verilog()) ) { s = 6; }

                   	else if ( (LA87_0 == 152) && (synpred8_Verilog()) ) { s = 7; }

                   	else if ( (LA87_0 == 153) && (synpred8_Verilog()) ) { s = 8; }

                   	else if ( (LA87_0 == 18) && (synpred8_Verilog()) ) { s = 9; }

                   	else if ( (LA87_0 == 53) && (synpred8_Verilog()) ) { s = 10; }

                   	else if ( (LA87_0 == 154) && (synpred8_Verilog()) ) { s = 11; }

                   	else if ( (LA87_0 == 21) && (synpred8_Verilog()) ) { s = 12; }

                   	else if ( (LA87_0 == 156) && (synpred8_Verilog()) ) { s = 13; }

                   	else if ( (LA87_0 == 158) && (synpred8_Verilog()) ) { s = 14; }

                   	else if ( (LA87_0 == SYSTEM_TASK_NAME) && (synpred8_Verilog()) ) { s = 15; }

                   	else if ( (LA87_0 == 155) && (synpred8_Verilog()) ) { s = 16; }

                   	else if ( (LA87_0 == 17) && (synpred8_Verilog()) ) { s = 17; }

                   	else if ( (LA87_0 == 160) && (synpred8_Verilog()) ) { s = 18; }

                   	else if ( (LA87_0 == 161) && (synpred8_Verilog()) ) { s = 19; }

                   	else if ( (LA87_0 == 162) && (synpred8_Verilog()) ) { s = 20; }

                   	else if ( (LA87_0 == 4) ) { s = 21; }

                   	 
                   	// Seeks back to the saved index whether or not a branch matched, so the error
                   	// path also works from the lookahead position.
                   	input.Seek(index87_0);
                   	if ( s >= 0 ) return s;
                   	break; 
        }
        // Unlike the routines above, -1 can arise inside case 0 itself, when the token fits no
        // branch or its predicate fails.
        if (state.backtracking > 0) {state.failed = true; return -1;}
        // Decision 87 and the incoming case index are recorded.
        NoViableAltException nvae87 =
            new NoViableAltException(dfa.Description, 87, _s, input);
        dfa.Error(nvae87);
        throw nvae87;
    }

    /// <summary>
    /// Has eleven cases. Case 0 branches on the next token, with some branches guarded by
    /// synpred9_Verilog or synpred10_Verilog. Cases 1 to 10 try synpred9_Verilog, giving 26, then
    /// synpred10_Verilog, giving 22, whatever the token. None of these cases has an unconditional
    /// fallback, so any of them can end in the error path.
    /// </summary>
    protected internal int DFA88_SpecialStateTransition(DFA dfa, int s, IIntStream _input) //throws NoViableAltException
    {
    	ITokenStream input = (ITokenStream)_input;
    	int _s = s;
        switch ( s )
        {
               	case 0 : 
                   	int LA88_8 = input.LA(1);
                   	 
                   	int index88_8 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	// Token type 8 leads to 21, types 4 and 5 to 23, and LBRACK to 25, all with no
                   	// predicate. LE needs synpred10_Verilog for 22, and ASSIGN needs
                   	// synpred9_Verilog for 26. Example: a next token of type 8 matches the first
                   	// test and yields 21 without any predicate call.
                   	if ( (LA88_8 == 8) ) { s = 21; }

                   	else if ( (LA88_8 == LE) && (synpred10_Verilog()) ) { s = 22; }

                   	else if ( ((LA88_8 >= 4 && LA88_8 <= 5)) ) { s = 23; }

                   	else if ( (LA88_8 == LBRACK) ) { s = 25; }

                   	else if ( (LA88_8 == ASSIGN) && (synpred9_Verilog()) ) { s = 26; }

                   	 
                   	input.Seek(index88_8);
                   	if ( s >= 0 ) return s;
                   	break; 

               	// Cases 1 to 10 share this body. synpred9_Verilog is tried first, so when both
               	// predicates would succeed the result is 26, not 22.
               	case 1 : 
                   	int LA88_24 = input.LA(1);
                   	 
                   	int index88_24 = input.Index();
                   	input.Rewind();
                   	// -1 remains if both predicates fail, which sends the case to the error path.
                   	s = -1;
                   	if ( (synpred9_Verilog()) ) { s = 26; }

                   	else if ( (synpred10_Verilog()) ) { s = 22; }

                   	 
                   	input.Seek(index88_24);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 2 : 
                   	int LA88_29 = input.LA(1);
                   	 
                   	int index88_29 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred9_Verilog()) ) { s = 26; }

                   	else if ( (synpred10_Verilog()) ) { s = 22; }

                   	 
                   	input.Seek(index88_29);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 3 : 
                   	int LA88_22 = input.LA(1);
                   	 
                   	int index88_22 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred9_Verilog()) ) { s = 26; }

                   	else if ( (synpred10_Verilog()) ) { s = 22; }

                   	 
                   	input.Seek(index88_22);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 4 : 
                   	int LA88_28 = input.LA(1);
                   	 
                   	int index88_28 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred9_Verilog()) ) { s = 26; }

                   	else if ( (synpred10_Verilog()) ) { s = 22; }

                   	 
                   	input.Seek(index88_28);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 5 : 
                   	int LA88_27 = input.LA(1);
                   	 
                   	int index88_27 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred9_Verilog()) ) { s = 26; }

                   	else if ( (synpred10_Verilog()) ) { s = 22; }

                   	 
                   	input.Seek(index88_27);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 6 : 
                   	int LA88_26 = input.LA(1);
                   	 
                   	int index88_26 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred9_Verilog()) ) { s = 26; }

                   	else if ( (synpred10_Verilog()) ) { s = 22; }

                   	 
                   	input.Seek(index88_26);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 7 : 
                   	int LA88_25 = input.LA(1);
                   	 
                   	int index88_25 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred9_Verilog()) ) { s = 26; }

                   	else if ( (synpred10_Verilog()) ) { s = 22; }

                   	 
                   	input.Seek(index88_25);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 8 : 
                   	int LA88_23 = input.LA(1);
                   	 
                   	int index88_23 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred9_Verilog()) ) { s = 26; }

                   	else if ( (synpred10_Verilog()) ) { s = 22; }

                   	 
                   	input.Seek(index88_23);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 9 : 
                   	int LA88_30 = input.LA(1);
                   	 
                   	int index88_30 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred9_Verilog()) ) { s = 26; }

                   	else if ( (synpred10_Verilog()) ) { s = 22; }

                   	 
                   	input.Seek(index88_30);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 10 : 
                   	int LA88_31 = input.LA(1);
                   	 
                   	int index88_31 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred9_Verilog()) ) { s = 26; }

                   	else if ( (synpred10_Verilog()) ) { s = 22; }

                   	 
                   	input.Seek(index88_31);
                   	if ( s >= 0 ) return s;
                   	break; 
        }
        // Reached from case 0 when no branch matches and from cases 1 to 10 when both predicates
        // fail, as well as for an s outside 0..10.
        if (state.backtracking > 0) {state.failed = true; return -1;}
        // Decision 88 and the original case index go into the exception.
        NoViableAltException nvae88 =
            new NoViableAltException(dfa.Description, 88, _s, input);
        dfa.Error(nvae88);
        throw nvae88;
    }

    /// <summary>
    /// Two cases. Case 0 picks by the next token: 165 gives 1, types 166 to 172 give 4, and T__143
    /// gives 3 without a predicate, while token 5 gives 2 only if synpred11_Verilog succeeds. Case
    /// 1 returns 2 when synpred11_Verilog succeeds and 12 otherwise.
    /// </summary>
    protected internal int DFA113_SpecialStateTransition(DFA dfa, int s, IIntStream _input) //throws NoViableAltException
    {
    	ITokenStream input = (ITokenStream)_input;
    	int _s = s;
        switch ( s )
        {
               	case 0 : 
                   	int LA113_0 = input.LA(1);
                   	 
                   	int index113_0 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	// Example: a next token of 165 matches the first test, so 1 is returned
                   	// without calling synpred11_Verilog.
                   	if ( (LA113_0 == 165) ) { s = 1; }

                   	else if ( (LA113_0 == 5) && (synpred11_Verilog()) ) { s = 2; }

                   	else if ( (LA113_0 == T__143) ) { s = 3; }

                   	else if ( ((LA113_0 >= 166 && LA113_0 <= 172)) ) { s = 4; }

                   	 
                   	input.Seek(index113_0);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 1 : 
                   	int LA113_1 = input.LA(1);
                   	 
                   	int index113_1 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	// Because of the unconditional fallback, case 1 never fails; only case 0 or an
                   	// s outside 0..1 can reach the error path.
                   	if ( (synpred11_Verilog()) ) { s = 2; }

                   	else if ( (true) ) { s = 12; }

                   	 
                   	input.Seek(index113_1);
                   	if ( s >= 0 ) return s;
                   	break; 
        }
        // In backtracking mode the miss is signalled through state.failed and -1 rather than
        // through an exception.
        if (state.backtracking > 0) {state.failed = true; return -1;}
        // Decision 113 and the original case index are recorded.
        NoViableAltException nvae113 =
            new NoViableAltException(dfa.Description, 113, _s, input);
        dfa.Error(nvae113);
        throw nvae113;
    }

    /// <summary>
    /// Two cases, both trying synpred15_Verilog first, giving 12, then synpred16_Verilog, giving
    /// 13. Case 0 adds an unconditional fallback to 4, so it always returns. Case 1 has none and
    /// reaches the error path when both predicates fail.
    /// </summary>
    protected internal int DFA118_SpecialStateTransition(DFA dfa, int s, IIntStream _input) //throws NoViableAltException
    {
    	ITokenStream input = (ITokenStream)_input;
    	int _s = s;
        switch ( s )
        {
               	case 0 : 
                   	int LA118_2 = input.LA(1);
                   	 
                   	int index118_2 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	// Order matters: synpred15_Verilog wins whenever it succeeds, so
                   	// synpred16_Verilog runs only after it has failed.
                   	if ( (synpred15_Verilog()) ) { s = 12; }

                   	else if ( (synpred16_Verilog()) ) { s = 13; }

                   	else if ( (true) ) { s = 4; }

                   	 
                   	input.Seek(index118_2);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 1 : 
                   	int LA118_1 = input.LA(1);
                   	 
                   	int index118_1 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	// Example: when both predicates fail, s stays -1, the stream is sought back
                   	// and control falls to the error path below.
                   	if ( (synpred15_Verilog()) ) { s = 12; }

                   	else if ( (synpred16_Verilog()) ) { s = 13; }

                   	 
                   	input.Seek(index118_1);
                   	if ( s >= 0 ) return s;
                   	break; 
        }
        // Only case 1, or an s outside 0..1, arrives here.
        if (state.backtracking > 0) {state.failed = true; return -1;}
        // Decision 118 and the original case index are recorded.
        NoViableAltException nvae118 =
            new NoViableAltException(dfa.Description, 118, _s, input);
        dfa.Error(nvae118);
        throw nvae118;
    }

    /// <summary>
    /// Nine cases. Case 0 selects by the next token, mostly guarded by synpred17_Verilog, with next
    /// states 1 to 8; token type 5 goes to 7 without a predicate. Cases 1 to 8 return 8 when
    /// synpred17_Verilog succeeds and 17 otherwise.
    /// </summary>
    protected internal int DFA119_SpecialStateTransition(DFA dfa, int s, IIntStream _input) //throws NoViableAltException
    {
    	ITokenStream input = (ITokenStream)_input;
    	int _s = s;
        switch ( s )
        {
               	case 0 : 
                   	int LA119_1 = input.LA(1);
                   	 
                   	int index119_1 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	// Branches are tested in order, and the token comparison runs before the
                   	// predicate in each. Example: a STRING token with a passing synpred17_Verilog
                   	// hits this first branch, and 1 is returned.
                   	if ( (LA119_1 == STRING) && (synpred17_Verilog()) ) { s = 1; }

                   	else if ( (LA119_1 == NUMBER) && (synpred17_Verilog()) ) { s = 2; }

                   	else if ( (LA119_1 == IDENTIFIER || LA119_1 == ESCAPED_IDENTIFIER) && (synpred17_Verilog()) ) { s = 3; }

                   	else if ( (LA119_1 == SYSTEM_TASK_NAME) && (synpred17_Verilog()) ) { s = 4; }

                   	else if ( (LA119_1 == 9) && (synpred17_Verilog()) ) { s = 5; }

                   	else if ( (LA119_1 == 28) && (synpred17_Verilog()) ) { s = 6; }

                   	else if ( (LA119_1 == 5) ) { s = 7; }

                   	else if ( ((LA119_1 >= PLUS && LA119_1 <= MINUS) || (LA119_1 >= 30 && LA119_1 <= 37)) && (synpred17_Verilog()) ) { s = 8; }

                   	 
                   	// Restores the position even when no branch matched, before the case breaks to
                   	// the error path.
                   	input.Seek(index119_1);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 1 : 
                   	// Cases 1 to 8 cannot fail: when synpred17_Verilog fails, the unconditional
                   	// branch supplies 17.
                   	int LA119_2 = input.LA(1);
                   	 
                   	int index119_2 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred17_Verilog()) ) { s = 8; }

                   	else if ( (true) ) { s = 17; }

                   	 
                   	input.Seek(index119_2);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 2 : 
                   	int LA119_3 = input.LA(1);
                   	 
                   	int index119_3 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred17_Verilog()) ) { s = 8; }

                   	else if ( (true) ) { s = 17; }

                   	 
                   	input.Seek(index119_3);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 3 : 
                   	int LA119_4 = input.LA(1);
                   	 
                   	int index119_4 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred17_Verilog()) ) { s = 8; }

                   	else if ( (true) ) { s = 17; }

                   	 
                   	input.Seek(index119_4);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 4 : 
                   	int LA119_5 = input.LA(1);
                   	 
                   	int index119_5 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred17_Verilog()) ) { s = 8; }

                   	else if ( (true) ) { s = 17; }

                   	 
                   	input.Seek(index119_5);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 5 : 
                   	int LA119_6 = input.LA(1);
                   	 
                   	int index119_6 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred17_Verilog()) ) { s = 8; }

                   	else if ( (true) ) { s = 17; }

                   	 
                   	input.Seek(index119_6);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 6 : 
                   	int LA119_7 = input.LA(1);
                   	 
                   	int index119_7 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred17_Verilog()) ) { s = 8; }

                   	else if ( (true) ) { s = 17; }

                   	 
                   	input.Seek(index119_7);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 7 : 
                   	int LA119_8 = input.LA(1);
                   	 
                   	int index119_8 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred17_Verilog()) ) { s = 8; }

                   	else if ( (true) ) { s = 17; }

                   	 
                   	input.Seek(index119_8);
                   	if ( s >= 0 ) return s;
                   	break; 

               	case 8 : 
                   	int LA119_9 = input.LA(1);
                   	 
                   	int index119_9 = input.Index();
                   	input.Rewind();
                   	s = -1;
                   	if ( (synpred17_Verilog()) ) { s = 8; }

                   	else if ( (true) ) { s = 17; }

                   	 
                   	input.Seek(index119_9);
                   	if ( s >= 0 ) return s;
                   	break; 
        }
        // Only case 0, or an s outside 0..8, can reach here.
        if (state.backtracking > 0) {state.failed = true; return -1;}
        // Decision 119 and the original case index go into the exception.
        NoViableAltException nvae119 =
            new NoViableAltException(dfa.Description, 119, _s, input);
        dfa.Error(nvae119);
        throw nvae119;
    }

    #endregion

}
