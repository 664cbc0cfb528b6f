using System.Collections.Generic;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators
{
    /// <summary>
    /// Command status validator for block regions to lock
    /// </summary>
    internal class BlockLockValidator : ICommandStatusValidator
    {
        #region ICommandRegistrationInfoProvider implementation

        /// <summary>
        /// Validates active document's block regions to lock
        /// </summary>
        /// <returns>True if block regions found,
        /// false otherwise</returns>
        public bool ValidateStatus()
        {
            var region = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion as IBlockRegion;
            return region != null && !region.IsLocked;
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
                    FactoryLibrary.Factory<ICommandTriggersFactory>().SelectionChanged(),
                    FactoryLibrary.Factory<ICommandTriggersFactory>().LockedChanged()
                };
            }
        }
        #endregion
    }
}
