/*
 * Runs calculation passes through a small state machine whose state is read and written only under
 * lockObject. Work polls that state on the background thread and calls RunSync when a pass is due.
 * RunSync dispatches the pass through this object's dispatcher, takes fresh region tokens, clears
 * the cache and runs the engine; the engine was given this worker by EngineFactory. The Set
 * methods store what is reported into CalculationDataCache by id. After the engine returns or
 * throws, Stop settles the state, and the cached data is pushed to the tokens and canvas through
 * the owning CalculationProvider.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Input;
using SellaVan.Common.Calculator;
using SellaVan.Common.CoreMessages;
using SellaVan.Common.Drawing;
using SellaVan.Common.Extenders;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.RegionTokens;
using SellaVan.Common.Utils.ExceptionHandling;
using SellaVan.Core;

namespace SellaVan.Model.Document
{
    internal partial class CalculationWorker : System.Windows.Threading.DispatcherObject, ICalculationWorker
    {
        private readonly CalculationProvider owner;
        private readonly IEngine engine;
        private readonly CalculationDataCache calculationDataCache;
        private CalculationState state;

        /// <summary>
        /// Run moves Stopped and RunRequest to Running, moves Aborted to RunRequest, and leaves
        /// Running alone. Abort moves only Running to Aborted. Stop moves RunRequest to Running and
        /// every other state to Stopped.
        /// </summary>
        private enum CalculationState
        {
            Stopped,
            RunRequest,
            Running,
            Aborted
        }

        /// <summary>
        /// Replaced at the start and end of every pass with the owner's sorted tokens; it is null
        /// until the first pass begins.
        /// </summary>
        List<IRegionToken> RegionTokens { get; set; }

        public CalculationWorker(CalculationProvider owner)
        {
            this.owner = owner;
            engine = EngineFactory.GetEngine(this);
            state = CalculationState.Stopped;
            calculationDataCache = new CalculationDataCache();
        }

        readonly object lockObject = new object();

        public bool IsRunning
        {
            get
            {
                lock (lockObject)
                {
                    return state == CalculationState.Running;
                }
            }
        }

        public bool IsAborted
        {
            get
            {
                lock (lockObject)
                {
                    return state == CalculationState.Aborted;
                }
            }
        }

        /// <summary>
        /// Returns the list captured by the last UpdateRegionTokens call, not a copy.
        /// </summary>
        public IEnumerable<IRegionToken> GetRegionTokens()
        {
            return RegionTokens;
        }

        public IRegionToken GetRegionToken(string id)
        {
            return GetRegionToken(RegionTokens, id);
        }

        public void SetResult(IMathExpressionToken mathExpressionToken, IMathToken mathToken)
        {
            calculationDataCache.SetResult(mathExpressionToken.Id, mathToken);
        }

        public void SetDrawing(IDrawingRegionToken drawingToken, IDrawing drawing)
        {
            calculationDataCache.SetDrawing(drawingToken.Id, drawing);
        }

        /// <summary>
        /// Keyed by the message's RegionId, so a later message for the same region replaces an
        /// earlier one within a pass.
        /// </summary>
        public void SetMessage(ICoreMessage message)
        {
            calculationDataCache.SetMessage(message.RegionId, message);
        }

        public void Run()
        {
            lock (lockObject)
            {
                if (state == CalculationState.Aborted)
                {
                    state = CalculationState.RunRequest;
                }
                else if (state != CalculationState.Running)
                {
                    state = CalculationState.Running;
                }
            }
        }

        /// <summary>
        /// Only a running pass is marked; in any other state nothing changes. Nothing here
        /// interrupts engine.Run, it only changes the state.
        /// </summary>
        public void Abort()
        {
            lock (lockObject)
            {
                if (state == CalculationState.Running)
                {
                    state = CalculationState.Aborted;
                }
            }
        }

        /// <summary>
        /// Called when each pass ends. A RunRequest means Calculate arrived while the pass was
        /// aborting, so the next pass is set to Running instead of being dropped.
        /// </summary>
        private void Stop()
        {
            lock (lockObject)
            {
                if (state == CalculationState.RunRequest)
                {
                    state = CalculationState.Running;
                }
                else if (state != CalculationState.Stopped)
                {
                    state = CalculationState.Stopped;
                }
            }
        }

        /// <summary>
        /// Loops forever, checking the state every 10 ms; a pass armed by Run or Stop is started on
        /// the next check.
        /// </summary>
        public void Work()
        {
            while (true)
            {
                lock (lockObject)
                {
                    // A request aborted before its run began: no run ends to Stop() it, so it runs now.
                    if (state == CalculationState.RunRequest)
                    {
                        state = CalculationState.Running;
                    }
                }

                if (IsRunning)
                {
                    RunSync();
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The whole pass, engine.Run included, is in the action handed to
        /// DispatcherExtender.Dispatch with this object, whose Dispatcher belongs to the thread
        /// that created the worker.
        /// </summary>
        public void RunSync()
        {
            DispatcherExtender.Dispatch(this, new Action(() =>
            {
                // The previous cursor is saved before the wait cursor is shown and restored in
                // finally, so it comes back even when the engine throws.
                var cursor = CanvasCursor;

                try
                {
                    CanvasCursor = Cursors.Wait;
                    UpdateRegionTokens();
                    // Clearing after the tokens are taken and before the engine runs keeps values
                    // from the previous pass from mixing with the new ones.
                    ClearData();
                    engine.Run();
                }
                catch (Exception exception)
                {
                    // Exceptions are only logged and not rethrown; finally still settles the state
                    // and pushes whatever the engine stored before failing.
                    ExceptionHandlingBackground.HandleException(exception, "LogOnly Policy");
                }
                finally
                {
                    // Stop comes before the data is pushed, so the state is already settled (a
                    // pending RunRequest is armed) when results reach the tokens; the tokens are
                    // fetched again so the data goes to the current ones.
                    Stop();
                    UpdateRegionTokens();
                    UpdateData(RegionTokens);
                    CanvasCursor = cursor;
                }
            }));
        }

        Cursor CanvasCursor
        {
            get { return owner.GetCanvasCursor(); }
            set { owner.SetCanvasCursor(value); }
        }

        void UpdateRegionTokens()
        {
            RegionTokens = owner.GetRegionTokens();
        }

        void ClearData()
        {
            calculationDataCache.ClearResults();
            calculationDataCache.ClearDrawings();
            calculationDataCache.ClearMessages();
        }

        /// <summary>
        /// A result is applied only to math expression tokens and a drawing only to drawing tokens,
        /// but a message to any token. A null from the cache means nothing was reported for that
        /// id, and the token is left unchanged.
        /// </summary>
        void UpdateData(IRegionToken regionToken)
        {
            if (regionToken is IMathExpressionToken)
            {
                var mathToken = calculationDataCache.GetResult(regionToken.Id);
                if (mathToken != null)
                {
                    owner.SetResult(regionToken as IMathExpressionToken, mathToken);
                }
            }

            if (regionToken is IDrawingRegionToken)
            {
                var drawing = calculationDataCache.GetDrawing(regionToken.Id);
                if (drawing != null)
                {
                    owner.SetDrawing(regionToken as IDrawingRegionToken, drawing);
                }
            }

            var message = calculationDataCache.GetMessage(regionToken.Id);
            if (message != null)
            {
                owner.SetMessage(message);
            }
        }

        /// <summary>
        /// Depth-first search in list order that returns the first token whose id matches, or null.
        /// A container whose own id matches is returned before its children are searched.
        /// </summary>
        static IRegionToken GetRegionToken(IEnumerable<IRegionToken> tokens, string id)
        {
            foreach (var token in tokens)
            {
                if (token.Id == id)
                {
                    return token;
                }
                if (token is IContainerRegionToken)
                {
                    var result = GetRegionToken((token as IContainerRegionToken).Tokens, id);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }
    }
}
