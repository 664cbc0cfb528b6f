/*
 * A message display whose text can only be written; it takes part in the usual WPF layout order of
 * Measure, then DesiredSize, then Arrange.
 */
using System.Windows;

namespace SellaVan.Common.Regions.Messages
{
    public interface IMessageView
    {
        string Message { set; }
        Size DesiredSize { get; }
        void Arrange(Rect finalRect);
        void Measure(Size availableSize);
    }
}
