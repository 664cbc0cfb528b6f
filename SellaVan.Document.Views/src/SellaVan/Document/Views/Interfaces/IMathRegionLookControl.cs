/*
 * Exposes the inner content control of a math region's look.
 */
namespace SellaVan.Document.Views.Interfaces
{
    using System.Windows.Controls;

    public interface IMathRegionLookControl
    {
        ContentControl InnerChild { get; }
    }
}
