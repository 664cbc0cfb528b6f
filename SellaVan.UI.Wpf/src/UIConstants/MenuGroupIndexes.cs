
namespace SellaVan.UI.Wpf.UIConstants {
    /// <summary>
    /// Defines an enumeration of indexes for standard items group
    /// </summary>
    public enum MenuGroupIndexes {
       Languages = 1000
    }
}
