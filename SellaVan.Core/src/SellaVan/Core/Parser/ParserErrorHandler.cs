/*
 * Declares the signature of handlers that receive a parser's ICoreMessage along with its sender.
 */
namespace SellaVan.Core.Parser
{
    using SellaVan.Common.CoreMessages;

    public delegate void ParserErrorHandler(object sender, ICoreMessage e);
}
