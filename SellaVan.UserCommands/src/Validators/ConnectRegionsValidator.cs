using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators
{    
    /// <summary>
    /// Class for validating connect regions command.
    /// </summary>
    internal class ConnectRegionsValidator : ICommandStatusValidator
    {
        #region ICommandRegistrationInfoProvider implementation

        /// <summary>
        /// Verifies whether the command can be executed.
        /// </summary>
        /// <returns>True if the command can be executed, otherwise false.</returns>
        public bool ValidateStatus()
        {
            var activeDocument = Program.Instance.Documents.ActiveDocument;
            var selectedRegions = Program.Instance.UI.Documents.GetCanvas(activeDocument).Selection.SelectionBoundsManager.Regions;

            if (selectedRegions.Count() > 1)
            {
                IEnumerable<IRegion> linkedRegions = activeDocument.Managers.LinkedRegions.GetLinkedRegions(selectedRegions);
                /* If there are no linked regions, then the connect command should work */
                if (linkedRegions.Count() == 0)
                {
                    return true;
                }
                /* Otherwise, Connect should work if there is a selected region that is not already connected */
                else if (selectedRegions.Any(selectedRegion => !linkedRegions.Contains(selectedRegion)))
                {
                    return true;
                }
                else
                {
                    IEnumerable<IRegionGroup> groups = activeDocument.Managers.LinkedRegions.GetGroups(selectedRegions);
                    if (groups.Count() > 1) return true;
                }
            }
                
            return false;
        }

        public IEnumerable<ICommandTrigger> Triggers
        {
            get
            {
                return new ICommandTrigger[] 
                { 
                    FactoryLibrary.Factory<ICommandTriggersFactory>().SelectionChanged(),
                    FactoryLibrary.Factory<ICommandTriggersFactory>().LockedChanged(),
                    FactoryLibrary.Factory<ICommandTriggersFactory>().LinkedRegionsChanged()
                };
            }
        }
        #endregion
    }
}
