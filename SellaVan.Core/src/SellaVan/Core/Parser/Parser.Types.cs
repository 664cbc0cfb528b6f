/*
 * Declares the token codes and the semantic-value struct that the lexers and parser share. Named
 * codes run from 126 to 165, above the character codes such as '(' or '+' that help lexers return
 * for single-character tokens.
 */
namespace SellaVan.Core.Parser
{
//##########################################################
//##            Types declared in directives              ##
//##########################################################

using System.Collections.Generic;
using SellaVan.Core.Common;
using Microsoft.FSharp.Collections;
public enum Tokens {
	error=126,
	EOF=127,
	NUMBER=128,
	IDENTIFIER=129,
	DEF=130,
	STRING=131,
	MATRICE=132,
	ASSIGNMENT=133,
	VAR=134,
	IF=135,
	THEN=136,
	ELSE=137,
	ENDIF=138,
	ELSEIF=139,
	FOR=140,
	TO=141,
	STEP=142,
	NEXT=143,
	EXITFOR=144,
	WHILE=145,
	DrawingBegin=146,
	DrawingEnd=147,
	EndOfProgram=148,
	SUMMATION=149,
	PRODUCTION=150,
	COLUMN=151,
	StartOP=152,
	EndOP=153,
	LocalAssignment=154,
	OR=155,
	AND=156,
	NOT=157,
	XOR=158,
	EQ=159,
	NE=160,
	GT=161,
	LT=162,
	GE=163,
	LE=164,
	UMINUS=165,
};

/// <summary>
/// Semantic value carried in yylval; the help lexers shown set only dVal, sVal or matrice, and
/// Lexer.yylex does not clear it, so other fields keep earlier values.
/// </summary>
public struct ValueType
{
    public double dVal;
    public Parser.Matrice matrice;
    public expression_block eVal;
    public string sVal;
    public FSharpList<string> lsVal;
    public FSharpList<expression_block> leVal;

    public statement_line statVal;
    public FSharpList<statement_line> lstatVal;
    public List<Parser.ElseIfBlock> leibVal;

    public Parser.OptParam oVal;
    public Parser.OptParams loVal;
}
}
