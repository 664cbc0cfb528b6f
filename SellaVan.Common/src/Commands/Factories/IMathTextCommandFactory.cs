/*
 * Creates the commands that change superscript and subscript, through methods.
 */
using SellaVan.Common.Commands.Interfaces.MathText;

namespace SellaVan.Common.Commands.Factories
{
    public interface IMathTextCommandFactory : ICommandFactory
    {
        IChangeSuperscriptCommand ChangeSuperscript();

        IChangeSubscriptCommand ChangeSubscript();
    }
}
