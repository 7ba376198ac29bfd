// VHDL lexer and parser for VHDLToXML (tree shapes: see the callers in VHDLToXML and
// ArchitectureDeclaration). Covers the VHDL of small designs; the input is lower case.
// Inner nodes are always imaginary, real tokens are leaves. Token types the code tests
// are pinned in VhdlTokens.tokens.
grammar vamsCSharp3;

options {
    language=CSharp3;
    output=AST;
    ASTLabelType=CommonTree;
    tokenVocab=VhdlTokens;
}

tokens {
    // imaginary nodes whose type is free (the pinned ones come from VhdlTokens.tokens)
    DESIGN_FILE; DESIGN_UNIT; CONTEXT_CLAUSE; LIBRARY_CLAUSE; USE_CLAUSE; ENTITY_HEADER;
    GENERIC_CLAUSE; INTERFACE_CONSTANT_DECLARATION; ARCHITECTURE_DECLARATIVE_PART;
    ARCHITECTURE_STATEMENT_PART; COMPONENT_SPECIFICATION; INSTANTIATION_LIST; BINDING;
    INSTANCE_UNIT; GENERIC_MAP_ASPECT; ASSOCIATION_LIST; ASSOCIATION_ELEMENT; NAME;
    DISCRETE_RANGE; RANGE_CONSTRAINT; WAVEFORM; WAVEFORM_ELEMENT; CONDITIONAL_WAVEFORMS;
    SELECTED_SIGNAL_ASSIGNMENT; PHYSICAL_LITERAL; EXPRESSION; RELATION; SIMPLE_EXPRESSION;
    TERM; FACTOR; PRIMARY; ELEMENT_ASSOCIATION; CONSTANT_DECLARATION; VARIABLE_DECLARATION;
    TYPE_DECLARATION; SUBTYPE_DECLARATION; ALIAS_DECLARATION; ATTRIBUTE_DECLARATION;
    SUBPROGRAM; PROCESS_STATEMENT; SENSITIVITY_LIST; PROCESS_DECLARATIVE_PART;
    PROCESS_STATEMENT_PART; SIGNAL_ASSIGNMENT_STATEMENT; VARIABLE_ASSIGNMENT_STATEMENT;
    PROCEDURE_CALL_STATEMENT; IF_STATEMENT; CASE_STATEMENT; LOOP_STATEMENT; WAIT_STATEMENT;
    SEQUENTIAL_STATEMENT;
}

@lexer::namespace { Antlr.Vhdl }
@parser::namespace { Antlr.Vhdl }

// ANTLR recovers from syntax errors silently; throwing lets VHDLToXML.Parse report the file.
@lexer::members {
    public override void ReportError(RecognitionException e)
    {
        throw new System.Exception(GetErrorHeader(e) + " " + GetErrorMessage(e, TokenNames), e);
    }
}
@parser::members {
    public override void ReportError(RecognitionException e)
    {
        throw new System.Exception(GetErrorHeader(e) + " " + GetErrorMessage(e, TokenNames), e);
    }
}

// ---- design units (the returns clauses give the callers their X_return classes) ----

public design_file returns [object unused]
    : design_unit* EOF -> ^(DESIGN_FILE design_unit*)
    ;

design_unit
    : context_item* library_unit -> ^(DESIGN_UNIT ^(CONTEXT_CLAUSE context_item+)? library_unit)
    ;

context_item
    : 'library' ID (',' ID)* ';' -> ^(LIBRARY_CLAUSE ID+)
    | use_clause
    ;

use_clause
    : 'use' name (',' name)* ';' -> ^(USE_CLAUSE name+)
    ;

