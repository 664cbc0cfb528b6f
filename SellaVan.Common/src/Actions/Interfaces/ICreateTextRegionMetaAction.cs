/*
 * Declares an undoable action that exposes the text region it creates.
 */
using SellaVan.Common.Regions.MathText;

namespace SellaVan.Common.Actions.Interfaces
{
    public interface ICreateTextRegionMetaAction : IUndoableAction
    {
        ITextRegion TextRegion { get; }
    }
}
