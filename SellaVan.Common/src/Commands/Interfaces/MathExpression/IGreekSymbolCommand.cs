/*
 * Stateful contract that applies a Greek symbol passed as a single char.
 */
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface IGreekSymbolCommand : IStatefulCommand
    {
        void Execute(char greekSymbol);
    }
}
