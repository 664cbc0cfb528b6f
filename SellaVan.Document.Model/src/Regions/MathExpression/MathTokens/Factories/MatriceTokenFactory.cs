/*
 * Factory registered under IMatriceTokenFactory for matrix tokens. New builds either an empty
 * matrix of a given size or one filled from a token sequence, and Clone rebuilds a matrix of the
 * same size with cloned children.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;
using System.Collections.Generic;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(IMatriceTokenFactory))]
    internal class MatriceTokenFactory : TokenFactory, IMatriceTokenFactory
    {
        public MatriceTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IMatriceToken;
        }

        public IMatriceToken New(int rows, int columns)
        {
            // The shape is fixed at construction; for example, New(2, 3) asks MatriceToken for two
            // rows and three columns.
            return new MatriceToken(ExpressionManager, rows, columns);
        }

        public IMatriceToken New(int rows, int columns, IEnumerable<IMathToken> tokens)
        {
            return new MatriceToken(ExpressionManager, rows, columns, tokens);
        }

        public IMathToken Clone(IMathToken token)
        {
            // Rows and Columns are read from the source through as-casts, so the token must
            // satisfy IsSupported. The new matrix gets the same shape before
            // TokenFactoriesHelper.CloneChildren and CopyProperties run on it.
            var instance = new MatriceToken(ExpressionManager, (token as IMatriceToken).Rows,
                (token as IMatriceToken).Columns);
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, instance, ExpressionManager));
        }
    }
}
