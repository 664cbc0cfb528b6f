/*
 * Base for math expression areas that hold child areas. It owns an AreaCollection created with
 * itself as owner and exposes it through IContainerArea. It swaps a child by reference or by index
 * through that collection's indexer. Subclasses decide whether a child needs brackets and
 * implement the three internal hooks that keep their view in step on insert, remove and replace.
 */
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas
{
    public abstract class ContainerArea : Area, IContainerArea
    {
        IAreas IContainerArea.Areas { get { return Areas; } }

        protected ContainerArea(IMathExpressionAreas expression) : base(expression)
        {
            Areas = new AreaCollection(this);
        }

        public AreaCollection Areas { get; private set; }

        /// <summary>
        /// Tells whether the area put at the index must be wrapped in brackets.
        /// </summary>
        protected virtual bool VerifyBracket(int index, Area newArea)
        {
            // By default no child needs brackets; subclasses override VerifyBracket to decide.
            return false;
        }

        public bool RequiresBracket(int index, Area newArea)
        {
            return VerifyBracket(index, newArea);
        }

        public void ReplaceChild(Area oldArea, Area newArea)
        {
            // The old area's position comes from IndexOf, and the replacement then goes through
            // the same path as an index-based replace.
            ReplaceChildAtIndex(Areas.IndexOf(oldArea), newArea);
        }

        public void ReplaceChildAtIndex(int index, Area newArea)
        {
            Areas[index] = newArea;
        }

        internal abstract void OnAreaInserted(int index, Area area);

        internal abstract void OnAreaRemoved(int index, Area area);

        internal abstract void OnAreaReplaced(int index, Area oldArea, Area newArea);
    }
}
