using SellaVan.Common.Utils;

namespace SellaVan.UserActions
{
    /// <summary>
    /// SellaVan assembly loader
    /// </summary>
    public static class UserActionsLoader
    {
        #region Static methods

        /// <summary>
        /// Initializes UserActions assembly
        /// </summary>
        public static void Initialize()
        {
            FactoryLibrary.RegisterFactories(new Common.Factories.Providers.FactoryAssemblyProvider(typeof(UserActionsLoader).Assembly));
        }

        #endregion
    }
}
