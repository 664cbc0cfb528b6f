/*
 * Holds the results, drawings and messages from one calculation pass, each in its own dictionary
 * keyed by the string id of the expression or region it belongs to. Values are written as they are
 * reported, read back one id at a time, and all three maps are emptied between passes with the
 * Clear methods.
 */
using System.Collections.Generic;
using SellaVan.Common.CoreMessages;
using SellaVan.Common.Drawing;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Model.Document
{
    internal class CalculationDataCache
    {
        /// <summary>
        /// A repeated id keeps only the last value set, and a null id makes any Set or Get throw
        /// ArgumentNullException, as Dictionary does.
        /// </summary>
        private readonly Dictionary<string, IMathToken> resultDictionary = new Dictionary<string, IMathToken>();
        private readonly Dictionary<string, IDrawing> drawingDictionary = new Dictionary<string, IDrawing>();
        private readonly Dictionary<string, ICoreMessage> messageDictionary = new Dictionary<string, ICoreMessage>();

        public void ClearResults()
        {
            resultDictionary.Clear();
        }

        public void ClearDrawings()
        {
            drawingDictionary.Clear();
        }

        public void ClearMessages()
        {
            messageDictionary.Clear();
        }

        /// <summary>
        /// The indexer is used, so setting an id that already has an entry replaces it instead of
        /// throwing as Add would; SetDrawing and SetMessage work the same way.
        /// </summary>
        public void SetResult(string expressionId, IMathToken mathToken)
        {
            resultDictionary[expressionId] = mathToken;
        }

        public void SetDrawing(string expressionId, IDrawing drawing)
        {
            drawingDictionary[expressionId] = drawing;
        }

        public void SetMessage(string expressionId, ICoreMessage coreMessage)
        {
            messageDictionary[expressionId] = coreMessage;
        }

        /// <summary>
        /// TryGetValue leaves the out variable null when the id is absent, so a missing entry
        /// returns null rather than throwing; GetDrawing and GetMessage behave the same.
        /// </summary>
        public IMathToken GetResult(string expressionId)
        {
            IMathToken mathToken;
            resultDictionary.TryGetValue(expressionId, out mathToken);
            return mathToken;
        }

        public IDrawing GetDrawing(string expressionId)
        {
            IDrawing drawing;
            drawingDictionary.TryGetValue(expressionId, out drawing);
            return drawing;
        }

        public ICoreMessage GetMessage(string expressionId)
        {
            ICoreMessage coreMessage;
            messageDictionary.TryGetValue(expressionId, out coreMessage);
            return coreMessage;
        }

        /// <summary>
        /// Returns a new dictionary holding the same entries, so callers can add or remove keys
        /// without changing the cache; the stored objects themselves are shared, not copied.
        /// </summary>
        public Dictionary<string, IMathToken> GetResults()
        {
            var results = new Dictionary<string, IMathToken>(resultDictionary);
            return results;
        }

        public Dictionary<string, IDrawing> GetDrawings()
        {
            var drawings = new Dictionary<string, IDrawing>(drawingDictionary);
            return drawings;
        }

        public Dictionary<string, ICoreMessage> GetMessages()
        {
            var messages = new Dictionary<string, ICoreMessage>(messageDictionary);
            return messages;
        }
    }
}
