/*
 * Marks the classes that HelpLexerBuilder instantiates and hands to the Lexer.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using System;

    public class HelpLexerAttribute : Attribute
    {
    }
}
