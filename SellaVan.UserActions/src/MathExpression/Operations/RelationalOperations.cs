/*
 * Ten small actions that each put one relational or logical operator token into a math expression.
 * Each keeps the expression passed to its constructor and, when its algorithm is built, asks
 * expression.Create for its token factory, calls New and hands the token to an insertion helper
 * through BuildAction. Nine use InsertBinaryOperation, and NotAction alone uses
 * InsertUnaryOperation. InsertOperationAction's switch builds each of them.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.Actions.MathExpression.Utils;
using SellaVan.UserActions.History;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
    /// <summary>
    /// The comparison actions differ only in the factory interface they request, so adding another
    /// binary operator means copying one and changing that type.
    /// </summary>
    internal class GreaterThanOrEqualToAction : MetaUserAction
    {
        /// <summary>
        /// Set once in the constructor and used for both the factory lookup and the insertion.
        /// </summary>
        private readonly IMathExpressionRegion expression;

        #region Constructor
        public GreaterThanOrEqualToAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }
        #endregion

        protected override void BuildAlgorithm()
        {
            // New is called on each run of the algorithm, not once in the constructor.
            BuildAction(new InsertBinaryOperation(expression, expression.Create.Get<IGreaterThanOrEqualToTokenFactory>().New()));
        }
    }

    internal class NotEqualToAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        #region Constructor
        public NotEqualToAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }
        #endregion

        protected override void BuildAlgorithm()
        {
            BuildAction(new InsertBinaryOperation(expression, expression.Create.Get<INotEqualToTokenFactory>().New()));
        }
    }

    /// <summary>
    /// The one unary operator here; every other class in this file inserts a binary operation
    /// token.
    /// </summary>
    internal class NotAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        #region Constructor
        public NotAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }
        #endregion

        protected override void BuildAlgorithm()
        {
            // The third argument, true, is passed to InsertUnaryOperation, and its effect lies in
            // that helper, so keep it when changing this class.
            BuildAction(new InsertUnaryOperation(expression, expression.Create.Get<INotTokenFactory>().New(), true));
        }
    }

    /// <summary>
    /// And, Or and Xor follow the same binary pattern as the comparisons, requesting
    /// IAndTokenFactory, IOrTokenFactory and IXorTokenFactory respectively.
    /// </summary>
    internal class AndAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        #region Constructor
        public AndAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }
        #endregion

        protected override void BuildAlgorithm()
        {
            BuildAction(new InsertBinaryOperation(expression, expression.Create.Get<IAndTokenFactory>().New()));
        }
    }

    internal class OrAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        #region Constructor
        public OrAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }
        #endregion

        protected override void BuildAlgorithm()
        {
            BuildAction(new InsertBinaryOperation(expression, expression.Create.Get<IOrTokenFactory>().New()));
        }
    }

    internal class XorAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        #region Constructor
        public XorAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }
        #endregion

        protected override void BuildAlgorithm()
        {
            BuildAction(new InsertBinaryOperation(expression, expression.Create.Get<IXorTokenFactory>().New()));
        }
    }

    /// <summary>
    /// GreaterThan and GreaterThanOrEqualTo are separate classes with separate factories; neither
    /// reuses the other.
    /// </summary>
    internal class GreaterThanAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        #region Constructor
        public GreaterThanAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }
        #endregion

        protected override void BuildAlgorithm()
        {
            BuildAction(new InsertBinaryOperation(expression, expression.Create.Get<IGreaterThanTokenFactory>().New()));
        }
    }

    internal class LessThanOrEqualToAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        #region Constructor
        public LessThanOrEqualToAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }
        #endregion

        protected override void BuildAlgorithm()
        {
            BuildAction(new InsertBinaryOperation(expression, expression.Create.Get<ILessThanOrEqualToTokenFactory>().New()));
        }
    }


    /// <summary>
    /// LessThan pairs with LessThanOrEqualTo above in the same way.
    /// </summary>
    internal class LessThanAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        #region Constructor
        public LessThanAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }
        #endregion

        protected override void BuildAlgorithm()
        {
            BuildAction(new InsertBinaryOperation(expression, expression.Create.Get<ILessThanTokenFactory>().New()));
        }
    }

    /// <summary>
    /// EqualTo and NotEqualTo also use distinct factory interfaces, IEqualToTokenFactory and
    /// INotEqualToTokenFactory.
    /// </summary>
    internal class EqualToAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        #region Constructor
        public EqualToAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }
        #endregion

        protected override void BuildAlgorithm()
        {
            // Like every class here, this adds exactly one BuildAction step.
            BuildAction(new InsertBinaryOperation(expression, expression.Create.Get<IEqualToTokenFactory>().New()));
        }
    }
}
