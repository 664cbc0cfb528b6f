using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class SymbolToken : MathToken, ISymbolToken
	{
		/// <summary>
		/// Gets the character represented by this symbol.
		/// </summary>
		public char Char { get;	private set; }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="symbol">Character this symbol represents.</param>
        public SymbolToken(IExpressionManager manager, char symbol)
            : base(manager)
		{
			this.Char = symbol;
		}

	}
}
