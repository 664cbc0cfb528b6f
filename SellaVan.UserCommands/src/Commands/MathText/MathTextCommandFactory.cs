/*
 * Creates superscript and subscript commands through IMathTextCommandFactory, with a new instance
 * on each method call.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.MathText;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.MathText
{
    [Factory(typeof(IMathTextCommandFactory))]
    public class MathTextCommandFactory : IMathTextCommandFactory
    {
        #region Public Methods

        public IChangeSuperscriptCommand ChangeSuperscript()
        {
            return new ChangeSuperscript();
        }

        public IChangeSubscriptCommand ChangeSubscript()
        {
            return new ChangeSubscript();
        }

        #endregion Public Methods
    }
}
