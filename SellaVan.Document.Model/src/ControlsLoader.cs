using SellaVan.Common.Utils;

namespace SellaVan.Document.Model
{
    /// <summary>
    /// Document model assembly loader
    /// </summary>
    public static class ControlsLoader
    {
        #region Static methods

        /// <summary>
        /// Initializes the Document.Model assembly: registers its region, canvas and region view factories
        /// </summary>
        public static void Initialize()
        {
            FactoryLibrary.RegisterFactories(new Common.Factories.Providers.FactoryAssemblyProvider(typeof(ControlsLoader).Assembly));
        }

        #endregion
    }
}
