/*
 * Connects a document to its calculation worker. The constructor starts a background thread that
 * runs the worker's polling loop, and Calculate or CalculateSync start a new pass after wiping old
 * results and canvas messages from the whole region tree. During a pass the worker calls back here
 * to get the sorted region tokens and the canvas cursor. At the end of the pass it calls back to
 * write results, drawings and messages into the tokens and the canvas message provider. When the
 * document has no canvas, the cursor getter returns null and the other canvas calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using SellaVan.Common.CoreMessages;
using SellaVan.Common.Document;
using SellaVan.Common.Drawing;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Comparers;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Common.Regions.RegionTokens;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Document.Model.Regions.RegionTokens.Helpers;

namespace SellaVan.Model.Document
{
    internal class CalculationProvider : System.Windows.Threading.DispatcherObject
    {
        private readonly IDocumentEntity documentEntity;
        private readonly RegionComparerByTopLeft regionComparerByTopLeft;
        private readonly Thread calculationThread;
        private readonly CalculationWorker calculationWorker;

        public bool IsRunning
        {
            get { return calculationWorker.IsRunning; }
        }

        public CalculationProvider(IDocumentEntity documentEntity)
        {
            this.documentEntity = documentEntity;
            regionComparerByTopLeft = new RegionComparerByTopLeft();

            calculationWorker = new CalculationWorker(this);

            // IsBackground lets the process exit while Work's endless loop is still running on
            // this thread.
            calculationThread = new Thread(calculationWorker.Work) { IsBackground = true };
            calculationThread.Start();
        }

        /// <summary>
        /// Abort comes first, so a pass that is running is marked Aborted. Run then turns Aborted
        /// into RunRequest, and the worker's Stop promotes that back to Running when the old pass
        /// ends, so the passes don't overlap. If nothing was running, Run sets Running directly and
        /// the polling loop starts the pass within about 10 ms.
        /// </summary>
        public void Calculate()
        {
            calculationWorker.Abort();
            RegionsReset(documentEntity.Root.RegionCollection);
            calculationWorker.Run();
        }

        /// <summary>
        /// Same abort and reset as Calculate, but it calls RunSync directly instead of waiting for
        /// the polling loop to see a state change.
        /// </summary>
        public void CalculateSync()
        {
            calculationWorker.Abort();
            RegionsReset(documentEntity.Root.RegionCollection);
            calculationWorker.RunSync();
        }

        public void CalculationAbort()
        {
            calculationWorker.Abort();
        }

        public Cursor GetCanvasCursor()
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(documentEntity);
            return canvas == null ? null : canvas.CanvasCursor;
        }

        public void SetCanvasCursor(Cursor cursor)
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(documentEntity);
            if (canvas != null)
            {
                canvas.CanvasCursor = cursor;
            }
        }

        /// <summary>
        /// Regions are filtered first, then sorted with the top-left comparer so tokens come out in
        /// layout order, and only then converted to tokens.
        /// </summary>
        public List<IRegionToken> GetRegionTokens()
        {
            var regions = documentEntity.Root.RegionCollection.Where(RegionTokensHelper.FilterRegionsForCore).ToList();
            regions.Sort(regionComparerByTopLeft);

            var result = regions.Select(RegionTokensHelper.GetRegionToken).ToList();
            return result;
        }

        public void SetResult(IMathExpressionToken mathExpressionToken, IMathToken mathToken)
        {
            mathExpressionToken.SetResult(mathToken);
        }

        public void SetDrawing(IDrawingRegionToken drawingToken, IDrawing drawing)
        {
            drawingToken.SetDrawing(drawing);
        }

        public void SetMessage(ICoreMessage message)
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(documentEntity);
            if (canvas != null)
            {
                canvas.CoreMessageProvider.SetMessage(message);
            }
        }

        /// <summary>
        /// Walks the tree depth first. Each math expression gets a new text token as its result,
        /// each region's canvas message is cleared, and static containers are recursed into so
        /// nested regions are reset too.
        /// </summary>
        void RegionsReset(IEnumerable<IRegion> regionList)
        {
            foreach (var region in regionList)
            {
                if (region is IMathExpressionRegion)
                {
                    var mathExpressionRegion = region as IMathExpressionRegion;
                    mathExpressionRegion.Result = (IMathToken)mathExpressionRegion.Create.Get<ITextTokenFactory>().New();
                }

                var canvas = Program.Instance.UI.Documents.GetCanvas(documentEntity);
                if (canvas != null)
                {
                    canvas.CoreMessageProvider.ClearMessage(region);
                }

                if (region is IStaticRegionContainer)
                {
                    RegionsReset((region as IStaticRegionContainer).Regions);
                }
            }
        }
    }
}