library_unit
    : ENTITY n=ID 'is' entity_header declarative_item* 'end' ENTITY? ID? ';'
      -> ^(ENTITY_DECLARATION $n entity_header)
    | 'architecture' a=ID 'of' e=ID 'is' declarative_item* 'begin' concurrent_statement* 'end' 'architecture'? ID? ';'
      -> ^(ARCHITECTURE_BODY $a $e ^(ARCHITECTURE_DECLARATIVE_PART declarative_item+)?
           ^(ARCHITECTURE_STATEMENT_PART concurrent_statement+)?)
    | 'package' n=ID 'is' declarative_item* 'end' 'package'? ID? ';'
      -> ^(PACKAGE_DECLARATION $n declarative_item*)
    | 'package' 'body' n=ID 'is' declarative_item* 'end' ('package' 'body')? ID? ';'
      -> ^(PACKAGE_BODY $n declarative_item*)
    ;

// ---- interfaces: generics, ports, subprogram parameters ----

entity_header
    : generic_clause? port_clause? -> ^(ENTITY_HEADER generic_clause? port_clause?)
    ;

generic_clause
    : 'generic' '(' interface_constant (';' interface_constant)* ')' ';' -> ^(GENERIC_CLAUSE interface_constant+)
    ;

port_clause
    : 'port' '(' interface_signal (';' interface_signal)* ')' ';' -> ^(INTERFACE_LIST interface_signal+)
    ;

interface_signal
    : 'signal'? id_list ':' mode? subtype_indication 'bus'? signal_value?
      -> ^(INTERFACE_SIGNAL_DECLARATION id_list mode? subtype_indication signal_value?)
    ;

// generics and subprogram parameters
interface_constant
    : ('constant' | 'signal' | 'variable' | 'file')? id_list ':' mode? subtype_indication signal_value?
      -> ^(INTERFACE_CONSTANT_DECLARATION id_list mode? subtype_indication signal_value?)
    ;

mode
    : m=(IN | OUT | INOUT | BUFFER | LINKAGE) -> ^(PORT_MODE_INDICATION $m)
    ;

id_list
    : ID (',' ID)* -> ^(ID_LIST ID+)
    ;

signal_value
    : ':=' expr -> ^(SIGNAL_VALUE expr)
    ;

// bit | bit_vector(3 downto 0) | integer range 0 to 7
subtype_indication
    : ID ( '(' discrete_range (',' discrete_range)* ')'
           -> ^(SIGNAL_SUBTYPE_INDICATION ^(NAME ID '(' discrete_range (',' discrete_range)* ')'))
         | range_constraint -> ^(SIGNAL_SUBTYPE_INDICATION ID range_constraint)
         | -> ^(SIGNAL_SUBTYPE_INDICATION ID)
         )
    ;

range_constraint
    : 'range' discrete_range -> ^(RANGE_CONSTRAINT 'range' discrete_range)
    ;

// a range, or a single expression (index, type name, a'range)
discrete_range
    : a=expr ( d=('to' | 'downto') b=expr -> ^(DISCRETE_RANGE $a $d $b) | -> $a )
    ;

// ---- declarations (one rule for architectures, packages, processes and subprograms) ----

declarative_item
    : 'signal' id_list ':' subtype_indication k=('bus' | 'register')? signal_value? ';'
      -> ^(SIGNAL_DECLARATION id_list subtype_indication $k? signal_value?)
    | 'constant' id_list ':' subtype_indication signal_value? ';'
      -> ^(CONSTANT_DECLARATION id_list subtype_indication signal_value?)
    | 'shared'? 'variable' id_list ':' subtype_indication signal_value? ';'
      -> ^(VARIABLE_DECLARATION id_list subtype_indication signal_value?)
    | 'type' ID 'is' type_definition ';' -> ^(TYPE_DECLARATION ID type_definition)
    | 'subtype' ID 'is' subtype_indication ';' -> ^(SUBTYPE_DECLARATION ID subtype_indication)
    | 'alias' ID (':' subtype_indication)? 'is' name ';' -> ^(ALIAS_DECLARATION ID name)
    | 'attribute' ID (':' ID | 'of' name_list ':' (ID | ENTITY | COMPONENT | 'signal') 'is' expr) ';'
      -> ^(ATTRIBUTE_DECLARATION ID)
    | use_clause
    | COMPONENT n=ID 'is'? generic_clause? port_clause? 'end' COMPONENT ID? ';'
      -> ^(COMPONENT_DECLARATION $n generic_clause? port_clause?)
    | 'for' instantiation_list ':' c=ID binding_indication generic_map_aspect? port_map_aspect? ';'
      -> ^(CONFIGURATION_SPECIFICATION ^(COMPONENT_SPECIFICATION instantiation_list $c)
           ^(BINDING binding_indication generic_map_aspect? port_map_aspect?))
    | subprogram
    ;

