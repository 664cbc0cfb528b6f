/*
 * Wraps a math expression view as an editable region, handing token storage, the result,
 * highlighting and hit-testing to its ExpressionManager. On focus it records the ids of all
 * non-result tokens in depth-first order, and on losing focus it compares a fresh list against
 * that record to set IsModified. It also keeps the expression's baseline at a fixed height: a
 * Canvas.Top change stores a baseline-adjusted virtualTop, and a height change moves the view so
 * the baseline stays there. Changing the result format or the matrix mode rebuilds the affected
 * tokens by cloning each one and replacing it in its parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SellaVan.Common.Utils;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Look;
using SellaVan.Common.Selection;
using SellaVan.Common.Regions.Messages;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Views.Regions.MathExpression;
using SellaVan.Document.Views.Regions.MathExpression.Areas;

namespace SellaVan.Document.Model.Regions.MathExpression
{
	[Selectable]
	internal sealed class MathExpressionRegion:
		MathRegion<MathExpressionViewC>, 
		IMathExpressionAreas, IMathExpressionRegion, IErrorHighlighting, IWarningHighlighting
	{
		/// <summary>
		/// Cleared while ContentSizeChanged moves the view itself, so that ContentTopChanged does
		/// not overwrite virtualTop with the compensating position.
		/// </summary>
		private bool canChangeTop = true;
		
		private ResultFormat resultFormat;
		
		/// <summary>
		/// Canvas top plus TopBaseLine (when positive), that is, the height of the baseline that
		/// later size changes keep fixed.
		/// </summary>
		private double virtualTop;
		private System.Uri hyperlink;
		private bool matrixesLikeTables;
		
		/// <summary>
		/// Id list taken when the view gets focus or after matrix tokens are rebuilt;
		/// CheckForModification compares against it.
		/// </summary>
		private List<Guid> initialTokensId;
		
		#region Constructors

		public MathExpressionRegion()
		{
			Look = new MathRegionLook(Content);
			
			Manager = new ExpressionManager(this);
			resultFormat = new ResultFormat();
			
			IsRelativeHyperlink = true;
			// Setting the property runs its setter, which rebuilds matrix tokens and retakes the
			// id list only when the setting is true, because the field starts out false.
			MatrixesLikeTables = Program.Instance.Settings.MatrixesLikeTables;
			
			Content.GotFocus += ContentGotFocus;
			Content.LostFocus += ContentLostFocus;
			
			Content.PreviewMouseLeftButtonDown += ContentPreviewMouseLeftButtonDown;
			Content.MouseLeftButtonDown += ContentMouseLeftButtonDown;
			
			// Canvas.Top has no change event of its own, so a property descriptor is used to watch
			// it on the view.
			var top = DependencyPropertyDescriptor.FromProperty(Canvas.TopProperty, typeof(MathExpressionViewC));
			top.AddValueChanged(Content, ContentTopChanged);
			
			Content.SizeChanged += ContentSizeChanged;
			
			Content.Loaded += ContentLoaded;
			Content.Unloaded += ContentUnloaded;
		}
		
		#endregion

		#region DependencyPropertiesMethods

		/// <summary>
		/// Example: top 100 with TopBaseLine 12 gives virtualTop 112, while a TopBaseLine of zero
		/// or less leaves virtualTop at 100.
		/// </summary>
		private void ContentTopChanged(object sender, EventArgs e)
		{
			if (canChangeTop)
			{
				virtualTop = Canvas.GetTop(Content);
				
				double diff = Content.TopBaseLine;
				
				if (diff > 0)
				{
					virtualTop += diff;
				}
			}
		}

		private void ContentSizeChanged(object sender, SizeChangedEventArgs e)
		{
			double diff = Content.TopBaseLine;
			
			// Skips the first layout (previous height 0) and width-only changes. Example: with
			// virtualTop 112, a TopBaseLine that grows to 20 sets top to 92, so the baseline stays
			// at 112.
			if ((e.PreviousSize.Height != 0) && (e.HeightChanged) && (diff >= 0))
			{
				canChangeTop = false;
				Canvas.SetTop(Content, virtualTop - diff);
				canChangeTop = true;
			}
		}

		private void ContentLoaded(object sender, RoutedEventArgs e)
		{
			var top = DependencyPropertyDescriptor.FromProperty(Canvas.TopProperty, typeof(MathExpressionViewC));
			top.RemoveValueChanged(Content, ContentTopChanged);
			top.AddValueChanged(Content, ContentTopChanged);
		}

		private void ContentUnloaded(object sender, RoutedEventArgs e)
		{
			var top = DependencyPropertyDescriptor.FromProperty(Canvas.TopProperty, typeof(MathExpressionViewC));
			top.RemoveValueChanged(Content, ContentTopChanged);
		}

		private void ContentMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (e.ClickCount == 1)
			{
				FactoryLibrary.Factory<IMathExpressionCommandFactory>().MouseClick.Execute(this, e.GetPosition(Areas.Content));
			}
		}
		
		private void ContentPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Runs before the bubbling handler, and marking the event handled keeps a hyperlink
			// double click from reaching other handlers.
			if ((e.ClickCount == 2) && (Hyperlink != null))
			{
				FactoryLibrary.Factory<IHyperlinkCommandFactory>().OpenHyperlink.Execute(Hyperlink);
				e.Handled = true;
			}
		}
		
		private void ContentGotFocus(object sender, RoutedEventArgs e)
		{
			Manager.EditingLineArea.Visibility = true;
			
			initialTokensId = CreateTokensId(Manager.TokenContainer.Tokens);
		}
		
		private void ContentLostFocus(object sender, RoutedEventArgs e)
		{
			Manager.EditingLineArea.Visibility = false;
			
			IsModified = CheckForModification(CreateTokensId(Manager.TokenContainer.Tokens));
		}
		
		#endregion

		#region Methods
		
		#region Properties

		#region IMathExpressionAreas interface

		IContainerArea IMathExpressionAreas.Areas
		{
			get { return Areas; }
		}
		
		#endregion

		#region IMathExpressionRegion interface

		IMathToken IMathExpressionRegion.Result
		{
			get
			{
				return Manager.GetResult();
			}
			set
			{
				Manager.SetResult(value);
			}
		}
		
		IResultFormat IMathExpressionRegion.ResultFormat
		{
			get
			{
				return resultFormat;
			}
			set
			{
				// Stores a copy of the supplied format rather than the caller's object, then
				// replaces every double token of the current result with a fresh clone.
				resultFormat = new ResultFormat(value);
				
				IMathToken result = Manager.GetResult();
				ReCreateDoubleTokens(result);
			}
		}
		
		/// <summary>
		/// Recursive walk that replaces double tokens with clones. Container children are copied to
		/// a list first, because Replace changes the parent's collection while the walk is still
		/// running.
		/// </summary>
		private void ReCreateDoubleTokens(IMathToken token)
		{
			var dblToken = token as IDoubleToken;
			if (dblToken != null)
			{
				IDoubleToken newDblToken = Manager.TokenManager.Create.Get<IDoubleTokenFactory>().Clone(token) as IDoubleToken;
				
				Manager.Replace(token.Parent, token, newDblToken);
			}
			
			var containerToken = token as IContainerToken;
			if (containerToken != null)
			{
				List<IMathToken> tokens = new List<IMathToken>(containerToken.Tokens);
				
				foreach (IMathToken childToken in tokens)
				{
					ReCreateDoubleTokens(childToken);
				}
			}
		}

		ILinearContainerToken IMathExpressionRegion.TokenContainer
		{
			get { return Manager.TokenContainer; }
		}

		ITokenBuilder IMathExpressionRegion.Create
		{
			get { return Manager.TokenManager.Create; }
		}

		IEditingLineToken IMathExpressionRegion.EditingLine
		{
			get { return Manager.TokenManager.EditingLineToken; }
		}
		
		ILook IRegionLook.Look
		{
			get { return Look; }
		}
		
		#endregion

		internal ContainerArea Areas
		{
			get { return Manager.Areas; }
		}
		
		internal ILook Look { get; private set; }
		
		private ExpressionManager Manager { get; set; }
		
		public bool IsModified { get; private set; }
		
		#endregion
		
		public void ResetModifiedFlag()
		{
			IsModified = false;
		}
		
		/// <summary>
		/// Pre-order id list that skips result tokens and everything under them. Example: [a,
		/// container b(c, d), result r] gives [a, b, c, d].
		/// </summary>
		private static List<Guid> CreateTokensId(IEnumerable<IMathToken> tokens)
		{
			List<Guid> list = new List<Guid>();
			
			IEnumerable<IMathToken> queryOnlyCalculations =
				from token in tokens
				where !(token is IResultToken)
				select token;
			
			foreach (IMathToken token in queryOnlyCalculations)
			{
				list.Add(token.Id);
				
				var containerToken = token as IContainerToken;
				if (containerToken != null)
				{
					list.AddRange(CreateTokensId(containerToken.Tokens));
				}
			}
			
			return list;
		}
		
		/// <summary>
		/// A different count means modified; otherwise any mismatch at the same position does.
		/// Example: [a, b, c] against [a, c, b] counts as modified although the set is the same.
		/// </summary>
		private bool CheckForModification(ICollection<Guid> tokensId)
		{
			if (initialTokensId.Count != tokensId.Count)
				return true;
			
			return tokensId.Where((t, i) => t != initialTokensId[i]).Any();
		}

		public Uri Hyperlink
		{
			get { return hyperlink; }
			set
			{
				hyperlink = value;
				
				if (hyperlink != null)
				{
					Content.Cursor = Cursors.Hand;
					Content.ToolTip = SellaVan.Common.Utils.Properties.Resources.MessageDoubleClick;
				}
				else
				{
					Content.Cursor = null;
					Content.ToolTip = null;
				}
			}
		}
		
		public bool IsRelativeHyperlink { get; set; }
		
		public bool MatrixesLikeTables
		{
			get { return matrixesLikeTables; }
			set
			{
				if (matrixesLikeTables != value)
				{
					matrixesLikeTables = value;
  					
					// Retakes the id list after the rebuild, so tokens swapped by the rebuild are
					// not counted as a user edit at the next focus loss.
					IList<IMathToken> tokens = Manager.GetMatrixTokens();
					
					ReCreateMatrixTokens(tokens);
					
					initialTokensId = CreateTokensId(Manager.TokenContainer.Tokens);
				}
			}
		}
		
		private void ReCreateMatrixTokens(IEnumerable<IMathToken> tokens)
		{
			// Each element is cast to IMatriceToken, so GetMatrixTokens must return only matrix
			// tokens, or the loop throws InvalidCastException.
			foreach (IMatriceToken mat in tokens)
			{
				IMathToken tok = Manager.TokenManager.Create.Get<IMatriceTokenFactory>().Clone(mat);
				Manager.Replace(mat.Parent, mat, tok);
			}
		}
		
		public void UpdateTokensProperties()
		{
			Manager.UpdateTokensProperties();
		}
		
		#region IErrorHighlighting interface

		void IErrorHighlighting.ClearErrorHighlighting()
		{
			Manager.ClearErrorHighlighting();
		}

		void IErrorHighlighting.SetErrorHighlighting(Guid startTokenId, Guid endTokenId)
		{
			Manager.SetErrorHighlighting(startTokenId, endTokenId);
		}
		
		#endregion
		
		#region IWarningHighlighting interface

		void IWarningHighlighting.ClearWarningHighlighting()
		{
			Manager.ClearWarningHighlighting();
		}

		void IWarningHighlighting.SetWarningHighlighting(Guid tokenId)
		{
			Manager.SetWarningHighlighting(tokenId);
		}
		
		#endregion

		#endregion
		
		IMathToken IMathExpressionRegion.GetTokenById(Guid id)
		{
			return Manager.GetTokenById(id);
		}
		
		IMathToken IMathExpressionRegion.GetTokenAtLocation(Point location, out bool infixPosition)
		{
			return Manager.GetTokenAtLocation(location, out infixPosition);
		}
	}
}
