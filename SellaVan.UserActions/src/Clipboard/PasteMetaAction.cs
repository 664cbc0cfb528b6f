/*
 * Builds the paste command from smaller actions, chosen by the kind of active region. A text
 * region pastes its own selection. A math expression takes a single expression from the
 * application clipboard, or parses one from a lone text region. A cross cursor adds all clipboard
 * regions. A math control container writes into its text box. The expression, region and control
 * branches each end with a calculation request. AddToHistory is false only when the active region
 * is a math control container.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Readers;
using SellaVan.Common.Utils.Document.Writers;
using SellaVan.UserActions.Actions.Abstract;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserActions.Actions.MathText;
using SellaVan.UserActions.Actions.MoveAndResize;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.Actions.Selection;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Clipboard
{
    public class PasteMetaAction : MetaUserAction
    {
        // const for performance
        // if count of pasted regions is greater than this const => do not call UpdateLayout() for earh pasted region  
        private const int RegionsUpdateLayoutLimit = 50;

        private readonly ICanvasSurface canvas;

        /// <summary>
        /// Set once, from the region that is active when the action is constructed.
        /// </summary>
        public bool AddToHistory { get; private set; }

        public PasteMetaAction(ICanvasSurface canvas)
        {
            this.canvas = canvas;

            AddToHistory = !(canvas.ActiveRegion is IMathControlContainerRegion);
        }

        protected override void BuildAlgorithm()
        {
            // Only the first matching region kind is handled; any other active region builds no
            // actions.
            if (canvas.ActiveRegion is ITextRegion)
            {
                // IF math text => paste in text and leave 
                (canvas.ActiveRegion as ITextRegion).PasteSelection();
                // The paste above runs at once while the algorithm is built, outside any built
                // action; only this text undo-redo action is added.
                BuildAction<UndoRedoTextAction>(new UndoRedoTextAction(canvas));
            }
            else if (canvas.ActiveRegion is IMathExpressionRegion)
            {
                // if math expression region => paste one-liner or nothing
                BuildMathExpressionAlgorithm(canvas.ActiveRegion as IMathExpressionRegion);
            }
            else if (canvas.ActiveRegion is ICrossCursorRegion)
            {
                // if cross cursor region => paste regions
                BuildRegionsAlgorithm();
            }
            else if (canvas.ActiveRegion is IMathControlContainerRegion)
            {
                // if math control container region => paste one-liner or nothing
                BuildMathControlAlgorithm();
            }
        }

        private void BuildMathExpressionAlgorithm(IMathExpressionRegion activeExpression)
        {
            var clipboard = canvas.Document.ApplicationClipboard.Get(canvas);
            // Without clipboard content or a region list, nothing is built, not even a calculation
            // request.
            if (clipboard == null || clipboard.Root.Regions == null)
            {
                return;
            }

            var regionsFromClibpboard = clipboard.Root.Regions;
            IMathExpressionRegion mathExpression = GetMathExpression(regionsFromClibpboard);
            // Fallback for exactly one copied text region: its whole text is trimmed of
            // whitespace, then of double quotes at both ends, and parsed with the canvas look. For
            // example, "2+3" becomes 2+3. A null parse result builds nothing.
            if (mathExpression == null 
                && regionsFromClibpboard.Count() == 1 
                && regionsFromClibpboard.First() is ITextRegion)
            {
                // if we copy math text with one-line math expression => paste expression without quotes

                var textRegion = regionsFromClibpboard.First() as ITextRegion;
                string plainTextWithoutQuotes =
                    new System.Windows.Documents.TextRange(textRegion.Document.ContentStart, textRegion.Document.ContentEnd)
                    .Text.Trim().Trim('"');

                mathExpression = MathExpressionReader.ReadMathExpression(plainTextWithoutQuotes, canvas.Look);
            }

            if (mathExpression != null)
            {
                BuildAction<PasteMathExpressionAction>(new PasteMathExpressionAction(canvas, mathExpression));

                IRegion reg;
                // For an expression inside a programming, math control, drawing-begin or
                // variable-definition region, license names are merged into that parent instead of
                // the expression.
                if (activeExpression.Parent is IProgrammingContainerRegion || 
                    activeExpression.Parent is IMathControlContainerRegion || 
                    activeExpression.Parent is Common.Regions.Drawing.IDrawingBeginRegion ||
                    activeExpression.Parent is Common.Regions.VariableDefinition.IVariableDefinitionRegion)
                {
                    reg = activeExpression.Parent;
                }
                else
                {
                    reg = activeExpression;
                }

                // The first delegate merges the pasted expression's license names into reg; the
                // second excludes them again.
                BuildAction<AbstractAction>(new AbstractAction(
                    () => LicenseNamesHelper.MergeWithOther(reg, mathExpression),
                    () => LicenseNamesHelper.ExcludeOther(reg, mathExpression)));

                BuildAction<RaiseCalculateAction>(new RaiseCalculateAction(canvas.Document.Calculation));
            }
        }

        private void BuildRegionsAlgorithm()
        {
            var clipboard = canvas.Document.ApplicationClipboard.Get(canvas);
            if (clipboard == null)
            {
                return;
            }

            // Linked-region groups from the clipboard join the document right away, at build time,
            // outside any built action.
            canvas.Document.Managers.LinkedRegions.AddGroups(clipboard.Managers.LinkedRegions.GetGroups());
            var pastedRegions = clipboard.Root.Regions;

            int regionsCount = pastedRegions.Count();

            // The predicate ignores the region and tests only the total. With 50 or fewer regions
            // every region updates its layout; with 51 or more none does, and the root region
            // updates once instead.
            foreach (var region in pastedRegions.Where(region => regionsCount <= RegionsUpdateLayoutLimit)) //performance
            {
                region.Content.UpdateLayout();
            }

            // performance hack
            if (regionsCount > RegionsUpdateLayoutLimit)
            {
                canvas.RootRegion.Content.UpdateLayout();
            }

            var pastedRegionsCopy = new List<IRegion>(pastedRegions);
          
            BuildAction<AddRegionsAction>(new AddRegionsAction(canvas, pastedRegions));
            BuildAction<AbstractAction>(new AbstractAction(
                 () => pastedRegionsCopy.ForEach(LicenseNamesHelper.ExcludeParents),
                 () => pastedRegionsCopy.ForEach(LicenseNamesHelper.MergeWithParents)));
            
            BuildAction<StoreRegionsPositionsAction>(new StoreRegionsPositionsAction(canvas, pastedRegionsCopy));

            // A lone pasted math expression becomes active with its whole editing line selected.
            // Any other paste selects the regions directly at build time, not through an action.
            IMathExpressionRegion mathExpression = GetMathExpression(pastedRegionsCopy);
            if (mathExpression != null)
            {
                //Select ME and show editor, if there is only ME in pasted regions
                BuildAction<SetActiveRegionAction>(new SetActiveRegionAction(canvas, mathExpression));
                BuildAction<SetEditingLineSelectAllAction>(new SetEditingLineSelectAllAction(mathExpression, true));
            }
            else
            {
                // otherwise select pasted regions
                canvas.Selection.SelectionBoundsManager.SelectRegions(pastedRegionsCopy);
            }

            BuildAction<RaiseCalculateAction>(new RaiseCalculateAction(canvas.Document.Calculation));
        }

        private void BuildMathControlAlgorithm()
        {
            // The first text box region in the container is the paste target; without one, nothing
            // is built.
            var textBox = ((IMathControlContainerRegion)canvas.ActiveRegion)
                .Regions.FirstOrDefault(region => region is ITextBoxRegion) as ITextBoxRegion;
            if (textBox == null)
            {
                return;
            }

            var clipboard = canvas.Document.ApplicationClipboard.Get(canvas);
            if (clipboard == null)
            {
                return;
            }

            // A single copied math expression is pasted as its formula string. Anything else falls
            // back to the text box pasting the selection.
            var mathExpressionFromClipboard = GetMathExpression(clipboard.Root.Regions);
            if (mathExpressionFromClipboard != null)
            {
                var text = MathExpressionWriter.FormulaToString(mathExpressionFromClipboard, canvas);
                textBox.Paste(text);
            }
            else
            {
                textBox.PasteSelection();
            }

            BuildAction<RaiseCalculateAction>(new RaiseCalculateAction(canvas.Document.Calculation));
        }

        /// <summary>
        /// Returns the region only when the sequence holds exactly one region and it is a math
        /// expression; otherwise it returns null. It also changes that region: if the first token
        /// is a result token, a new text token is inserted at index 0. This way the paste loop,
        /// which stops at the first result token, still gets one token to index.
        /// </summary>
        private static IMathExpressionRegion GetMathExpression(IEnumerable<IRegion> regions)
        {
            if (regions == null || regions.Count() != 1 || !(regions.First() is IMathExpressionRegion))
            {
                return null;
            }

            var me = regions.First() as IMathExpressionRegion;
            
            if (me.TokenContainer.Tokens.First is IResultToken)
            {
                me.TokenContainer.Insert(0, me.Create.Get<ITextTokenFactory>().New());
            }

            return me;
        }
    }
}
