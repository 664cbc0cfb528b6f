/*
 * Sets a core message, or clears the message attached to a given region.
 */
using SellaVan.Common.CoreMessages;

namespace SellaVan.Common.Regions.Messages
{
    public interface ICoreMessageProvider
    {
        void ClearMessage(IRegion region);
        void SetMessage(ICoreMessage coreMessage);
    }
}
