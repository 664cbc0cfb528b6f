/*
 * The static constructor finds, once, every class in this assembly tagged with
 * TokenFactoryAttribute. Each TokenBuilder then creates its own instance of each of those classes,
 * keyed by the type the attribute names. Get looks a factory up by that type, and Clone asks each
 * factory in turn whether it supports a token.
 */
using System;
using System.Collections.Generic;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens
{
	internal class TokenBuilder : ITokenBuilder
	{
		#region Constructor

		static TokenBuilder()
		{
			tokenFactoryTypes = new Dictionary<Type, Type>();
			foreach (Type type in typeof(TokenBuilder).Assembly.GetTypes())
			{
				TokenFactoryAttribute[] attruibutes = (TokenFactoryAttribute[])type.GetCustomAttributes(typeof(TokenFactoryAttribute), false);
				if (attruibutes.Length != 0)
				{
					tokenFactoryTypes.Add(type, attruibutes[0].TokenFactoryType);
				}
			}
		}

        public TokenBuilder(IExpressionManager expressionManager)
		{
			this.ExpressionManager = expressionManager;
			foreach (var item in tokenFactoryTypes)
			{
				// Each tagged class needs a public constructor taking only IExpressionManager;
				// otherwise GetConstructor returns null and the Invoke call fails.
				var constructor = item.Key.GetConstructor(new Type[] { typeof(IExpressionManager) });
                // If two tagged classes named the same factory type, this Add would throw, because
                // dictionary keys must be unique.
                tokenFactoryTypesInstances.Add(item.Value, (ITokenFactory)constructor.Invoke(new object[] { this.ExpressionManager }));
			}
		}

		#endregion
        #region Properties

        private IExpressionManager ExpressionManager { get; set; }

		private static readonly Dictionary<Type, Type> tokenFactoryTypes;

		private Dictionary<Type, ITokenFactory> tokenFactoryTypesInstances = new Dictionary<Type, ITokenFactory>();

		#endregion

        #region ITokenBuilder Members

        public TokenFactoryType Get<TokenFactoryType>()
            where TokenFactoryType : ITokenFactory
		{
			// Throws KeyNotFoundException when no tagged class named this type.
			return (TokenFactoryType)(object)tokenFactoryTypesInstances[typeof(TokenFactoryType)];
		}

		public IMathToken Clone(IMathToken token)
		{
			// The first factory that reports support wins; with no match the result is null.
			foreach (ITokenFactory item in tokenFactoryTypesInstances.Values)
			{
				if (item.IsSupported(token))
				{
					return item.Clone(token);
				}
			}
			return null;
		}
        #endregion
    }

	[AttributeUsage(AttributeTargets.Class)]
	public class TokenFactoryAttribute : Attribute
	{
		public Type TokenFactoryType { get; private set; }
		public TokenFactoryAttribute(Type tokenFactoryType)
		{
			this.TokenFactoryType = tokenFactoryType;
		}
	}
}