type_definition
    : '(' enum_literal (',' enum_literal)* ')'
    | 'array' '(' array_index (',' array_index)* ')' 'of'! subtype_indication
    | range_constraint
    | 'record' (id_list ':'! subtype_indication ';'!)+ 'end'! 'record'! ID?
    ;

array_index
    : ID 'range' '<>' | discrete_range
    ;

enum_literal
    : ID | CHAR_LIT
    ;

name_list
    : ID (',' ID)* | OTHERS | ALL
    ;

subprogram
    : ('pure' | 'impure')? ( 'function' designator parameters? 'return' ID | 'procedure' designator parameters? )
      ( 'is' declarative_item* 'begin' sequential_statement* 'end' ('function' | 'procedure')? designator? )? ';'
      -> ^(SUBPROGRAM designator)
    ;

designator
    : ID | STRING_LIT
    ;

parameters
    : '(' interface_constant (';' interface_constant)* ')'
    ;

// ---- configuration specification and instantiation ----

instantiation_list
    : ID (',' ID)* -> ^(INSTANTIATION_LIST ID+)
    | OTHERS -> ^(INSTANTIATION_LIST OTHERS)
    | ALL -> ^(INSTANTIATION_LIST ALL)
    ;

binding_indication
    : 'use' entity_aspect -> ^(BINDING_INDICATION entity_aspect)
    ;

// entity work.ha(beh) | configuration work.cfg | open
entity_aspect
    : ENTITY selected_name ('(' ID ')')? -> ENTITY selected_name ID?
    | CONFIGURATION selected_name -> CONFIGURATION selected_name
    | 'open'
    ;

// work.ha, without index suffixes (the parentheses after it hold an architecture)
selected_name
    : ID ( ('.' ID)+ -> ^(NAME ID ('.' ID)+) | -> ID )
    ;

instantiated_unit
    : COMPONENT? ID -> ^(INSTANCE_UNIT COMPONENT? ID)
    | entity_aspect -> ^(INSTANCE_UNIT entity_aspect)
    ;

generic_map_aspect
    : 'generic' 'map' '(' association_list ')' -> ^(GENERIC_MAP_ASPECT association_list)
    ;

port_map_aspect
    : 'port' 'map' '(' association_list ')' -> ^(PORT_MAP_ASPECT association_list)
    ;

association_list
    : association_element (',' association_element)* -> ^(ASSOCIATION_LIST association_element+)
    ;

// named (formal => actual) or positional; both are wrapped
association_element
    : a=actual ( '=>' b=actual -> ^(ASSOCIATION_ELEMENT $a $b) | -> ^(ASSOCIATION_ELEMENT $a) )
    ;

actual
    : expr | 'open'
    ;

// ---- concurrent statements ----

concurrent_statement
    : l=ID ':' ( instantiated_unit generic_map_aspect? port_map_aspect? ';'
                 -> ^(COMPONENT_INSTANTIATION_STATEMENT $l instantiated_unit generic_map_aspect? port_map_aspect?)
               | plain_concurrent_statement -> plain_concurrent_statement
               )
    | plain_concurrent_statement
    | process_statement
    ;

plain_concurrent_statement
    : name '<=' delay_mechanism? conditional_waveforms ';'
      -> ^(CONDITIONAL_SIGNAL_ASSINMENT name '<=' conditional_waveforms)
    | 'with' expr 'select' name '<=' delay_mechanism? selected_waveform (',' selected_waveform)* ';'
      -> ^(SELECTED_SIGNAL_ASSIGNMENT expr name '<=' selected_waveform+)
    ;

