/*
 * Contract that inserts a char; IsValidChar lets callers test a char first.
 */
namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface IInsertLetterCommand : ICommand
	{
		void Execute(char c);
		bool IsValidChar(char c);
	}
}
