using SellaVan.Common.Utils;

namespace SellaVan.UserCommands
{
    /// <summary>
    /// SellaVan assembly loader
    /// </summary>
    public static class UserCommandsLoader
    {
        #region Static methods

        /// <summary>
        /// Initializes UserCommands assembly
        /// </summary>
        public static void Initialize()
        {
            FactoryLibrary.RegisterFactories(new Common.Factories.Providers.FactoryAssemblyProvider(typeof(UserCommandsLoader).Assembly));
        }

        #endregion
    }
}
