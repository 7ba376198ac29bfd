// The variable 'variable' is assigned but its value is never used.
#pragma warning disable 219
// Unreachable code detected.
#pragma warning disable 162


using Antlr.Runtime;
        
using IDictionary	= System.Collections.IDictionary;
using Hashtable		= System.Collections.Hashtable;

using IList			= System.Collections.IList;
using ArrayList		= System.Collections.ArrayList;




using System.Collections.Generic;
using Antlr.Runtime.Tree;

public partial class VerilogParser : Parser
{
    /// <summary>
    /// Chooses among the three lvalue alternatives; the syntactic predicate means
    /// identifier-plus-range is taken only when that sequence parses speculatively, otherwise a
    /// bare identifier or a concatenation is chosen.
    /// </summary>
    protected class DFA143 : DFA
	{
		/// <summary>
		/// Points the base DFA at static tables on VerilogParser that carry the DFA143 prefix, so
		/// all instances share one copy; decisionNumber identifies this decision when no
		/// alternative matches.
		/// </summary>
		public DFA143( BaseRecognizer recognizer )
		{
			this.recognizer = recognizer;
			this.decisionNumber = 143;
			this.eot = VerilogParser.DFA143_eot;
			this.eof = VerilogParser.DFA143_eof;
			this.min = VerilogParser.DFA143_min;
			this.max = VerilogParser.DFA143_max;
			this.accept = VerilogParser.DFA143_accept;
			this.special = VerilogParser.DFA143_special;
			this.transition = VerilogParser.DFA143_transition;
		}

		public override string Description
		{
			// This text is the decision description that the ANTLR runtime attaches to a
			// no-viable-alternative error, so it should track the rule it names.
			get { return "846:1: lvalue : ( ( identifier range )=> identifier range | identifier | concatenation );"; }
		}

	}

    /// <summary>
    /// Both concatenation forms open with LCURLY expression, so the first token cannot settle the
    /// choice; the replication form is chosen when LCURLY expression LCURLY parses speculatively,
    /// else the plain comma list.
    /// </summary>
    protected class DFA146 : DFA
	{
		public DFA146( BaseRecognizer recognizer )
		{
			// Wires the DFA146 tables and decision number the same way as the other decisions
			// here.
			this.recognizer = recognizer;
			this.decisionNumber = 146;
			this.eot = VerilogParser.DFA146_eot;
			this.eof = VerilogParser.DFA146_eof;
			this.min = VerilogParser.DFA146_min;
			this.max = VerilogParser.DFA146_max;
			this.accept = VerilogParser.DFA146_accept;
			this.special = VerilogParser.DFA146_special;
			this.transition = VerilogParser.DFA146_transition;
		}

		public override string Description
		{
			get { return "853:1: concatenation : ( ( LCURLY expression LCURLY )=> LCURLY expression LCURLY expression ( COMMA expression )* RCURLY RCURLY | LCURLY expression ( COMMA expression )* RCURLY );"; }
		}

	}

    /// <summary>
    /// Picks the exp11 operand form; function_call is guarded by a predicate and listed before
    /// lvalue, so a successful speculative function_call parse wins over reading the same input as
    /// an lvalue.
    /// </summary>
    protected class DFA148 : DFA
	{
		public DFA148( BaseRecognizer recognizer )
		{
			this.recognizer = recognizer;
			this.decisionNumber = 148;
			this.eot = VerilogParser.DFA148_eot;
			this.eof = VerilogParser.DFA148_eof;
			this.min = VerilogParser.DFA148_min;
			this.max = VerilogParser.DFA148_max;
			this.accept = VerilogParser.DFA148_accept;
			this.special = VerilogParser.DFA148_special;
			this.transition = VerilogParser.DFA148_transition;
		}

		public override string Description
		{
			get { return "864:1: exp11 : ( STRING | NUMBER | ( function_call )=> function_call | lvalue | DEFINE );"; }
		}

	}

    /// <summary>
    /// Loopback decision for the binary-operator repetition: at each pass it either consumes
    /// another operator and exp9 operand or leaves the loop.
    /// </summary>
    protected class DFA151 : DFA
	{
		public DFA151( BaseRecognizer recognizer )
		{
			this.recognizer = recognizer;
			this.decisionNumber = 151;
			this.eot = VerilogParser.DFA151_eot;
			this.eof = VerilogParser.DFA151_eof;
			this.min = VerilogParser.DFA151_min;
			this.max = VerilogParser.DFA151_max;
			this.accept = VerilogParser.DFA151_accept;
			this.special = VerilogParser.DFA151_special;
			this.transition = VerilogParser.DFA151_transition;
		}

