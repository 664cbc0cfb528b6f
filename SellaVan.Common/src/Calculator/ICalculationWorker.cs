/*
 * Declares the worker side of a calculation. It reads region tokens, either all of them or one by
 * id. It writes back expression results, drawings and messages, and IsAborted reports whether the
 * calculation was aborted.
 */
using SellaVan.Common.CoreMessages;
using SellaVan.Common.Drawing;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.RegionTokens;
using System.Collections.Generic;

namespace SellaVan.Common.Calculator
{
    public interface ICalculationWorker
    {
        bool IsAborted { get; }

        IEnumerable<IRegionToken> GetRegionTokens();

        /// <summary>
        /// Looks up a single region token by its string id.
        /// </summary>
        IRegionToken GetRegionToken(string id);

        void SetResult(IMathExpressionToken mathExpressionToken, IMathToken mathToken);

        void SetDrawing(IDrawingRegionToken drawingToken, IDrawing drawing);

        void SetMessage(ICoreMessage message);
    }
}
