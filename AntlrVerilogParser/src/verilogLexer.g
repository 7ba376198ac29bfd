// Lexer for the Verilog reader of VerilogToXML: it turns the text into the flat token list
// that Module, Primitive and ModuleInstance walk. The token numbers those classes fix are pinned
// in ../verilog.tokens; every other token is numbered after them.
lexer grammar verilogLexer;

options {
    language = CSharp3;
    tokenVocab = verilog;
}

// Imaginary types named by the Module of VerilogToXML; this lexer never emits them.
tokens {
    DELAY; ANDREDUCTION; ORREDUCTION;
    LEVELSENSITIVE_EVENTCONTROL; END_LEVELSENSITIVE_EVENTCONTROL;
    POSEDGE_EVENTCONTROL; END_POSEDGE_EVENTCONTROL;
    NEGEDGE_EVENTCONTROL; END_NEGEDGE_EVENTCONTROL;
    IMPLICITEVENTANDORLIST; END_IMPLICITEVENTANDORLIST;
    DELAY_OR_EVENTCONTROL; END_DELAY_OR_EVENTCONTROL;
}

// Keywords of IEEE 1364-2001; a keyword rule wins over IDENT for the same text.
ALWAYS : 'always'; KW_AND : 'and'; ASSIGN : 'assign'; AUTOMATIC : 'automatic'; BEGIN : 'begin';
BUF : 'buf'; BUFIF0 : 'bufif0'; BUFIF1 : 'bufif1'; CASE : 'case'; CASEX : 'casex'; CASEZ : 'casez';
CELL : 'cell'; CMOS : 'cmos'; CONFIG : 'config'; DEASSIGN : 'deassign'; DEFAULT : 'default';
DEFPARAM : 'defparam'; DESIGN : 'design'; DISABLE : 'disable'; EDGE : 'edge'; ELSE : 'else';
KW_END : 'end'; ENDCASE : 'endcase'; ENDCONFIG : 'endconfig'; ENDFUNCTION : 'endfunction';
ENDGENERATE : 'endgenerate'; ENDMODULE : 'endmodule'; END : 'endprimitive'; ENDSPECIFY : 'endspecify';
ENDTABLE : 'endtable'; ENDTASK : 'endtask'; EVENT : 'event'; FOR : 'for'; FORCE : 'force';
FOREVER : 'forever'; FORK : 'fork'; FUNCTION : 'function'; GENERATE : 'generate'; GENVAR : 'genvar';
HIGHZ0 : 'highz0'; HIGHZ1 : 'highz1'; IF : 'if'; IFNONE : 'ifnone'; INCDIR : 'incdir';
INCLUDE : 'include'; INITIAL : 'initial'; INOUT : 'inout'; INPUT : 'input'; INSTANCE : 'instance';
INTEGER : 'integer'; JOIN : 'join'; LARGE : 'large'; LIBLIST : 'liblist'; LIBRARY : 'library';
LOCALPARAM : 'localparam'; MACROMODULE : 'macromodule'; MEDIUM : 'medium'; MODULE : 'module';
NAND : 'nand'; NEGEDGE : 'negedge'; NMOS : 'nmos'; NOR : 'nor'; NOSHOWCANCELLED : 'noshowcancelled';
NOT : 'not'; NOTIF0 : 'notif0'; NOTIF1 : 'notif1'; KW_OR : 'or'; OUTPUT : 'output';
PARAMETER : 'parameter'; PMOS : 'pmos'; POSEDGE : 'posedge'; PRIMITIVE : 'primitive';
PULL0 : 'pull0'; PULL1 : 'pull1'; PULLDOWN : 'pulldown'; PULLUP : 'pullup';
PULSESTYLE_ONEVENT : 'pulsestyle_onevent'; PULSESTYLE_ONDETECT : 'pulsestyle_ondetect';
RCMOS : 'rcmos'; REAL : 'real'; REALTIME : 'realtime'; REG : 'reg'; RELEASE : 'release';
REPEAT : 'repeat'; RNMOS : 'rnmos'; RPMOS : 'rpmos'; RTRAN : 'rtran'; RTRANIF0 : 'rtranif0';
RTRANIF1 : 'rtranif1'; SCALARED : 'scalared'; SHOWCANCELLED : 'showcancelled'; SIGNED : 'signed';
SMALL : 'small'; SPECIFY : 'specify'; SPECPARAM : 'specparam'; STRONG0 : 'strong0'; STRONG1 : 'strong1';
SUPPLY0 : 'supply0'; SUPPLY1 : 'supply1'; TABLE : 'table'; TASK : 'task'; TIME : 'time'; TRAN : 'tran';
TRANIF0 : 'tranif0'; TRANIF1 : 'tranif1'; TRI : 'tri'; TRI0 : 'tri0'; TRI1 : 'tri1'; TRIAND : 'triand';
TRIOR : 'trior'; TRIREG : 'trireg'; UNSIGNED : 'unsigned'; USE : 'use'; VECTORED : 'vectored';
WAIT : 'wait'; WAND : 'wand'; WEAK0 : 'weak0'; WEAK1 : 'weak1'; WHILE : 'while'; WIRE : 'wire';
WOR : 'wor'; XNOR : 'xnor'; KW_XOR : 'xor';

