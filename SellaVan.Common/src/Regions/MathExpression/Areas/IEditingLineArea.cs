/*
 * An area for the editing line that can be shown or hidden and placed at an index within an array
 * of areas.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Styles;
using System.Windows;

namespace SellaVan.Common.Regions.MathExpression.Areas
{
    public interface IEditingLineArea : IArea
    {
        void SetEditingLinePosition(IArea[] areas, int index);
        bool Visibility { get; set; }
    }
}
