using System;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Instances;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas
{
    /// <summary>
    /// Creates the area that shows each kind of math token.
    /// </summary>
    public class AreaBuilder
    {
        private readonly IAreaManager manager;

        public AreaBuilder(IAreaManager manager)
        {
            this.manager = manager;
        }

        private IMathExpressionAreas Expression
        {
            get { return manager.MathExpression; }
        }

        /// <summary>
        /// Creates the area for the token, or null for a token shown inside its parent's area (a symbol).
        /// </summary>
        public Area CreateArea(IMathToken token)
        {
            // Specific container kinds first: a bracket and a number are linear containers too.
            if (token is IBracketToken) return new BracketArea(Expression);
            if (token is IPlusWithLineBreakToken) return new PlusWithLineBreakArea(Expression);
            if (token is ILinearContainerToken) return new HorizontalContainerArea(Expression);
            if (token is ITextToken) return new EditableTextArea(Expression);
            if (token is IMatriceToken) return CreateMatrice((IMatriceToken)token);
            if (token is IResultToken) return new EvaluationResultArea(Expression);
            if (token is IDivToken) return new DivideArea(Expression);
            if (token is IPowerToken) return new PowerArea(Expression);
            if (token is IIndexToken) return new IndexArea(Expression);
            if (token is ISquareRootToken) return new SquareRootArea(Expression);
            if (token is INthRootToken) return new NthRootArea(Expression);
            if (token is IModuleToken) return new ModuleArea(Expression);
            if (token is ISumToken) return new SumArea(Expression);
            if (token is IProductToken) return new ProductArea(Expression);
            if (token is IStringToken) return new StringArea(Expression);
            if (token is IOptionalParametersToken) return new OptionalParametersArea(Expression);
            if (token is IColumnToken) return new ColumnArea(Expression);
            if (token is IPlusToken) return new PlusArea(Expression);
            if (token is IMinusToken) return new MinusArea(Expression);
            if (token is IMultiplyToken) return new MultiplyArea(Expression);
            if (token is ICommaToken) return new CommaArea(Expression);
            if (token is IAssignmentToken) return new AssignmentArea(Expression);
            if (token is IGlobalAssignmentToken) return new GlobalAssignmentArea(Expression);
            if (token is ILocalAssignmentToken) return new LocalAssignmentArea(Expression);
            if (token is IEqualToToken) return new EqualToArea(Expression);
            if (token is INotEqualToToken) return new NotEqualToArea(Expression);
            if (token is ILessThanToken) return new LessThanArea(Expression);
            if (token is ILessThanOrEqualToToken) return new LessThanOrEqualToArea(Expression);
            if (token is IGreaterThanToken) return new GreaterThanArea(Expression);
            if (token is IGreaterThanOrEqualToToken) return new GreaterThanOrEqualToArea(Expression);
            if (token is INotToken) return new NotArea(Expression);
            if (token is IAndToken) return new AndArea(Expression);
            if (token is IOrToken) return new OrArea(Expression);
            if (token is IXorToken) return new XorArea(Expression);
            if (token is IUnknownOperationToken) return new UnknownOperationArea(Expression);
            return null;
        }

        /// <summary>
        /// Creates the brackets put around an area that needs them in its place.
        /// </summary>
        public GenericBracketArea CreateBracket()
        {
            return new GenericBracketArea(Expression);
        }

        private Area CreateMatrice(IMatriceToken token)
        {
            if (!Expression.MatrixesLikeTables)
            {
                return new MatriceArea(Expression, token.Rows, token.Columns);
            }

            // The size the user gave the table is kept in the token's properties (NaN: automatic).
            return new TableArea(Expression, token.Rows, token.Columns, GetSize(token, "Width"), GetSize(token, "Height"));
        }

        private static double GetSize(IMathToken token, string name)
        {
            object value = token.Properties[name];
            return value is double ? (double)value : Double.NaN;
        }
    }
}
