/*
 * Applies text export settings through a single call.
 */
using System.Windows;

namespace SellaVan.Common.Regions.Export
{
    public interface ITextExport
    {
        void SetTextExportSettings();
    }
}
