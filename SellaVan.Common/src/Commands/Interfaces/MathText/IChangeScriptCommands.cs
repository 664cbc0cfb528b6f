/*
 * Declares empty stateful command interfaces for superscript and subscript changes.
 */
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.MathText
{
    public interface IChangeSuperscriptCommand : IStatefulCommand
    {
    }

    public interface IChangeSubscriptCommand : IStatefulCommand
    {
    }
}