// Operators and punctuation.
SEMI : ';'; LPAREN : '('; COMMA : ','; RPAREN : ')'; DOT : '.'; LCURLY : '{'; RCURLY : '}';
LBRACK : '['; COLON : ':'; RBRACK : ']'; EQUAL : '='; AND : '&'; OR : '|'; XOR : '^';
HASH : '#'; AT : '@'; QUESTION : '?'; PLUS : '+'; MINUS : '-'; STAR : '*'; DIV : '/'; MOD : '%';
POWER : '**'; LNOT : '!'; TILDE : '~'; TILDE_AND : '~&'; TILDE_OR : '~|'; TILDE_XOR : '~^' | '^~';
EQ : '=='; NE : '!='; CASE_EQ : '==='; CASE_NE : '!=='; LAND : '&&'; LOR : '||';
LT : '<'; LE : '<='; GT : '>'; GE : '>='; SHL : '<<'; SHR : '>>'; ASHL : '<<<'; ASHR : '>>>';
TRIGGER : '->'; PLUS_COLON : '+:'; MINUS_COLON : '-:';

// Decimal and real numbers, and based numbers such as 4'b10x0 or 'hFF, each one token.
NUMBER
    : DECIMAL ('.' DECIMAL)? (('e'|'E') ('+'|'-')? DECIMAL)?
    | DECIMAL? '\'' ('s'|'S')? ('b'|'B'|'o'|'O'|'d'|'D'|'h'|'H')
      ('0'..'9'|'a'..'f'|'A'..'F'|'x'|'X'|'z'|'Z'|'?'|'_')+
    ;

fragment DECIMAL : '0'..'9' ('0'..'9'|'_')* ;

IDENT : ('a'..'z'|'A'..'Z'|'_') ('a'..'z'|'A'..'Z'|'0'..'9'|'_'|'$')* ;

// An escaped identifier runs from the backslash to the next white space.
SIMPLEIDENTIFIER : '\\' ~(' '|'\t'|'\r'|'\n'|'\f')+ ;

SYSTEM_IDENT : '$' ('a'..'z'|'A'..'Z'|'0'..'9'|'_'|'$')+ ;

DIRECTIVE : '`' ('a'..'z'|'A'..'Z'|'0'..'9'|'_')+ ;

STRING : '"' ('\\' . | ~('"'|'\\'|'\n'))* '"' ;

WS : (' '|'\t'|'\r'|'\n'|'\f')+ { $channel = Hidden; } ;

LINE_COMMENT : '//' ~('\n')* { $channel = Hidden; } ;

BLOCK_COMMENT : '/*' (options { greedy = false; } : .)* '*/' { $channel = Hidden; } ;
