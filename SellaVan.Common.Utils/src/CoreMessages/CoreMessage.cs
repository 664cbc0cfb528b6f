/*
 * Base of all core messages. It keeps the region id set at construction and leaves both texts to
 * subclasses. ToString combines RegionId with Message, not OriginalMessage, so its output follows
 * the localized text.
 */
using SellaVan.Common.CoreMessages;

namespace SellaVan.Common.Utils.CoreMessages
{
    public abstract class CoreMessage : ICoreMessage
    {
        public string RegionId { get; private set; }

        public abstract string OriginalMessage { get; }

        public abstract string Message { get; }

        protected CoreMessage(string regionId)
        {
            RegionId = regionId;
        }

        public override string ToString()
        {
            return "RegionId: " + RegionId + ", Message: " + Message;
        }
    }
}