delay_mechanism
    : 'transport' | ('reject' expr)? 'inertial'
    ;

conditional_waveforms
    : waves ( when_else+ -> ^(CONDITIONAL_WAVEFORMS waves when_else+) | -> waves )
    ;

when_else
    : 'when' expr ('else' waves)?
    ;

selected_waveform
    : waves 'when' choices
    ;

process_statement
    : (l=ID ':')? 'process' ('(' signal_list ')')? 'is'? declarative_item* 'begin' sequential_statement* 'end' 'process' ID? ';'
      -> ^(PROCESS_STATEMENT $l? ^(SENSITIVITY_LIST signal_list)? ^(PROCESS_DECLARATIVE_PART declarative_item+)?
           ^(PROCESS_STATEMENT_PART sequential_statement+)?)
    ;

signal_list
    : name (','! name)*
    ;

// ---- sequential statements (none of them may be typed like a concurrent one) ----

sequential_statement
    : (ID ':')? s=sequential_body -> $s
    ;

sequential_body
    : name ( '<=' delay_mechanism? waves ';' -> ^(SIGNAL_ASSIGNMENT_STATEMENT name '<=' waves)
           | ':=' expr ';' -> ^(VARIABLE_ASSIGNMENT_STATEMENT name ':=' expr)
           | ';' -> ^(PROCEDURE_CALL_STATEMENT name)
           )
    | if_statement -> ^(IF_STATEMENT if_statement)
    | case_statement -> ^(CASE_STATEMENT case_statement)
    | loop_statement -> ^(LOOP_STATEMENT loop_statement)
    | 'wait' ('on' signal_list)? ('until' expr)? ('for' expr)? ';'
      -> ^(WAIT_STATEMENT 'wait' signal_list? expr*)
    | other_statement -> ^(SEQUENTIAL_STATEMENT other_statement)
    ;

if_statement
    : 'if' expr 'then' sequential_statement*
      ('elsif' expr 'then' sequential_statement*)*
      ('else' sequential_statement*)? 'end'! 'if'! ID!? ';'!
    ;

case_statement
    : 'case' expr 'is'! ('when' choices '=>'! sequential_statement*)+ 'end'! 'case'! ID!? ';'!
    ;

choices
    : choice ('|' choice)*
    ;

choice
    : OTHERS | discrete_range
    ;

loop_statement
    : ('while' expr | 'for' ID IN! discrete_range)? 'loop' sequential_statement* 'end'! 'loop'! ID!? ';'!
    ;

other_statement
    : ('next' | 'exit') ID? ('when' expr)? ';'!
    | 'return' expr? ';'!
    | 'null' ';'!
    | 'assert' expr ('report' expr)? ('severity' expr)? ';'!
    | 'report' expr ('severity' expr)? ';'!
    ;

// ---- waveforms and expressions ----

// Entry points of Calculate and waveform. The values they get may go on after the expression
// (" x after 5 ns", " x when c = '1' else y"); that tail is left unread.
public expression returns [object unused]
    : expr (EOF | 'after' | 'when' | ',') -> expr
    ;

public waveform returns [object unused]
    : waves (EOF | 'when') -> waves
    ;

waves
    : waveform_element (',' waveform_element)* -> ^(WAVEFORM waveform_element (',' waveform_element)*)
    ;

waveform_element
    : v=expr ( 'after' t=expr -> ^(WAVEFORM_ELEMENT $v 'after' $t) | -> ^(WAVEFORM_ELEMENT $v) )
    ;

// Operator chains stay flat, each operator wrapped in AFTER_GWAVFORM (OP); one operand alone
// is not wrapped.
expr
    : r+=relation ( (o+=logical_operator r+=relation)+ -> ^(EXPRESSION $r ($o $r)+) | -> $r )
    ;

logical_operator
    : o=(AND | OR | NAND | NOR | XOR | XNOR) -> ^(AFTER_GWAVFORM $o)
    ;

