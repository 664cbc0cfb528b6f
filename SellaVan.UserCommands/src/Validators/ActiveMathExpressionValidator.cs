using System.Collections.Generic;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators
{
    /// <summary>
    /// Command status validator for active document's math expression region
    /// </summary>
    internal class ActiveMathExpressionValidator : ICommandStatusValidator
    {
        #region ICommandRegistrationInfoProvider implementation

        /// <summary>
        /// Validates active document's math expression region
        /// </summary>
        /// <returns>True if math expression regions found,
        /// false otherwise</returns>
        public bool ValidateStatus()
        {
            var region = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion as IMathExpressionRegion;
            return region != null;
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
