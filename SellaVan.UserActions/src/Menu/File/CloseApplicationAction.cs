using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Utils;

namespace SellaVan.UserActions.Actions.Menu.File
{
    /// <summary>
    /// Closes application.
    /// </summary>
    class CloseApplicationAction : ICloseApplicationAction
    {
        /// <summary>
        /// Perform close app
        /// </summary>
        public void Do()
        {
            Program.Instance.UI.Dialogs.CloseApplication();
        }
    }
}