		public override string Description
		{
			get { return "()* loopback of 881:14: ( binary_operator exp9 )*"; }
		}

	}

    /// <summary>
    /// Decides whether an optional QUESTION exp7 COLON exp7 tail follows, taking it or skipping it.
    /// </summary>
    protected class DFA152 : DFA
	{
		public DFA152( BaseRecognizer recognizer )
		{
			this.recognizer = recognizer;
			this.decisionNumber = 152;
			this.eot = VerilogParser.DFA152_eot;
			this.eof = VerilogParser.DFA152_eof;
			this.min = VerilogParser.DFA152_min;
			this.max = VerilogParser.DFA152_max;
			this.accept = VerilogParser.DFA152_accept;
			this.special = VerilogParser.DFA152_special;
			this.transition = VerilogParser.DFA152_transition;
		}

		public override string Description
		{
			get { return "885:14: ( QUESTION exp7 COLON exp7 )?"; }
		}

	}

    /// <summary>
    /// Decides whether an optional parenthesized expression_list follows.
    /// </summary>
    protected class DFA153 : DFA
	{
		public DFA153( BaseRecognizer recognizer )
		{
			this.recognizer = recognizer;
			this.decisionNumber = 153;
			this.eot = VerilogParser.DFA153_eot;
			this.eof = VerilogParser.DFA153_eof;
			this.min = VerilogParser.DFA153_min;
			this.max = VerilogParser.DFA153_max;
			this.accept = VerilogParser.DFA153_accept;
			this.special = VerilogParser.DFA153_special;
			this.transition = VerilogParser.DFA153_transition;
		}

		public override string Description
		{
			get { return "894:26: ( LPAREN expression_list RPAREN )?"; }
		}

	}

    /// <summary>
    /// Loopback for a dotted name: each pass either consumes DOT local_identifier or ends the name.
    /// </summary>
    protected class DFA156 : DFA
	{
		public DFA156( BaseRecognizer recognizer )
		{
			this.recognizer = recognizer;
			this.decisionNumber = 156;
			this.eot = VerilogParser.DFA156_eot;
			this.eof = VerilogParser.DFA156_eof;
			this.min = VerilogParser.DFA156_min;
			this.max = VerilogParser.DFA156_max;
			this.accept = VerilogParser.DFA156_accept;
			this.special = VerilogParser.DFA156_special;
			this.transition = VerilogParser.DFA156_transition;
		}

		public override string Description
		{
			get { return "()* loopback of 975:26: ( DOT local_identifier )*"; }
		}

	}

    /// <summary>
    /// Separates a plain event expression from one led by the posedge or negedge keyword.
    /// </summary>
    protected class DFA160 : DFA
	{
		public DFA160( BaseRecognizer recognizer )
		{
			this.recognizer = recognizer;
			this.decisionNumber = 160;
			this.eot = VerilogParser.DFA160_eot;
			this.eof = VerilogParser.DFA160_eof;
			this.min = VerilogParser.DFA160_min;
			this.max = VerilogParser.DFA160_max;
			this.accept = VerilogParser.DFA160_accept;
			this.special = VerilogParser.DFA160_special;
			this.transition = VerilogParser.DFA160_transition;
		}

		public override string Description
		{
			get { return "998:1: sub_event_expression : ( expression | 'posedge' expression | 'negedge' expression );"; }
		}

	}

    /// <summary>
    /// Dispatches among the thirteen compiler-directive alternatives listed in its description.
    /// </summary>
    protected class DFA161 : DFA
	{
		public DFA161( BaseRecognizer recognizer )
		{
			this.recognizer = recognizer;
			this.decisionNumber = 161;
			this.eot = VerilogParser.DFA161_eot;
			this.eof = VerilogParser.DFA161_eof;
			this.min = VerilogParser.DFA161_min;
			this.max = VerilogParser.DFA161_max;
			this.accept = VerilogParser.DFA161_accept;
			this.special = VerilogParser.DFA161_special;
			this.transition = VerilogParser.DFA161_transition;
		}

		public override string Description
		{
			get { return "1008:1: directive : ( define_directive | include_directive | undef_directive | ifdef_directive | ifndef_directive | else_directive | elsif_directive | endif_directive | resetall_directive | line_directive | timescale_directive | unconnected_drive_directive | nounconnected_drive_directive );"; }
		}

	}

 
}
