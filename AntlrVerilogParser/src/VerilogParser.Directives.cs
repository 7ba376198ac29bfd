/*
 * Recognizes the preprocessor-style directives of the Verilog grammar and builds a tree for each
 * one through the parser's tree adaptor. directive looks ahead, picks one of thirteen alternatives
 * and calls the matching rule method, then grafts that rule's Tree under its own nil root. Every
 * rule method here follows one pattern: record the first upcoming token as Start, match tokens or
 * call subrules in grammar order, record the last consumed token as Stop, then post-process the
 * tree and set its token span. All of them share the parser's input stream, its state
 * (backtracking depth, failed flag, follow stack) and its adaptor, and callers check state.failed
 * before reading a returned Tree.
 */
using System.Collections.Generic;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;
public partial class VerilogParser : Parser 
{
    // $ANTLR start "directive"
    // directive : ( define_directive | include_directive | undef_directive | ifdef_directive | ifndef_directive | else_directive | elsif_directive | endif_directive | resetall_directive | line_directive | timescale_directive | unconnected_drive_directive | nounconnected_drive_directive ) ;
    public VerilogParser.directive_return directive()
    {   
        // The return scope carries Start, Stop and Tree back to the caller. It is returned on
        // every path, including failure, so a caller tells success from failure through
        // state.failed rather than by testing the result for null.
        VerilogParser.directive_return retval = new VerilogParser.directive_return();
        // LT(1) peeks at the next token without consuming it, so Start is the first token this
        // rule will cover.
        retval.Start = input.LT(1);
        object root_0 = null;
    
        // There is one result slot per alternative. Only the slot of the chosen alternative is
        // assigned; the others keep their default.
        VerilogParser.define_directive_return define_directive147 = default(VerilogParser.define_directive_return);
    
        VerilogParser.include_directive_return include_directive148 = default(VerilogParser.include_directive_return);
    
        VerilogParser.undef_directive_return undef_directive149 = default(VerilogParser.undef_directive_return);
    
        VerilogParser.ifdef_directive_return ifdef_directive150 = default(VerilogParser.ifdef_directive_return);
    
        VerilogParser.ifndef_directive_return ifndef_directive151 = default(VerilogParser.ifndef_directive_return);
    
        VerilogParser.else_directive_return else_directive152 = default(VerilogParser.else_directive_return);
    
        VerilogParser.elsif_directive_return elsif_directive153 = default(VerilogParser.elsif_directive_return);
    
        VerilogParser.endif_directive_return endif_directive154 = default(VerilogParser.endif_directive_return);
    
        VerilogParser.resetall_directive_return resetall_directive155 = default(VerilogParser.resetall_directive_return);
    
        VerilogParser.line_directive_return line_directive156 = default(VerilogParser.line_directive_return);
    
        VerilogParser.timescale_directive_return timescale_directive157 = default(VerilogParser.timescale_directive_return);
    
        VerilogParser.unconnected_drive_directive_return unconnected_drive_directive158 = default(VerilogParser.unconnected_drive_directive_return);
    
        VerilogParser.nounconnected_drive_directive_return nounconnected_drive_directive159 = default(VerilogParser.nounconnected_drive_directive_return);
    
    
        try 
    	{
            // ( ( define_directive | include_directive | undef_directive | ifdef_directive | ifndef_directive | else_directive | elsif_directive | endif_directive | resetall_directive | line_directive | timescale_directive | unconnected_drive_directive | nounconnected_drive_directive ) )
            // ( define_directive | include_directive | undef_directive | ifdef_directive | ifndef_directive | else_directive | elsif_directive | endif_directive | resetall_directive | line_directive | timescale_directive | unconnected_drive_directive | nounconnected_drive_directive )
            {
            	// A nil node acts as a childless list head. Children added to it stay flat, and
            	// RulePostProcessing later decides whether the nil head survives.
            	root_0 = (object)adaptor.GetNilNode();
            
            	int alt72 = 13;
            	// The initial 13 is overwritten at once. Predict reads as far ahead as it needs
            	// without consuming tokens and returns the alternative number that the switch
            	// below dispatches on.
            	alt72 = dfa161.Predict(input);
            	switch (alt72) 
            	{
            	    case 1 :
            	        // define_directive
            	        {
            	        	// Each case repeats the same steps. It pushes the set of tokens that
            	        	// may legally follow this call site, calls the subrule, pops that set,
            	        	// and leaves early if the subrule failed while speculating.
            	        	PushFollow(FOLLOW_define_directive_in_directive8453);
            	        	define_directive147 = define_directive();
            	        	// The pop happens right after the call returns, before the failure
            	        	// check. This keeps the follow stack balanced for any later error
            	        	// recovery that consults it.
            	        	state.followingStackPointer--;
            	        	// state.failed is set instead of throwing when a mismatch happens
            	        	// during backtracking. Returning here leaves retval.Tree null and Stop
            	        	// unset, and the speculating caller abandons the attempt.
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	// Trees are built only at backtracking depth zero, so speculative
            	        	// passes create no nodes. Here the subrule's Tree is attached under
            	        	// the nil root.
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, define_directive147.Tree);
            	        
            	        }
            	        break;
            	    case 2 :
            	        // include_directive
            	        {
            	        	// This is the same push, call and pop sequence as above, with the
            	        	// follow set that belongs to this call site.
            	        	PushFollow(FOLLOW_include_directive_in_directive8458);
            	        	include_directive148 = include_directive();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, include_directive148.Tree);
            	        
            	        }
            	        break;
            	    case 3 :
            	        // undef_directive
            	        {
            	        	PushFollow(FOLLOW_undef_directive_in_directive8463);
            	        	undef_directive149 = undef_directive();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, undef_directive149.Tree);
            	        
            	        }
            	        break;
            	    // The conditional directives ifdef, ifndef, elsif, else and endif each parse
            	    // as a separate, standalone directive. Nothing in this rule pairs an ifdef
            	    // with its matching endif or checks their nesting.
            	    case 4 :
            	        // ifdef_directive
            	        {
            	        	// Only the directive line itself is consumed. The text guarded by the
            	        	// condition is not part of this alternative.
            	        	PushFollow(FOLLOW_ifdef_directive_in_directive8468);
            	        	ifdef_directive150 = ifdef_directive();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, ifdef_directive150.Tree);
            	        
            	        }
            	        break;
            	    case 5 :
            	        // ifndef_directive
            	        {
            	        	PushFollow(FOLLOW_ifndef_directive_in_directive8473);
            	        	ifndef_directive151 = ifndef_directive();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, ifndef_directive151.Tree);
            	        
            	        }
            	        break;
            	    case 6 :
            	        // else_directive
            	        {
            	        	PushFollow(FOLLOW_else_directive_in_directive8478);
            	        	else_directive152 = else_directive();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, else_directive152.Tree);
            	        
            	        }
            	        break;
            	    case 7 :
            	        // elsif_directive
            	        {
            	        	PushFollow(FOLLOW_elsif_directive_in_directive8483);
            	        	elsif_directive153 = elsif_directive();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, elsif_directive153.Tree);
            	        
            	        }
            	        break;
            	    case 8 :
            	        // endif_directive
            	        {
            	        	PushFollow(FOLLOW_endif_directive_in_directive8488);
            	        	endif_directive154 = endif_directive();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, endif_directive154.Tree);
            	        
            	        }
            	        break;
            	    case 9 :
            	        // resetall_directive
            	        {
            	        	// resetall, like else and endif, contributes a single keyword node.
            	        	// After post-processing, the tree it hands back is that one token
            	        	// node.
            	        	PushFollow(FOLLOW_resetall_directive_in_directive8493);
            	        	resetall_directive155 = resetall_directive();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, resetall_directive155.Tree);
            	        
            	        }
            	        break;
            	    case 10 :
            	        // line_directive
            	        {
            	        	// The line alternative consumes four tokens in the subrule before
            	        	// control returns here, so Stop below ends at its second NUMBER.
            	        	PushFollow(FOLLOW_line_directive_in_directive8498);
            	        	line_directive156 = line_directive();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, line_directive156.Tree);
            	        
            	        }
            	        break;
            	    case 11 :
            	        // timescale_directive
            	        {
            	        	PushFollow(FOLLOW_timescale_directive_in_directive8503);
            	        	timescale_directive157 = timescale_directive();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, timescale_directive157.Tree);
            	        
            	        }
            	        break;
            	    case 12 :
            	        // unconnected_drive_directive
            	        {
            	        	// unconnected_drive and nounconnected_drive are separate alternatives,
            	        	// each dispatched to its own rule.
            	        	PushFollow(FOLLOW_unconnected_drive_directive_in_directive8508);
            	        	unconnected_drive_directive158 = unconnected_drive_directive();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, unconnected_drive_directive158.Tree);
            	        
            	        }
            	        break;
            	    case 13 :
            	        // nounconnected_drive_directive
            	        {
            	        	PushFollow(FOLLOW_nounconnected_drive_directive_in_directive8513);
            	        	nounconnected_drive_directive159 = nounconnected_drive_directive();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, nounconnected_drive_directive159.Tree);
            	        
            	        }
            	        break;
            	
            	}
            
            
            }
            
            // LT(-1) is the most recently consumed token, the last one matched by the chosen
            // subrule, which makes Stop an inclusive bound.
            retval.Stop = input.LT(-1);
    
            // Post-processing is skipped while backtracking because no tree was built on that
            // pass.
            if ( (state.backtracking==0) )
    	    {	
            	// For a one-token alternative such as endif, the nil root ends up with one child
            	// and collapses to that child. For define, whose tree is itself a flat list,
            	// AddChild splices in its children, so the nil root remains with several children.
            	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			// This records the token span Start..Stop on the finished tree, so later consumers
    			// can map nodes back to the source tokens.
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
    		
    	    }
        }
        
            catch (RecognitionException e) 
    	{
            // ReportError emits the diagnostic. Recover then consumes tokens until it reaches one
            // that the current follow sets allow, so parsing can resume after the bad directive.
            ReportError(e);
            Recover(input, e);
    	// The error node spans from the rule's first token to the last token Recover consumed, and
    	// it replaces any partial tree. Stop is left unset on this path because its assignment
    	// sits inside the try block.
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        
        }
        // The same retval object is returned after success, early failure or recovery.
        return retval;
    }
    // $ANTLR end "directive"
    
    public class define_directive_return : ParserRuleReturnScope
    {
        /// <summary>
        /// This holds the rule's tree. Start and Stop come from ParserRuleReturnScope.
        /// </summary>
        object tree;
        override public object Tree 
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "define_directive"
    // define_directive : '`define' IDENTIFIER expression ;
    public VerilogParser.define_directive_return define_directive()
    {   
        VerilogParser.define_directive_return retval = new VerilogParser.define_directive_return();
        retval.Start = input.LT(1);
        object root_0 = null;
    
        IToken char_literal160 = default(IToken);
        IToken IDENTIFIER161 = default(IToken);
        VerilogParser.expression_return expression162 = default(VerilogParser.expression_return);
    
    
        object char_literal160_tree=null;
        object IDENTIFIER161_tree=null;
    
        try 
    	{
            // ( '`define' IDENTIFIER expression )
            // '`define' IDENTIFIER expression
            {
            	// The nil root collects the keyword, the name and the expression as siblings.
            	root_0 = (object)adaptor.GetNilNode();
            
            	// Match consumes the next token if its type is 179, the leading keyword in the
            	// rule comment. On a mismatch outside backtracking it either recovers in place or
            	// throws a RecognitionException that the handler below catches; inside
            	// backtracking it sets state.failed.
            	char_literal160=(IToken)Match(input,179,FOLLOW_179_in_define_directive8525); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{char_literal160_tree = (object)adaptor.Create(char_literal160);
            		adaptor.AddChild(root_0, char_literal160_tree);
            	}
            	// Only the IDENTIFIER token type is accepted for the name. An ESCAPED_IDENTIFIER,
            	// which include_directive admits through the identifier rule, does not match here.
            	IDENTIFIER161=(IToken)Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_define_directive8527); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{IDENTIFIER161_tree = (object)adaptor.Create(IDENTIFIER161);
            		adaptor.AddChild(root_0, IDENTIFIER161_tree);
            	}
            	// The body must parse as a full expression through the expression rule, so a body
            	// that is not an expression fails at this point. Any tokens after the expression
            	// are left for the caller.
            	PushFollow(FOLLOW_expression_in_define_directive8529);
            	expression162 = expression();
            	state.followingStackPointer--;
            	if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expression162.Tree);
            
            }
            
            retval.Stop = input.LT(-1);
    
            if ( (state.backtracking==0) )
    	    {	
            	// With three or more children the nil root is kept, and RulePostProcessing returns
            	// it as it is.
            	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
    		
    	    }
        }
        
            catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        
        }
        return retval;
    }
    // $ANTLR end "define_directive"
    
    public class include_directive_return : ParserRuleReturnScope
    {
        /// <summary>
        /// This scope holds the tree built by include_directive; Start and Stop are inherited.
        /// </summary>
        object tree;
        override public object Tree 
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "include_directive"
    // include_directive : '`include' ( identifier | STRING ) ;
    public VerilogParser.include_directive_return include_directive()
    {   
        VerilogParser.include_directive_return retval = new VerilogParser.include_directive_return();
        retval.Start = input.LT(1);
        object root_0 = null;
    
        IToken char_literal163 = default(IToken);
        IToken STRING165 = default(IToken);
        VerilogParser.identifier_return identifier164 = default(VerilogParser.identifier_return);
    
    
        object char_literal163_tree=null;
        object STRING165_tree=null;
    
        try 
    	{
            // ( '`include' ( identifier | STRING ) )
            // '`include' ( identifier | STRING )
            {
            	root_0 = (object)adaptor.GetNilNode();
            
            	// Token type 180 is the leading keyword of this rule, matched and consumed before
            	// the operand is examined.
            	char_literal163=(IToken)Match(input,180,FOLLOW_180_in_include_directive8540); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{char_literal163_tree = (object)adaptor.Create(char_literal163);
            		adaptor.AddChild(root_0, char_literal163_tree);
            	}
            	// ( identifier | STRING )
            	int alt73 = 2;
            	// One token of lookahead decides the branch. LA returns the type of the next token
            	// without consuming it.
            	int LA73_0 = input.LA(1);
            	
            	// Both identifier token forms route to the identifier rule, which handles the
            	// escaped form as well.
            	if ( (LA73_0 == IDENTIFIER || LA73_0 == ESCAPED_IDENTIFIER) )
            	{
            	    alt73 = 1;
            	}
            	else if ( (LA73_0 == STRING) )
            	{
            	    alt73 = 2;
            	}
            	else 
            	{
            	    // While speculating, a dead end is signalled through state.failed, so the
            	    // enclosing attempt can back out without an exception.
            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	    // Outside backtracking, this exception carries the decision and state numbers.
            	    // This rule's own handler below catches it, reports it and builds an error
            	    // node.
            	    NoViableAltException nvae_d73s0 =
            	        new NoViableAltException("", 162, 0, input);
            	
            	    throw nvae_d73s0;
            	}
            	switch (alt73) 
            	{
            	    case 1 :
            	        // identifier
            	        {
            	        	PushFollow(FOLLOW_identifier_in_include_directive8544);
            	        	// The identifier subrule runs with its own follow set pushed and
            	        	// popped around the call, the same way directive calls its
            	        	// alternatives.
            	        	identifier164 = identifier();
            	        	state.followingStackPointer--;
            	        	if (state.failed) 
            	    	    {
            	    	    	return retval;
            	    	    }
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, identifier164.Tree);
            	        
            	        }
            	        break;
            	    case 2 :
            	        // STRING
            	        {
            	        	// The STRING token is matched directly. `include "defs.vh" therefore
            	        	// gives a nil root with two children: the keyword node and the string
            	        	// token node.
            	        	STRING165=(IToken)Match(input,STRING,FOLLOW_STRING_in_include_directive8548); if (state.failed) 
            	        	{
            	        		return retval;
            	        	}
            	        	if ( state.backtracking == 0 )
            	        	{STRING165_tree = (object)adaptor.Create(STRING165);
            	        		adaptor.AddChild(root_0, STRING165_tree);
            	        	}
            	        
            	        }
            	        break;
            	
            	}
            
            
            }
            
            retval.Stop = input.LT(-1);
    
            if ( (state.backtracking==0) )
    	    {	
            	// Two children keep the nil root, so include_directive returns a flat pair rather
            	// than a single node.
            	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
    		
    	    }
        }
        
            catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        
        }
        return retval;
    }
    // $ANTLR end "include_directive"
    
    public class undef_directive_return : ParserRuleReturnScope
    {
        /// <summary>
        /// This scope holds the tree built by undef_directive.
        /// </summary>
        object tree;
        override public object Tree 
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "undef_directive"
    // undef_directive : '`undef' IDENTIFIER ;
    public VerilogParser.undef_directive_return undef_directive()
    {   
        VerilogParser.undef_directive_return retval = new VerilogParser.undef_directive_return();
        retval.Start = input.LT(1);
        object root_0 = null;
    
        IToken char_literal166 = default(IToken);
        IToken IDENTIFIER167 = default(IToken);
    
        object char_literal166_tree=null;
        object IDENTIFIER167_tree=null;
    
        try 
    	{
            // ( '`undef' IDENTIFIER )
            // '`undef' IDENTIFIER
            {
            	root_0 = (object)adaptor.GetNilNode();
            
            	// Token type 181 opens the rule. If it is missing outside backtracking, the catch
            	// below turns the whole rule into an error node.
            	char_literal166=(IToken)Match(input,181,FOLLOW_181_in_undef_directive8561); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{char_literal166_tree = (object)adaptor.Create(char_literal166);
            		adaptor.AddChild(root_0, char_literal166_tree);
            	}
            	// Only a plain IDENTIFIER is accepted as the macro name, the same as in
            	// define_directive.
            	IDENTIFIER167=(IToken)Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_undef_directive8563); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{IDENTIFIER167_tree = (object)adaptor.Create(IDENTIFIER167);
            		adaptor.AddChild(root_0, IDENTIFIER167_tree);
            	}
            
            }
            
            retval.Stop = input.LT(-1);
    
            if ( (state.backtracking==0) )
    	    {	
            	// `undef FOO yields a nil root with two children, the keyword node and FOO. That
            	// pair is what directive splices into its own root.
            	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
    		
    	    }
        }
        
            catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        
        }
        return retval;
    }
    // $ANTLR end "undef_directive"
    
    public class ifdef_directive_return : ParserRuleReturnScope
    {
        /// <summary>
        /// This scope holds the tree built by ifdef_directive.
        /// </summary>
        object tree;
        override public object Tree 
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "ifdef_directive"
    // ifdef_directive : '`ifdef' IDENTIFIER ;
    public VerilogParser.ifdef_directive_return ifdef_directive()
    {   
        VerilogParser.ifdef_directive_return retval = new VerilogParser.ifdef_directive_return();
        retval.Start = input.LT(1);
        object root_0 = null;
    
        IToken char_literal168 = default(IToken);
        IToken IDENTIFIER169 = default(IToken);
    
        object char_literal168_tree=null;
        object IDENTIFIER169_tree=null;
    
        try 
    	{
            // ( '`ifdef' IDENTIFIER )
            // '`ifdef' IDENTIFIER
            {
            	root_0 = (object)adaptor.GetNilNode();
            
            	// Token type 182 opens the rule. The condition that follows is a single name, not
            	// an expression.
            	char_literal168=(IToken)Match(input,182,FOLLOW_182_in_ifdef_directive8574); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{char_literal168_tree = (object)adaptor.Create(char_literal168);
            		adaptor.AddChild(root_0, char_literal168_tree);
            	}
            	// The name is only recorded as a node. The rule does not look it up or track which
            	// macros are defined.
            	IDENTIFIER169=(IToken)Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_ifdef_directive8577); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{IDENTIFIER169_tree = (object)adaptor.Create(IDENTIFIER169);
            		adaptor.AddChild(root_0, IDENTIFIER169_tree);
            	}
            
            }
            
            retval.Stop = input.LT(-1);
    
            if ( (state.backtracking==0) )
    	    {	
            	// This produces a flat two-node result, the keyword followed by the tested name.
            	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
    		
    	    }
        }
        
            catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        
        }
        return retval;
    }
    // $ANTLR end "ifdef_directive"
    
    public class ifndef_directive_return : ParserRuleReturnScope
    {
        /// <summary>
        /// This scope holds the tree built by ifndef_directive.
        /// </summary>
        object tree;
        override public object Tree 
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "ifndef_directive"
    // ifndef_directive : '`ifndef' IDENTIFIER ;
    public VerilogParser.ifndef_directive_return ifndef_directive()
    {   
        VerilogParser.ifndef_directive_return retval = new VerilogParser.ifndef_directive_return();
        retval.Start = input.LT(1);
        object root_0 = null;
    
        IToken char_literal170 = default(IToken);
        IToken IDENTIFIER171 = default(IToken);
    
        object char_literal170_tree=null;
        object IDENTIFIER171_tree=null;
    
        try 
    	{
            // ( '`ifndef' IDENTIFIER )
            // '`ifndef' IDENTIFIER
            {
            	root_0 = (object)adaptor.GetNilNode();
            
            	// This matches the same shape as ifdef_directive, with token type 183 as the
            	// keyword. Only the keyword node tells the two apart in the resulting tree.
            	char_literal170=(IToken)Match(input,183,FOLLOW_183_in_ifndef_directive8587); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{char_literal170_tree = (object)adaptor.Create(char_literal170);
            		adaptor.AddChild(root_0, char_literal170_tree);
            	}
            	// An ESCAPED_IDENTIFIER does not match here; only IDENTIFIER does.
            	IDENTIFIER171=(IToken)Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_ifndef_directive8590); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{IDENTIFIER171_tree = (object)adaptor.Create(IDENTIFIER171);
            		adaptor.AddChild(root_0, IDENTIFIER171_tree);
            	}
            
            }
            
            retval.Stop = input.LT(-1);
    
            if ( (state.backtracking==0) )
    	    {	
            	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
    		
    	    }
        }
        
            catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        
        }
        return retval;
    }
    // $ANTLR end "ifndef_directive"
    
    public class else_directive_return : ParserRuleReturnScope
    {
        /// <summary>
        /// This scope holds the tree built by else_directive.
        /// </summary>
        object tree;
        override public object Tree 
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "else_directive"
    // else_directive : '`else' ;
    public VerilogParser.else_directive_return else_directive()
    {   
        VerilogParser.else_directive_return retval = new VerilogParser.else_directive_return();
        retval.Start = input.LT(1);
        object root_0 = null;
    
        IToken char_literal172 = default(IToken);
    
        object char_literal172_tree=null;
    
        try 
    	{
            // ( '`else' )
            // '`else'
            {
            	root_0 = (object)adaptor.GetNilNode();
            
            	// This is the rule's only token. With one child, RulePostProcessing below turns
            	// the tree into this keyword node alone.
            	char_literal172=(IToken)Match(input,184,FOLLOW_184_in_else_directive8602); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{char_literal172_tree = (object)adaptor.Create(char_literal172);
            		adaptor.AddChild(root_0, char_literal172_tree);
            	}
            
            }
            
            retval.Stop = input.LT(-1);
    
            if ( (state.backtracking==0) )
    	    {	
            	// The nil root collapses to the single keyword node, so directive receives a plain
            	// node rather than a list.
            	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
    		
    	    }
        }
        
            catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        
        }
        return retval;
    }
    // $ANTLR end "else_directive"
    
    public class elsif_directive_return : ParserRuleReturnScope
    {
        /// <summary>
        /// This scope holds the tree built by elsif_directive.
        /// </summary>
        object tree;
        override public object Tree 
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "elsif_directive"
    // elsif_directive : '`elsif' IDENTIFIER ;
    public VerilogParser.elsif_directive_return elsif_directive()
    {   
        VerilogParser.elsif_directive_return retval = new VerilogParser.elsif_directive_return();
        retval.Start = input.LT(1);
        object root_0 = null;
    
        IToken char_literal173 = default(IToken);
        IToken IDENTIFIER174 = default(IToken);
    
        object char_literal173_tree=null;
        object IDENTIFIER174_tree=null;
    
        try 
    	{
            // ( '`elsif' IDENTIFIER )
            // '`elsif' IDENTIFIER
            {
            	root_0 = (object)adaptor.GetNilNode();
            
            	// Token type 185 opens the rule. Like ifdef, elsif takes one identifier rather
            	// than an expression.
            	char_literal173=(IToken)Match(input,185,FOLLOW_185_in_elsif_directive8614); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{char_literal173_tree = (object)adaptor.Create(char_literal173);
            		adaptor.AddChild(root_0, char_literal173_tree);
            	}
            	// The result is a nil root with two children, the keyword node and the name.
            	IDENTIFIER174=(IToken)Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_elsif_directive8617); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{IDENTIFIER174_tree = (object)adaptor.Create(IDENTIFIER174);
            		adaptor.AddChild(root_0, IDENTIFIER174_tree);
            	}
            
            }
            
            retval.Stop = input.LT(-1);
    
            if ( (state.backtracking==0) )
    	    {	
            	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
    		
    	    }
        }
        
            catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        
        }
        return retval;
    }
    // $ANTLR end "elsif_directive"
    
    public class endif_directive_return : ParserRuleReturnScope
    {
        /// <summary>
        /// This scope holds the tree built by endif_directive.
        /// </summary>
        object tree;
        override public object Tree 
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "endif_directive"
    // endif_directive : '`endif' ;
    public VerilogParser.endif_directive_return endif_directive()
    {   
        VerilogParser.endif_directive_return retval = new VerilogParser.endif_directive_return();
        retval.Start = input.LT(1);
        object root_0 = null;
    
        IToken char_literal175 = default(IToken);
    
        object char_literal175_tree=null;
    
        try 
    	{
            // ( '`endif' )
            // '`endif'
            {
            	root_0 = (object)adaptor.GetNilNode();
            
            	// The whole rule is this one keyword token of type 186, so Start and Stop end up
            	// as the same token.
            	char_literal175=(IToken)Match(input,186,FOLLOW_186_in_endif_directive8627); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{char_literal175_tree = (object)adaptor.Create(char_literal175);
            		adaptor.AddChild(root_0, char_literal175_tree);
            	}
            
            }
            
            retval.Stop = input.LT(-1);
    
            if ( (state.backtracking==0) )
    	    {	
            	// With a single child, the tree collapses to the endif keyword node.
            	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
    		
    	    }
        }
        
            catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        
        }
        return retval;
    }
    // $ANTLR end "endif_directive"
    
    public class resetall_directive_return : ParserRuleReturnScope
    {
        /// <summary>
        /// This scope holds the tree built by resetall_directive.
        /// </summary>
        object tree;
        override public object Tree 
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "resetall_directive"
    // resetall_directive : '`resetall' ;
    public VerilogParser.resetall_directive_return resetall_directive()
    {   
        VerilogParser.resetall_directive_return retval = new VerilogParser.resetall_directive_return();
        retval.Start = input.LT(1);
        object root_0 = null;
    
        IToken char_literal176 = default(IToken);
    
        object char_literal176_tree=null;
    
        try 
    	{
            // ( '`resetall' )
            // '`resetall'
            {
            	root_0 = (object)adaptor.GetNilNode();
            
            	// The whole rule is this one keyword token of type 187. It takes no operands, so
            	// the result is a single node.
            	char_literal176=(IToken)Match(input,187,FOLLOW_187_in_resetall_directive8637); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{char_literal176_tree = (object)adaptor.Create(char_literal176);
            		adaptor.AddChild(root_0, char_literal176_tree);
            	}
            
            }
            
            retval.Stop = input.LT(-1);
    
            if ( (state.backtracking==0) )
    	    {	
            	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
    		
    	    }
        }
        
            catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input, e);
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        
        }
        return retval;
    }
    // $ANTLR end "resetall_directive"
    
    public class line_directive_return : ParserRuleReturnScope
    {
        /// <summary>
        /// This scope holds the tree built by line_directive.
        /// </summary>
        object tree;
        override public object Tree 
        {
        	get { return tree; }
        	set { tree = (object) value; }
        }
    };
    
    // $ANTLR start "line_directive"
    // line_directive : '`line' NUMBER IDENTIFIER NUMBER ;
    public VerilogParser.line_directive_return line_directive()
    {   
        VerilogParser.line_directive_return retval = new VerilogParser.line_directive_return();
        retval.Start = input.LT(1);
        object root_0 = null;
    
        IToken char_literal177 = default(IToken);
        IToken NUMBER178 = default(IToken);
        IToken IDENTIFIER179 = default(IToken);
        IToken NUMBER180 = default(IToken);
    
        object char_literal177_tree=null;
        object NUMBER178_tree=null;
        object IDENTIFIER179_tree=null;
        object NUMBER180_tree=null;
    
        try 
    	{
            // ( '`line' NUMBER IDENTIFIER NUMBER )
            // '`line' NUMBER IDENTIFIER NUMBER
            {
            	root_0 = (object)adaptor.GetNilNode();
            
            	// Token type 188 opens the rule, followed by exactly three operands in a fixed
            	// order.
            	char_literal177=(IToken)Match(input,188,FOLLOW_188_in_line_directive8647); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{char_literal177_tree = (object)adaptor.Create(char_literal177);
            		adaptor.AddChild(root_0, char_literal177_tree);
            	}
            	// The first operand must be a NUMBER token. The tokens are matched strictly in
            	// sequence, with no lookahead decision in this rule.
            	NUMBER178=(IToken)Match(input,NUMBER,FOLLOW_NUMBER_in_line_directive8649); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{NUMBER178_tree = (object)adaptor.Create(NUMBER178);
            		adaptor.AddChild(root_0, NUMBER178_tree);
            	}
            	// The middle operand must be an IDENTIFIER token; a STRING token in this position
            	// does not match.
            	IDENTIFIER179=(IToken)Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_line_directive8651); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{IDENTIFIER179_tree = (object)adaptor.Create(IDENTIFIER179);
            		adaptor.AddChild(root_0, IDENTIFIER179_tree);
            	}
            	NUMBER180=(IToken)Match(input,NUMBER,FOLLOW_NUMBER_in_line_directive8653); if (state.failed) 
            	{
            		return retval;
            	}
            	if ( state.backtracking == 0 )
            	{NUMBER180_tree = (object)adaptor.Create(NUMBER180);
            		adaptor.AddChild(root_0, NUMBER180_tree);
            	}
            
            }
            
            // Stop is the final NUMBER, so the span covers all four tokens of the directive.
            retval.Stop = input.LT(-1);
    
            if ( (state.backtracking==0) )
    	    {	
            	// Four children keep the nil root, and directive splices all four into its own
            	// root.
            	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
    		
    	    }
        }
        
            catch (RecognitionException e) 
    	{
            ReportError(e);
            Recover(input, e);
    	// After recovery, whatever part of the directive was matched is discarded in favour of a
    	// single error node spanning from Start.
    	retval.Tree = (object)adaptor.ErrorNode(input, retval.Start, input.LT(-1), e);
        
        }
        // Callers use this result only after checking state.failed, as directive does after each
        // call.
        return retval;
    }
    // $ANTLR end "line_directive"
}
