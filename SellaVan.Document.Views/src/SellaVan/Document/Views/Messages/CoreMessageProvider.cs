/*
 * Shows and removes calculation messages for the regions of a canvas, keeping at most one message
 * adorner per region in a dictionary. SetMessage finds the target region by FullId with a
 * depth-first search from the canvas root. It then clears what that region showed, sets warning or
 * error highlighting, and adds a new message adorner over the region's content. ClearMessage
 * removes the stored adorner from its layer and clears each kind of highlighting the region
 * supports.
 */
using System;
using System.Collections.Generic;
using System.Windows.Documents;
using SellaVan.Common.CoreMessages;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Messages;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.CoreMessages.Expression;

namespace SellaVan.Document.Views.Messages
{
    /// <summary>
    /// Shows the calculation messages of a canvas: highlights the tokens in error and puts the
    /// message beside its region until the region's messages are cleared.
    /// </summary>
    public class CoreMessageProvider : ICoreMessageProvider
    {
        private readonly ICanvasSurface canvas;
        /// <summary>
        /// Holds only adorners that were actually added to a layer, so ClearMessage removes only
        /// those.
        /// </summary>
        private readonly Dictionary<IRegion, CoreMessageAdorner> messages = new Dictionary<IRegion, CoreMessageAdorner>();

        public CoreMessageProvider(ICanvasSurface canvas)
        {
            this.canvas = canvas;
        }

        public void ClearMessage(IRegion region)
        {
            CoreMessageAdorner adorner;
            if (messages.TryGetValue(region, out adorner))
            {
                // The entry is dropped from the dictionary even when no adorner layer can be found
                // any more.
                messages.Remove(region);
                var layer = AdornerLayer.GetAdornerLayer(adorner.AdornedElement);
                if (layer != null)
                {
                    layer.Remove(adorner);
                }
            }

            // Both kinds of highlighting are cleared, whichever kind the earlier message set.
            if (region is IErrorHighlighting)
            {
                ((IErrorHighlighting)region).ClearErrorHighlighting();
            }
            if (region is IWarningHighlighting)
            {
                ((IWarningHighlighting)region).ClearWarningHighlighting();
            }
        }

        public void SetMessage(ICoreMessage coreMessage)
        {
            IRegion region = FindRegion(canvas.RootRegion, coreMessage.RegionId);
            if (region == null)
            {
                return;
            }

            // Clearing first keeps one message per region; a later message replaces the earlier
            // one.
            ClearMessage(region);

            var warning = coreMessage as WarningExpression;
            var error = coreMessage as ErrorExpression;
            // Any message that is not a warning takes the error path; when it is not an
            // ErrorExpression either, Guid.Empty is passed as both token ids.
            if (warning != null)
            {
                if (region is IWarningHighlighting)
                {
                    ((IWarningHighlighting)region).SetWarningHighlighting(warning.TokenId);
                }
            }
            else if (region is IErrorHighlighting)
            {
                ((IErrorHighlighting)region).SetErrorHighlighting(error != null ? error.StartTokenId : Guid.Empty, error != null ? error.EndTokenId : Guid.Empty);
            }

            // Highlighting has already been applied at this point; only the adorner is skipped
            // when the region has no content.
            if (region.Content == null)
            {
                return;
            }
            var adornerLayer = AdornerLayer.GetAdornerLayer(region.Content);
            // Without an adorner layer the message is neither shown nor stored.
            if (adornerLayer != null)
            {
                var adorner = new CoreMessageAdorner(region.Content, coreMessage.Message);
                adornerLayer.Add(adorner);
                messages[region] = adorner;
            }
        }

        /// <summary>
        /// Pre-order and depth-first: a region is checked before its children and the first match
        /// is returned. Only IStaticRegionContainer regions are searched into.
        /// </summary>
        private static IRegion FindRegion(IRegion parent, string fullId)
        {
            if (parent == null)
            {
                return null;
            }
            if (parent.FullId == fullId)
            {
                return parent;
            }
            var container = parent as IStaticRegionContainer;
            if (container != null)
            {
                foreach (IRegion region in container.Regions)
                {
                    IRegion found = FindRegion(region, fullId);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }
}
