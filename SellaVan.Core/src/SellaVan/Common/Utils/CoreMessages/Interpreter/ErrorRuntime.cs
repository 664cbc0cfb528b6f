/*
 * A runtime error raised by a built-in function, named by its message key and position. It lives in
 * the engine assembly because it takes the engine's RunTimeMessages.tokenLocation.
 */
using System;
using SellaVan.Core.Common;

namespace SellaVan.Common.Utils.CoreMessages.Interpreter
{
    public sealed class ErrorRuntime : CoreMessage
    {
        public Guid TokenId { get; private set; }

        public string Key { get; private set; }

        public RunTimeMessages.tokenLocation Location { get; private set; }

        public ErrorRuntime(string regionId, Guid tokenId, string key, RunTimeMessages.tokenLocation location)
            : base(regionId)
        {
            TokenId = tokenId;
            Key = key;
            Location = location;
        }

        public override string OriginalMessage
        {
            get { return String.Format("Runtime error: {0}.", Key); }
        }

        public override string Message
        {
            get { return OriginalMessage; }
        }
    }
}
