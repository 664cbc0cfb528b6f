using System.Collections.Generic;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Permissions;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators
{
    /// <summary>
    /// Command status validator for the code proof permission
    /// </summary>
    internal class IsCodeProofValidator : ICommandStatusValidator
    {
        #region ICommandRegistrationInfoProvider implementation

        /// <summary>
        /// Verifies whether the code proof permission is granted
        /// </summary>
        /// <returns>True if the permission is granted, false otherwise</returns>
        public bool ValidateStatus()
        {
            return PermissionsManager.IsCodeProof;
        }

        /// <summary>
        /// Gets the list of registration providers providing information about when to call the command validation.
        /// </summary>
        /// <returns>List of registration providers</returns>
        public IEnumerable<ICommandTrigger> Triggers
        {
            get
            {
                return new ICommandTrigger[] 
                { 
                    FactoryLibrary.Factory<ICommandTriggersFactory>().ApplicationInitialized()
                };
            }
        }
        #endregion
    }
}
