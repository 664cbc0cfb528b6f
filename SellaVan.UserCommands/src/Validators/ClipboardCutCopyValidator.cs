using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators
{
    /// <summary>
    /// Class for validating Ctrl+C and ctrl+X commands.
    /// </summary>
    internal class ClipboardCutCopyValidator : ICommandStatusValidator
    {
        #region ICommandRegistrationInfoProvider implementation

        /// <summary>
        /// Verifies whether the command can be executed.
        /// </summary>
        /// <returns>True if the command can be executed, otherwise false.</returns>
        public bool ValidateStatus()
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            if (canvas.ActiveRegion is ITextRegion)
            {
                return (canvas.ActiveRegion as ITextRegion).Selection.IsEmpty == false;
            }
            else
            {
                return canvas.Selection.SelectionBoundsManager.Regions.FirstOrDefault() != null;
            }
            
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
                };
            }
        }
        #endregion
    }
}
