namespace SellaVan.Core.Parser.Lexers
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Creates one instance of each type in this assembly that carries HelpLexerAttribute directly,
    /// passing the Lexer to it. The list follows Assembly.GetTypes order, which is unspecified, and
    /// Lexer.yylex takes the first match.
    /// </summary>
    public class HelpLexerBuilder
    {
        public static List<HelpLexer> Build(Lexer lexer)
        {
            var list = new List<HelpLexer>();

            var types = typeof(HelpLexerBuilder).Assembly.GetTypes();

            foreach (var type in types)
            {
                var helpLexerAttribute = (HelpLexerAttribute[])type.GetCustomAttributes(
                    typeof(HelpLexerAttribute), false);

                if (helpLexerAttribute.Length > 0)
                {
                    // A marked type needs a public constructor taking one Lexer and must derive
                    // from HelpLexer, or the Invoke or the cast fails.
                    ConstructorInfo constructor = type.GetConstructor(
                        new Type[] { typeof(Lexer) });
                    list.Add((HelpLexer)constructor.Invoke(new object[] { lexer }));
                }
            }

            return list;
        }
    }
}
