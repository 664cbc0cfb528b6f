/*
 * Undoable removal of a math expression region from its parent region container; undo adds it back
 * and restores its earlier location.
 */
using System.Windows;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.MathExpression
{
  internal class RemoveExpressionAction : IUndoableAction
  {
    private Point initialLocation;

    private IMathExpressionRegion Expression { get; set; }
    private IRegionContainer Parent { get; set; }

    public RemoveExpressionAction(IMathExpressionRegion expression)
    {
      Expression = expression;
      Parent = (IRegionContainer)expression.Parent;
    }

    public void Do()
    {
      // The location is captured only in Do, so an undo after a later Redo restores this first
      // location.
      initialLocation = Expression.GetLocation();
      Redo();
    }

    public void Undo()
    {
      Parent.RegionCollection.Add(Expression);
      Expression.SetLocation(initialLocation);
    }

    public void Redo()
    {
      Parent.RegionCollection.Remove(Expression);
    }
  }
}