relation
    : a=simple_expression ( o=relational_operator b=simple_expression -> ^(RELATION $a $o $b) | -> $a )
    ;

relational_operator
    : o=(EQUAL | NOT_EQUAL | '<' | '<=' | '>' | '>=') -> ^(AFTER_GWAVFORM $o)
    ;

simple_expression
    : t+=signed_term ( (o+=adding_operator t+=term)+ -> ^(SIMPLE_EXPRESSION $t ($o $t)+) | -> $t )
    ;

signed_term
    : o=('+' | '-') term -> ^(FACTOR ^(AFTER_GWAVFORM $o) term)
    | term
    ;

adding_operator
    : o=('+' | '-' | CONCATENATE) -> ^(AFTER_GWAVFORM $o)
    ;

term
    : f+=factor ( (o+=multiplying_operator f+=factor)+ -> ^(TERM $f ($o $f)+) | -> $f )
    ;

multiplying_operator
    : o=('*' | '/' | 'mod' | 'rem') -> ^(AFTER_GWAVFORM $o)
    ;

// unary operators get their own node
factor
    : a=primary ( o='**' b=primary -> ^(FACTOR $a ^(AFTER_GWAVFORM $o) $b) | -> $a )
    | o=(ABS | NOT) primary -> ^(FACTOR ^(AFTER_GWAVFORM $o) primary)
    ;

primary
    : name
    | NUMBER ( ID -> ^(PHYSICAL_LITERAL NUMBER ID) | -> NUMBER )
    | CHAR_LIT | STRING_LIT | BIT_STRING | 'null'
    | '(' element (',' element)* ')' -> ^(PRIMARY '(' element (',' element)* ')')
    ;

// in parentheses: an expression, or an aggregate element (others => '0')
element
    : choices ( '=>' expr -> ^(ELEMENT_ASSOCIATION choices expr) | -> choices )
    ;

// a, d(1), work.ha, ieee.std_logic_1164.all, clk'event; suffixes make a NAME node
name
    : ID ( name_suffix+ -> ^(NAME ID name_suffix+) | -> ID )
    ;

name_suffix
    : '.' (ID | ALL)
    | '(' discrete_range (',' discrete_range)* ')'
    | TICK (ID | 'range')
    ;

// ---- lexer ----

// Tokens with pinned types have rules of their own, before ID; the parser uses their names
// (the literals of imported token names cannot be aliased).
OTHERS      : 'others' ;
COMPONENT   : 'component' ;
CONFIGURATION : 'configuration' ;
ENTITY      : 'entity' ;
ALL         : 'all' ;
ABS         : 'abs' ;
NOT         : 'not' ;
IN          : 'in' ;
OUT         : 'out' ;
AND         : 'and' ;
OR          : 'or' ;
NAND        : 'nand' ;
NOR         : 'nor' ;
XOR         : 'xor' ;
XNOR        : 'xnor' ;
INOUT       : 'inout' ;
BUFFER      : 'buffer' ;
LINKAGE     : 'linkage' ;
CONCATENATE : '&' ;
EQUAL       : '=' ;
NOT_EQUAL   : '/=' ;

ID          : ('a'..'z') ('a'..'z' | '0'..'9' | '_')* ;
NUMBER      : ('0'..'9') ('0'..'9' | '_')* ('.' ('0'..'9')+)? ;
BIT_STRING  : ('b' | 'o' | 'x') '"' ('0'..'9' | 'a'..'f' | '_')* '"' ;
STRING_LIT  : '"' (~('"' | '\n' | '\r') | '""')* '"' ;
// '1' is a character literal, the tick of clk'event is not
CHAR_LIT    : '\'' ( (. '\'') => . '\'' | { $type = TICK; } ) ;
fragment TICK : '\'' ;
COMMENT     : '--' ~('\n' | '\r')* { $channel = Hidden; } ;
WS          : (' ' | '\t' | '\r' | '\n' | '\f')+ { $channel = Hidden; } ;
