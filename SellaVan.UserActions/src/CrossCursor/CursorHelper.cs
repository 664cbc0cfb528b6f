/*
 * Keeps one helper per canvas surface and places that canvas's cross cursor. A helper is created
 * on the first request for a surface and the same one is returned afterwards. Click handling goes
 * through MoveCursorOrActivateRegion: a hit on a region that is not a container activates that
 * region, and any other hit falls through to MoveCursor. MoveCursor itself refuses such hits,
 * relocates the cursor through the region manager, and then focuses it, recording that focus
 * change in the document history only when another kind of region was active.
 */
using System.Collections.Generic;
using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Rules;

namespace SellaVan.UserActions.Actions.CrossCursor
{
    public class CursorHelper
    {
        /// <summary>
        /// One helper per surface; all creation goes through Instance while syncObject is held.
        /// </summary>
        private static Dictionary<ICanvasSurface, CursorHelper> cursorDictionary = new Dictionary<ICanvasSurface, CursorHelper>();
        private static object syncObject = new object();
        
        private ICanvasSurface canvas;

        public static CursorHelper Instance(ICanvasSurface canvas)
        {
            lock (syncObject)
            {
                if (!cursorDictionary.ContainsKey(canvas))
                {
                    cursorDictionary[canvas] = new CursorHelper(canvas);
                }
            }

            return cursorDictionary[canvas];
        }

        private CursorHelper(ICanvasSurface canvas)
        {
            this.canvas = canvas;
        }

        internal void ActivateCursor()
        {
            var cursorLocation = canvas.RegionManager.GetAbsoluteLocation(canvas.CrossCursor);
            MoveCursor(cursorLocation);
        }

        public void ForcingActivateCursor()
        {
            var cursorLocation = canvas.RegionManager.GetAbsoluteLocation(canvas.CrossCursor);
            var activeRegion = canvas.ActiveRegion;
            var bounds = new Rect(canvas.RegionManager.GetAbsoluteLocation(activeRegion), activeRegion.GetSize());

            // When the active region is not a cross-cursor region, the cursor goes to the
            // bottom-left corner of that region. For example, bounds at (10,20) of size 100x30
            // give (10,50).
            if (!(activeRegion is Common.Regions.CrossCursor.ICrossCursorRegion))
            {
                cursorLocation.X = bounds.Left;
                cursorLocation.Y = bounds.Top + bounds.Height;
            }
            MoveCursor(cursorLocation);
        }

        public void MoveCursorOrActivateRegion(System.Windows.Point location, bool selectFirst)
        {
            var r = RuleHelper.GetClickedRegion(canvas, location);
            // The selectable check only gates the history entry. The math-expression branch below
            // runs for any non-container hit, putting the editing line at the first token when
            // selectFirst is true and at the last token otherwise.
            if (r != null && !(r is IRegionContainer))
            {
                if (RuleHelper.RegionIsSelectable(r))
                {
                    canvas.Document.History.Do(new Region.SetActiveRegionAction(canvas, r));
                }

                if (r is IMathExpressionRegion)
                {
                    var mathRegion = r as IMathExpressionRegion;
                    new MathExpression.SetEditingLineAction(mathRegion, selectFirst ? mathRegion.TokenContainer.Tokens.First :
                                                                                    mathRegion.TokenContainer.Tokens.Last, selectFirst).Do();
                }
            }
            else
            {
                MoveCursor(location);
            }
        }

        public void MoveCursor(Point location)
        {
            var r = RuleHelper.GetClickedRegion(canvas, location);
            // A hit on a region that is not a container leaves the cursor where it is.
            if (r != null && !(r is IRegionContainer))
            {
                return;
            }

            canvas.RegionManager.Move(canvas.CrossCursor, location);
            // If a cross-cursor region is already active, the focus change runs directly and adds
            // no history entry. Otherwise it goes through History so it can be undone.
            if (canvas.ActiveRegion is Common.Regions.CrossCursor.ICrossCursorRegion)
            {
                new SetActiveCursorAction(canvas).Do();
            }
            else
            {
                canvas.Document.History.Do(new SetActiveCursorAction(canvas));
            }
        }
    }
}
