/*
 * Recognizes one of seven statement forms. The first token picks the form: token types 166 through
 * 172 map to alternatives 1 through 7. Each form is a leading literal token, a token type 5, a
 * comma-separated argument list, a token type 7 and a closing token type 4. The arguments come
 * from calls to timing_check_event, controlled_timing_check_event, timing_check_limit, expression
 * and notify_register, and each form ends with a comma-led group chosen by one token of lookahead.
 * When not backtracking, every matched token and every sub-rule tree is appended in input order to
 * a single nil root, so the result is a flat list that keeps the punctuation. While
 * state.backtracking is above zero no tree is built and failures are signalled through
 * state.failed; otherwise recognition errors are reported, recovered from and replaced by an error
 * node.
 */
using Antlr.Runtime;

public partial class VerilogParser : Parser {
    /// <summary>
    /// Returns a rule result whose Start and Stop bracket the consumed tokens and whose Tree is the
    /// flat child list. On a speculative failure the method returns early with Tree not assigned
    /// here and possibly some input consumed, so callers must look at state.failed before using the
    /// result.
    /// </summary>
    public VerilogParser.system_timing_check_return system_timing_check()
    {
        // The result is created before anything is consumed, so even the early failure returns
        // hand back an object. Start is fixed at LT(1) here so that the success path and the catch
        // both measure the span from the statement's first token.
        VerilogParser.system_timing_check_return retval = new VerilogParser.system_timing_check_return();
        retval.Start = this.input.LT(1);
        // This nil root collects the flat child list. It stays null when no alternative is
        // entered, which happens only when the lookahead switch returns early or throws.
        object root_0 = null;
        // These hold the matched tokens, one for each token position of each alternative. Each is
        // assigned only inside the case that matches it, so at most one alternative's set is ever
        // non-null.
        Antlr.Runtime.IToken string_literal391 = null;
        Antlr.Runtime.IToken LPAREN392 = null;
        Antlr.Runtime.IToken COMMA394 = null;
        Antlr.Runtime.IToken COMMA396 = null;
        Antlr.Runtime.IToken COMMA398 = null;
        Antlr.Runtime.IToken RPAREN400 = null;
        Antlr.Runtime.IToken SEMI401 = null;
        Antlr.Runtime.IToken string_literal402 = null;
        Antlr.Runtime.IToken LPAREN403 = null;
        Antlr.Runtime.IToken COMMA405 = null;
        Antlr.Runtime.IToken COMMA407 = null;
        Antlr.Runtime.IToken COMMA409 = null;
        Antlr.Runtime.IToken RPAREN411 = null;
        Antlr.Runtime.IToken SEMI412 = null;
        Antlr.Runtime.IToken string_literal413 = null;
        Antlr.Runtime.IToken LPAREN414 = null;
        Antlr.Runtime.IToken COMMA416 = null;
        Antlr.Runtime.IToken COMMA418 = null;
        Antlr.Runtime.IToken RPAREN420 = null;
        Antlr.Runtime.IToken SEMI421 = null;
        Antlr.Runtime.IToken string_literal422 = null;
        Antlr.Runtime.IToken LPAREN423 = null;
        Antlr.Runtime.IToken COMMA425 = null;
        Antlr.Runtime.IToken COMMA427 = null;
        Antlr.Runtime.IToken COMMA429 = null;
        Antlr.Runtime.IToken RPAREN431 = null;
        Antlr.Runtime.IToken SEMI432 = null;
        Antlr.Runtime.IToken string_literal433 = null;
        Antlr.Runtime.IToken LPAREN434 = null;
        Antlr.Runtime.IToken COMMA436 = null;
        Antlr.Runtime.IToken COMMA438 = null;
        Antlr.Runtime.IToken COMMA440 = null;
        Antlr.Runtime.IToken RPAREN442 = null;
        Antlr.Runtime.IToken SEMI443 = null;
        Antlr.Runtime.IToken string_literal444 = null;
        Antlr.Runtime.IToken LPAREN445 = null;
        Antlr.Runtime.IToken COMMA447 = null;
        Antlr.Runtime.IToken COMMA449 = null;
        Antlr.Runtime.IToken COMMA451 = null;
        Antlr.Runtime.IToken RPAREN453 = null;
        Antlr.Runtime.IToken SEMI454 = null;
        Antlr.Runtime.IToken string_literal455 = null;
        Antlr.Runtime.IToken LPAREN456 = null;
        Antlr.Runtime.IToken COMMA458 = null;
        Antlr.Runtime.IToken COMMA460 = null;
        Antlr.Runtime.IToken COMMA462 = null;
        Antlr.Runtime.IToken COMMA464 = null;
        Antlr.Runtime.IToken RPAREN466 = null;
        Antlr.Runtime.IToken SEMI467 = null;
        // These hold the sub-rule results. Each result's Tree is appended to root_0 as soon as its
        // call returns, unless the parser is backtracking.
        VerilogParser.timing_check_event_return timing_check_event393 = null;
        VerilogParser.timing_check_event_return timing_check_event395 = null;
        VerilogParser.timing_check_limit_return timing_check_limit397 = null;
        VerilogParser.notify_register_return notify_register399 = null;
        VerilogParser.timing_check_event_return timing_check_event404 = null;
        VerilogParser.timing_check_event_return timing_check_event406 = null;
        VerilogParser.timing_check_limit_return timing_check_limit408 = null;
        VerilogParser.notify_register_return notify_register410 = null;
        VerilogParser.controlled_timing_check_event_return controlled_timing_check_event415 = null;
        VerilogParser.timing_check_limit_return timing_check_limit417 = null;
        VerilogParser.notify_register_return notify_register419 = null;
        VerilogParser.controlled_timing_check_event_return controlled_timing_check_event424 = null;
        VerilogParser.timing_check_limit_return timing_check_limit426 = null;
        VerilogParser.expression_return expression428 = null;
        VerilogParser.notify_register_return notify_register430 = null;
        VerilogParser.timing_check_event_return timing_check_event435 = null;
        VerilogParser.timing_check_event_return timing_check_event437 = null;
        VerilogParser.timing_check_limit_return timing_check_limit439 = null;
        VerilogParser.notify_register_return notify_register441 = null;
        VerilogParser.controlled_timing_check_event_return controlled_timing_check_event446 = null;
        VerilogParser.timing_check_event_return timing_check_event448 = null;
        VerilogParser.timing_check_limit_return timing_check_limit450 = null;
        VerilogParser.notify_register_return notify_register452 = null;
        VerilogParser.timing_check_event_return timing_check_event457 = null;
        VerilogParser.timing_check_event_return timing_check_event459 = null;
        VerilogParser.timing_check_limit_return timing_check_limit461 = null;
        VerilogParser.timing_check_limit_return timing_check_limit463 = null;
        VerilogParser.notify_register_return notify_register465 = null;
        // These hold nodes made from the matched tokens by adaptor.Create. Each exists only so its
        // node can be attached to root_0, and all of them stay null while backtracking.
        object string_literal391_tree = null;
        object LPAREN392_tree = null;
        object COMMA394_tree = null;
        object COMMA396_tree = null;
        object COMMA398_tree = null;
        object RPAREN400_tree = null;
        object SEMI401_tree = null;
        object string_literal402_tree = null;
        object LPAREN403_tree = null;
        object COMMA405_tree = null;
        object COMMA407_tree = null;
        object COMMA409_tree = null;
        object RPAREN411_tree = null;
        object SEMI412_tree = null;
        object string_literal413_tree = null;
        object LPAREN414_tree = null;
        object COMMA416_tree = null;
        object COMMA418_tree = null;
        object RPAREN420_tree = null;
        object SEMI421_tree = null;
        object string_literal422_tree = null;
        object LPAREN423_tree = null;
        object COMMA425_tree = null;
        object COMMA427_tree = null;
        object COMMA429_tree = null;
        object RPAREN431_tree = null;
        object SEMI432_tree = null;
        object string_literal433_tree = null;
        object LPAREN434_tree = null;
        object COMMA436_tree = null;
        object COMMA438_tree = null;
        object COMMA440_tree = null;
        object RPAREN442_tree = null;
        object SEMI443_tree = null;
        object string_literal444_tree = null;
        object LPAREN445_tree = null;
        object COMMA447_tree = null;
        object COMMA449_tree = null;
        object COMMA451_tree = null;
        object RPAREN453_tree = null;
        object SEMI454_tree = null;
        object string_literal455_tree = null;
        object LPAREN456_tree = null;
        object COMMA458_tree = null;
        object COMMA460_tree = null;
        object COMMA462_tree = null;
        object COMMA464_tree = null;
        object RPAREN466_tree = null;
        object SEMI467_tree = null;
        // alt57 holds the chosen top-level alternative, 1 to 7. alt58 through alt64 each hold one
        // alternative's optional-group decision: 1 means the comma-led group is present and 2
        // means it is skipped.
        int alt57;
        // This exception is raised when the first token fits none of the seven alternatives
        // outside backtracking. Because it is a RecognitionException, it is handled by the catch
        // at the end of this method.
        Antlr.Runtime.NoViableAltException nvae;
        int alt58;
        int alt59;
        int alt60;
        int alt61;
        int alt62;
        int alt63;
        int alt64;
        // Every call that can raise a RecognitionException sits inside this try, including the
        // explicit throw for an unknown leading token. One catch therefore handles every
        // non-speculative error path.
        try
        {
          // A single token of lookahead decides the alternative, and no further token is
          // inspected. The seven forms are told apart by their first token alone; for example, a
          // statement starting with type 169 takes alternative 4.
          alt57 = 7;
          switch (this.input.LA(1))
          {
            case 166:
              alt57 = 1;
              break;
            case 167:
              alt57 = 2;
              break;
            case 168:
              alt57 = 3;
              break;
            case 169:
              alt57 = 4;
              break;
            case 170:
              alt57 = 5;
              break;
            case 171:
              alt57 = 6;
              break;
            case 172:
              alt57 = 7;
              break;
            default:
              // While speculating, an unknown first token only marks the attempt as failed and
              // returns. No input has been consumed and no exception is raised, so the caller can
              // try another path.
              if (this.state.backtracking > 0)
              {
                this.state.failed = true;
                return retval;
              }
              // Outside backtracking the mismatch is an error. The decision and state numbers
              // passed here go into the exception for error reporting, and the catch below reports
              // it and builds an error node.
              nvae = new Antlr.Runtime.NoViableAltException("", 129, 0, this.input);
              throw nvae;
          }
          // With the alternative fixed, exactly one case runs. None of the cases re-checks the
          // leading token type before matching it; each relies on the lookahead decision above.
          switch (alt57)
          {
            case 1:
              // Alternative 1 reads token 166, type 5, an event, a comma, an event, a comma, a
              // limit, an optional comma and notify register, then type 7 and type 4. Each
              // alternative starts from a fresh nil root, so its tokens and sub-trees become
              // siblings rather than nesting under the leading token.
              root_0 = this.adaptor.GetNilNode();
              // Match consumes the token only when LA(1) has the expected type, and the FOLLOW set
              // passed with it is used by the runtime's recovery. The failed check after every
              // Match or sub-rule call lets a speculative mismatch unwind without exceptions,
              // leaving later steps unrun.
              string_literal391 = (Antlr.Runtime.IToken)this.Match(this.input, 166, VerilogParser.FOLLOW_166_in_system_timing_check5645);
              if (this.state.failed) return retval;
              // Nodes are created and attached only at backtracking level 0. Speculative passes
              // over this rule therefore build no tree, and the real pass builds it exactly once.
              if (this.state.backtracking == 0)
              {
                string_literal391_tree = this.adaptor.Create(string_literal391);
                this.adaptor.AddChild(root_0, string_literal391_tree);
              }
              // Token type 5 must follow the leading token directly. As with every Match here, the
              // returned token is kept so a node can be made from it just below.
              LPAREN392 = (Antlr.Runtime.IToken)this.Match(this.input, 5, VerilogParser.FOLLOW_LPAREN_in_system_timing_check5647);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                LPAREN392_tree = this.adaptor.Create(LPAREN392);
                this.adaptor.AddChild(root_0, LPAREN392_tree);
              }
              // PushFollow before each sub-rule call and followingStackPointer-- after it keep the
              // follow stack balanced. The pop comes before the failed check, so an early return
              // still leaves the stack as it was found.
              this.PushFollow(VerilogParser.FOLLOW_timing_check_event_in_system_timing_check5649);
              timing_check_event393 = this.timing_check_event();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              // The sub-rule's Tree is appended as a single child, so whatever structure
              // timing_check_event built stays nested under root_0 instead of being flattened into
              // it.
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_event393.Tree);
              COMMA394 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5651);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA394_tree = this.adaptor.Create(COMMA394);
                this.adaptor.AddChild(root_0, COMMA394_tree);
              }
              // The second event is parsed by the same rule as the first, so only its position in
              // the list distinguishes the two.
              this.PushFollow(VerilogParser.FOLLOW_timing_check_event_in_system_timing_check5653);
              timing_check_event395 = this.timing_check_event();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_event395.Tree);
              COMMA396 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5655);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA396_tree = this.adaptor.Create(COMMA396);
                this.adaptor.AddChild(root_0, COMMA396_tree);
              }
              // The limit comes after the second comma, and its tree is attached as one child in
              // the same way as the events.
              this.PushFollow(VerilogParser.FOLLOW_timing_check_limit_in_system_timing_check5669);
              timing_check_limit397 = this.timing_check_limit();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_limit397.Tree);
              // A comma (type 6) right after the limit means a notify_register follows. Any other
              // token, such as the closing type 7, leaves alt58 at 2 and goes straight to the
              // closing match. Because only the comma is checked, a comma followed by something
              // else fails inside notify_register, not here.
              alt58 = 2;
              if (this.input.LA(1) == 6)
                alt58 = 1;
              switch (alt58)
              {
                case 1:
                  COMMA398 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5673);
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                  {
                    COMMA398_tree = this.adaptor.Create(COMMA398);
                    this.adaptor.AddChild(root_0, COMMA398_tree);
                  }
                  this.PushFollow(VerilogParser.FOLLOW_notify_register_in_system_timing_check5675);
                  notify_register399 = this.notify_register();
                  this.state.followingStackPointer--;
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                    this.adaptor.AddChild(root_0, notify_register399.Tree);
                  break;
              }
              // The closing type 7 and type 4 end every alternative, and both are kept as tree
              // children. For example, 166, type 5, e1, comma, e2, comma, lim, type 7, type 4
              // gives root_0 nine children; a comma and notify register before type 7 make eleven.
              RPAREN400 = (Antlr.Runtime.IToken)this.Match(this.input, 7, VerilogParser.FOLLOW_RPAREN_in_system_timing_check5680);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                RPAREN400_tree = this.adaptor.Create(RPAREN400);
                this.adaptor.AddChild(root_0, RPAREN400_tree);
              }
              SEMI401 = (Antlr.Runtime.IToken)this.Match(this.input, 4, VerilogParser.FOLLOW_SEMI_in_system_timing_check5682);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                SEMI401_tree = this.adaptor.Create(SEMI401);
                this.adaptor.AddChild(root_0, SEMI401_tree);
              }
              break;
            case 2:
              // Alternative 2 has alternative 1's shape, led by token type 167 instead of 166: two
              // events, a limit, then the optional comma and notify register.
              root_0 = this.adaptor.GetNilNode();
              string_literal402 = (Antlr.Runtime.IToken)this.Match(this.input, 167, VerilogParser.FOLLOW_167_in_system_timing_check5694);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                string_literal402_tree = this.adaptor.Create(string_literal402);
                this.adaptor.AddChild(root_0, string_literal402_tree);
              }
              LPAREN403 = (Antlr.Runtime.IToken)this.Match(this.input, 5, VerilogParser.FOLLOW_LPAREN_in_system_timing_check5696);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                LPAREN403_tree = this.adaptor.Create(LPAREN403);
                this.adaptor.AddChild(root_0, LPAREN403_tree);
              }
              // As in alternative 1, both event arguments come from timing_check_event, with the
              // follow set pushed and popped around each call.
              this.PushFollow(VerilogParser.FOLLOW_timing_check_event_in_system_timing_check5698);
              timing_check_event404 = this.timing_check_event();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_event404.Tree);
              COMMA405 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5700);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA405_tree = this.adaptor.Create(COMMA405);
                this.adaptor.AddChild(root_0, COMMA405_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_timing_check_event_in_system_timing_check5702);
              timing_check_event406 = this.timing_check_event();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_event406.Tree);
              COMMA407 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5704);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA407_tree = this.adaptor.Create(COMMA407);
                this.adaptor.AddChild(root_0, COMMA407_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_timing_check_limit_in_system_timing_check5718);
              timing_check_limit408 = this.timing_check_limit();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_limit408.Tree);
              // A comma after the limit commits to the notify register. It is the only token
              // checked, so once that comma is consumed there is no way back to the closing
              // parenthesis.
              alt59 = 2;
              if (this.input.LA(1) == 6)
                alt59 = 1;
              switch (alt59)
              {
                case 1:
                  COMMA409 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5722);
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                  {
                    COMMA409_tree = this.adaptor.Create(COMMA409);
                    this.adaptor.AddChild(root_0, COMMA409_tree);
                  }
                  this.PushFollow(VerilogParser.FOLLOW_notify_register_in_system_timing_check5724);
                  notify_register410 = this.notify_register();
                  this.state.followingStackPointer--;
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                    this.adaptor.AddChild(root_0, notify_register410.Tree);
                  break;
              }
              // Whether or not the notify group was taken, both paths meet here at the closing
              // type 7.
              RPAREN411 = (Antlr.Runtime.IToken)this.Match(this.input, 7, VerilogParser.FOLLOW_RPAREN_in_system_timing_check5729);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                RPAREN411_tree = this.adaptor.Create(RPAREN411);
                this.adaptor.AddChild(root_0, RPAREN411_tree);
              }
              SEMI412 = (Antlr.Runtime.IToken)this.Match(this.input, 4, VerilogParser.FOLLOW_SEMI_in_system_timing_check5731);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                SEMI412_tree = this.adaptor.Create(SEMI412);
                this.adaptor.AddChild(root_0, SEMI412_tree);
              }
              break;
            case 3:
              // Alternative 3, led by token type 168, takes one controlled_timing_check_event
              // instead of two plain events. Its list is event, limit and the optional notify
              // register; for example, 168, type 5, ce, comma, lim, type 7, type 4 gives seven
              // root children.
              root_0 = this.adaptor.GetNilNode();
              string_literal413 = (Antlr.Runtime.IToken)this.Match(this.input, 168, VerilogParser.FOLLOW_168_in_system_timing_check5743);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                string_literal413_tree = this.adaptor.Create(string_literal413);
                this.adaptor.AddChild(root_0, string_literal413_tree);
              }
              LPAREN414 = (Antlr.Runtime.IToken)this.Match(this.input, 5, VerilogParser.FOLLOW_LPAREN_in_system_timing_check5745);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                LPAREN414_tree = this.adaptor.Create(LPAREN414);
                this.adaptor.AddChild(root_0, LPAREN414_tree);
              }
              // controlled_timing_check_event is called here rather than timing_check_event. What
              // separates the two event kinds is decided inside those rules; this rule only places
              // the result first in the list.
              this.PushFollow(VerilogParser.FOLLOW_controlled_timing_check_event_in_system_timing_check5747);
              controlled_timing_check_event415 = this.controlled_timing_check_event();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, controlled_timing_check_event415.Tree);
              COMMA416 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5749);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA416_tree = this.adaptor.Create(COMMA416);
                this.adaptor.AddChild(root_0, COMMA416_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_timing_check_limit_in_system_timing_check5763);
              timing_check_limit417 = this.timing_check_limit();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_limit417.Tree);
              // With only one event before the limit, the optional-group test here comes after the
              // second argument rather than the third.
              alt60 = 2;
              if (this.input.LA(1) == 6)
                alt60 = 1;
              switch (alt60)
              {
                case 1:
                  COMMA418 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5767);
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                  {
                    COMMA418_tree = this.adaptor.Create(COMMA418);
                    this.adaptor.AddChild(root_0, COMMA418_tree);
                  }
                  this.PushFollow(VerilogParser.FOLLOW_notify_register_in_system_timing_check5769);
                  notify_register419 = this.notify_register();
                  this.state.followingStackPointer--;
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                    this.adaptor.AddChild(root_0, notify_register419.Tree);
                  break;
              }
              RPAREN420 = (Antlr.Runtime.IToken)this.Match(this.input, 7, VerilogParser.FOLLOW_RPAREN_in_system_timing_check5774);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                RPAREN420_tree = this.adaptor.Create(RPAREN420);
                this.adaptor.AddChild(root_0, RPAREN420_tree);
              }
              SEMI421 = (Antlr.Runtime.IToken)this.Match(this.input, 4, VerilogParser.FOLLOW_SEMI_in_system_timing_check5776);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                SEMI421_tree = this.adaptor.Create(SEMI421);
                this.adaptor.AddChild(root_0, SEMI421_tree);
              }
              break;
            case 4:
              // Alternative 4, led by token type 169, starts like alternative 3. Its optional tail
              // carries two items: a comma, an expression, another comma and a notify register.
              root_0 = this.adaptor.GetNilNode();
              string_literal422 = (Antlr.Runtime.IToken)this.Match(this.input, 169, VerilogParser.FOLLOW_169_in_system_timing_check5788);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                string_literal422_tree = this.adaptor.Create(string_literal422);
                this.adaptor.AddChild(root_0, string_literal422_tree);
              }
              LPAREN423 = (Antlr.Runtime.IToken)this.Match(this.input, 5, VerilogParser.FOLLOW_LPAREN_in_system_timing_check5790);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                LPAREN423_tree = this.adaptor.Create(LPAREN423);
                this.adaptor.AddChild(root_0, LPAREN423_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_controlled_timing_check_event_in_system_timing_check5792);
              controlled_timing_check_event424 = this.controlled_timing_check_event();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, controlled_timing_check_event424.Tree);
              COMMA425 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5794);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA425_tree = this.adaptor.Create(COMMA425);
                this.adaptor.AddChild(root_0, COMMA425_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_timing_check_limit_in_system_timing_check5808);
              timing_check_limit426 = this.timing_check_limit();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_limit426.Tree);
              // Once the comma after the limit is seen, the expression, the second comma and the
              // notify register are all required; there is no form with the expression alone.
              // Input 169, type 5, ce, comma, lim, comma, x, comma, n, type 7, type 4 gives eleven
              // root children, and stopping after lim gives seven.
              alt61 = 2;
              if (this.input.LA(1) == 6)
                alt61 = 1;
              switch (alt61)
              {
                case 1:
                  COMMA427 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5812);
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                  {
                    COMMA427_tree = this.adaptor.Create(COMMA427);
                    this.adaptor.AddChild(root_0, COMMA427_tree);
                  }
                  // expression is a general sub-rule rather than one of the timing-check rules,
                  // and its tree is attached as one child like any other argument.
                  this.PushFollow(VerilogParser.FOLLOW_expression_in_system_timing_check5814);
                  expression428 = this.expression();
                  this.state.followingStackPointer--;
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                    this.adaptor.AddChild(root_0, expression428.Tree);
                  // This second comma is matched unconditionally. If the token after the
                  // expression is not type 6, Match fails, or signals failed while backtracking,
                  // instead of treating the tail as ended.
                  COMMA429 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5816);
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                  {
                    COMMA429_tree = this.adaptor.Create(COMMA429);
                    this.adaptor.AddChild(root_0, COMMA429_tree);
                  }
                  this.PushFollow(VerilogParser.FOLLOW_notify_register_in_system_timing_check5818);
                  notify_register430 = this.notify_register();
                  this.state.followingStackPointer--;
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                    this.adaptor.AddChild(root_0, notify_register430.Tree);
                  break;
              }
              RPAREN431 = (Antlr.Runtime.IToken)this.Match(this.input, 7, VerilogParser.FOLLOW_RPAREN_in_system_timing_check5828);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                RPAREN431_tree = this.adaptor.Create(RPAREN431);
                this.adaptor.AddChild(root_0, RPAREN431_tree);
              }
              SEMI432 = (Antlr.Runtime.IToken)this.Match(this.input, 4, VerilogParser.FOLLOW_SEMI_in_system_timing_check5830);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                SEMI432_tree = this.adaptor.Create(SEMI432);
                this.adaptor.AddChild(root_0, SEMI432_tree);
              }
              break;
            case 5:
              // Alternative 5, led by token type 170, has exactly alternative 1's layout: two
              // timing_check_event results, a limit and the optional notify register.
              root_0 = this.adaptor.GetNilNode();
              string_literal433 = (Antlr.Runtime.IToken)this.Match(this.input, 170, VerilogParser.FOLLOW_170_in_system_timing_check5842);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                string_literal433_tree = this.adaptor.Create(string_literal433);
                this.adaptor.AddChild(root_0, string_literal433_tree);
              }
              LPAREN434 = (Antlr.Runtime.IToken)this.Match(this.input, 5, VerilogParser.FOLLOW_LPAREN_in_system_timing_check5844);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                LPAREN434_tree = this.adaptor.Create(LPAREN434);
                this.adaptor.AddChild(root_0, LPAREN434_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_timing_check_event_in_system_timing_check5846);
              timing_check_event435 = this.timing_check_event();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_event435.Tree);
              COMMA436 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5848);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA436_tree = this.adaptor.Create(COMMA436);
                this.adaptor.AddChild(root_0, COMMA436_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_timing_check_event_in_system_timing_check5850);
              timing_check_event437 = this.timing_check_event();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_event437.Tree);
              COMMA438 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5852);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA438_tree = this.adaptor.Create(COMMA438);
                this.adaptor.AddChild(root_0, COMMA438_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_timing_check_limit_in_system_timing_check5867);
              timing_check_limit439 = this.timing_check_limit();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_limit439.Tree);
              // alt62 is set to 1 only when the token after the limit is a comma; otherwise the
              // alternative goes straight to its closing tokens.
              alt62 = 2;
              if (this.input.LA(1) == 6)
                alt62 = 1;
              switch (alt62)
              {
                case 1:
                  COMMA440 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5871);
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                  {
                    COMMA440_tree = this.adaptor.Create(COMMA440);
                    this.adaptor.AddChild(root_0, COMMA440_tree);
                  }
                  this.PushFollow(VerilogParser.FOLLOW_notify_register_in_system_timing_check5873);
                  notify_register441 = this.notify_register();
                  this.state.followingStackPointer--;
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                    this.adaptor.AddChild(root_0, notify_register441.Tree);
                  break;
              }
              RPAREN442 = (Antlr.Runtime.IToken)this.Match(this.input, 7, VerilogParser.FOLLOW_RPAREN_in_system_timing_check5878);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                RPAREN442_tree = this.adaptor.Create(RPAREN442);
                this.adaptor.AddChild(root_0, RPAREN442_tree);
              }
              SEMI443 = (Antlr.Runtime.IToken)this.Match(this.input, 4, VerilogParser.FOLLOW_SEMI_in_system_timing_check5880);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                SEMI443_tree = this.adaptor.Create(SEMI443);
                this.adaptor.AddChild(root_0, SEMI443_tree);
              }
              break;
            case 6:
              // Alternative 6, led by token type 171, mixes the two event kinds: a
              // controlled_timing_check_event first, a plain timing_check_event second, then the
              // limit and optional notify register.
              root_0 = this.adaptor.GetNilNode();
              string_literal444 = (Antlr.Runtime.IToken)this.Match(this.input, 171, VerilogParser.FOLLOW_171_in_system_timing_check5892);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                string_literal444_tree = this.adaptor.Create(string_literal444);
                this.adaptor.AddChild(root_0, string_literal444_tree);
              }
              LPAREN445 = (Antlr.Runtime.IToken)this.Match(this.input, 5, VerilogParser.FOLLOW_LPAREN_in_system_timing_check5894);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                LPAREN445_tree = this.adaptor.Create(LPAREN445);
                this.adaptor.AddChild(root_0, LPAREN445_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_controlled_timing_check_event_in_system_timing_check5896);
              controlled_timing_check_event446 = this.controlled_timing_check_event();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, controlled_timing_check_event446.Tree);
              COMMA447 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5898);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA447_tree = this.adaptor.Create(COMMA447);
                this.adaptor.AddChild(root_0, COMMA447_tree);
              }
              // The second argument is a plain timing_check_event, so the controlled form is
              // required only in the first position of this alternative.
              this.PushFollow(VerilogParser.FOLLOW_timing_check_event_in_system_timing_check5912);
              timing_check_event448 = this.timing_check_event();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_event448.Tree);
              COMMA449 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5914);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA449_tree = this.adaptor.Create(COMMA449);
                this.adaptor.AddChild(root_0, COMMA449_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_timing_check_limit_in_system_timing_check5916);
              timing_check_limit450 = this.timing_check_limit();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_limit450.Tree);
              // As elsewhere, this decision looks only at the comma; a notify register is then
              // required before the closing type 7.
              alt63 = 2;
              if (this.input.LA(1) == 6)
                alt63 = 1;
              switch (alt63)
              {
                case 1:
                  COMMA451 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5932);
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                  {
                    COMMA451_tree = this.adaptor.Create(COMMA451);
                    this.adaptor.AddChild(root_0, COMMA451_tree);
                  }
                  this.PushFollow(VerilogParser.FOLLOW_notify_register_in_system_timing_check5934);
                  notify_register452 = this.notify_register();
                  this.state.followingStackPointer--;
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                    this.adaptor.AddChild(root_0, notify_register452.Tree);
                  break;
              }
              RPAREN453 = (Antlr.Runtime.IToken)this.Match(this.input, 7, VerilogParser.FOLLOW_RPAREN_in_system_timing_check5939);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                RPAREN453_tree = this.adaptor.Create(RPAREN453);
                this.adaptor.AddChild(root_0, RPAREN453_tree);
              }
              SEMI454 = (Antlr.Runtime.IToken)this.Match(this.input, 4, VerilogParser.FOLLOW_SEMI_in_system_timing_check5941);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                SEMI454_tree = this.adaptor.Create(SEMI454);
                this.adaptor.AddChild(root_0, SEMI454_tree);
              }
              break;
            case 7:
              // Alternative 7, led by token type 172, is the only one with two limits, both
              // required and separated by a comma, before the optional notify register. For
              // example, 172, type 5, e1, comma, e2, comma, l1, comma, l2, type 7, type 4 gives
              // eleven root children; a trailing comma and notify register make thirteen.
              root_0 = this.adaptor.GetNilNode();
              string_literal455 = (Antlr.Runtime.IToken)this.Match(this.input, 172, VerilogParser.FOLLOW_172_in_system_timing_check5953);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                string_literal455_tree = this.adaptor.Create(string_literal455);
                this.adaptor.AddChild(root_0, string_literal455_tree);
              }
              LPAREN456 = (Antlr.Runtime.IToken)this.Match(this.input, 5, VerilogParser.FOLLOW_LPAREN_in_system_timing_check5955);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                LPAREN456_tree = this.adaptor.Create(LPAREN456);
                this.adaptor.AddChild(root_0, LPAREN456_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_timing_check_event_in_system_timing_check5957);
              timing_check_event457 = this.timing_check_event();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_event457.Tree);
              COMMA458 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5959);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA458_tree = this.adaptor.Create(COMMA458);
                this.adaptor.AddChild(root_0, COMMA458_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_timing_check_event_in_system_timing_check5961);
              timing_check_event459 = this.timing_check_event();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_event459.Tree);
              COMMA460 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5963);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA460_tree = this.adaptor.Create(COMMA460);
                this.adaptor.AddChild(root_0, COMMA460_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_timing_check_limit_in_system_timing_check5977);
              timing_check_limit461 = this.timing_check_limit();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_limit461.Tree);
              // This comma is mandatory. Unlike the other alternatives, a comma after the first
              // limit does not open an optional group but leads to the second limit.
              COMMA462 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5979);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                COMMA462_tree = this.adaptor.Create(COMMA462);
                this.adaptor.AddChild(root_0, COMMA462_tree);
              }
              this.PushFollow(VerilogParser.FOLLOW_timing_check_limit_in_system_timing_check5981);
              timing_check_limit463 = this.timing_check_limit();
              this.state.followingStackPointer--;
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
                this.adaptor.AddChild(root_0, timing_check_limit463.Tree);
              // The optional-group test looks at the token after the second limit, not the first.
              // Only a comma there opens the notify register group.
              alt64 = 2;
              if (this.input.LA(1) == 6)
                alt64 = 1;
              switch (alt64)
              {
                case 1:
                  COMMA464 = (Antlr.Runtime.IToken)this.Match(this.input, 6, VerilogParser.FOLLOW_COMMA_in_system_timing_check5997);
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                  {
                    COMMA464_tree = this.adaptor.Create(COMMA464);
                    this.adaptor.AddChild(root_0, COMMA464_tree);
                  }
                  this.PushFollow(VerilogParser.FOLLOW_notify_register_in_system_timing_check5999);
                  notify_register465 = this.notify_register();
                  this.state.followingStackPointer--;
                  if (this.state.failed) return retval;
                  if (this.state.backtracking == 0)
                    this.adaptor.AddChild(root_0, notify_register465.Tree);
                  break;
              }
              // All seven alternatives end with this same closing pair, so every successful path
              // consumes a type 4 token last.
              RPAREN466 = (Antlr.Runtime.IToken)this.Match(this.input, 7, VerilogParser.FOLLOW_RPAREN_in_system_timing_check6004);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                RPAREN466_tree = this.adaptor.Create(RPAREN466);
                this.adaptor.AddChild(root_0, RPAREN466_tree);
              }
              SEMI467 = (Antlr.Runtime.IToken)this.Match(this.input, 4, VerilogParser.FOLLOW_SEMI_in_system_timing_check6006);
              if (this.state.failed) return retval;
              if (this.state.backtracking == 0)
              {
                SEMI467_tree = this.adaptor.Create(SEMI467);
                this.adaptor.AddChild(root_0, SEMI467_tree);
              }
              break;
          }
          // Stop is the last consumed token, LT(-1), which after a successful alternative is the
          // closing type 4 token. Together with Start it brackets the whole statement.
          retval.Stop = this.input.LT(-1);
          // Only the non-speculative pass finishes the tree. RulePostProcessing normalizes the nil
          // root; a single-child nil root would collapse to its child, but every alternative adds
          // at least seven children, so the root stays a list. SetTokenBoundaries then records the
          // Start-to-Stop token range on the resulting node.
          if (this.state.backtracking == 0)
          {
            retval.Tree = this.adaptor.RulePostProcessing(root_0);
            this.adaptor.SetTokenBoundaries(retval.Tree, (IToken)retval.Start, (IToken)retval.Stop);
          }
        }
        catch (Antlr.Runtime.RecognitionException ex)
        {
          // ReportError passes the exception to the parser's error reporting, which the runtime
          // suppresses while it is already recovering from an earlier error. Recover then consumes
          // tokens until one in the current recovery set appears, so the enclosing rule can
          // continue.
          this.ReportError(ex);
          this.Recover(this.input, ex);
          // Any partial tree built under root_0 is discarded. Tree becomes an error node spanning
          // from Start to the last consumed token, which after Recover can lie past the point of
          // failure.
          retval.Tree = this.adaptor.ErrorNode(this.input, (IToken)retval.Start, this.input.LT(-1), ex);
        }
        // The success path, the error path and the speculative early returns all hand back this
        // same object. A caller tells them apart by state.failed and by whether Tree is an error
        // node.
        return retval;
    }
}
