/*
 * Hands out a fresh Parser on every GetParser call, so callers never share one instance.
 */
namespace SellaVan.Core.Parser
{
    using SellaVan.Core.Common;


    public static class ParserFactory
    {
        public static Parser GetParser()
        {
            return new Parser();
        }
    }
}
