using SellaVan.Common.Factories;
using SellaVan.Common.Menu.Validators;

namespace SellaVan.UserCommands.Validators
{
    /// <summary>
    /// Command status validator factory
    /// </summary>
    [Factory(typeof(ICommandValidatorsFactory))]
    internal class CommandValidatorsFactory : ICommandValidatorsFactory
    {
        #region Public methods

        /// <summary>
        /// Gets an ActiveDocument command status validator 
        /// </summary>
        public ICommandStatusValidator ActiveDocument()
        {
            return activeDocumentValidator;
        }

        /// <summary>
        /// Gets a ClipboardCutCopy command status validator 
        /// </summary>
        public ICommandStatusValidator ClipboardCutCopy()
        {
            return clipboardCutCopyValidator;
        }

        /// <summary>
        /// Gets a Redo command status validator 
        /// </summary>
        public ICommandStatusValidator Redo()
        {
            return redoValidator;
        }

        /// <summary>
        /// Gets an Undo command status validator 
        /// </summary>
        public ICommandStatusValidator Undo()
        {
            return undoValidator;
        }

        /// <summary>
        /// Gets an Operation command status validator 
        /// </summary>
        public ICommandStatusValidator Operation()
        {
            return operationValidator;
        }

        /// <summary>
        /// Gets a SubscriptSuperscript command status validator 
        /// </summary>
        public ICommandStatusValidator SubscriptSuperscript()
        {
            return subscriptSuperscriptValidator;
        }

        /// <summary>
        /// Gets a MultipleSelection command status validator 
        /// </summary>
        public ICommandStatusValidator MultipleSelection()
        {
            return multipleSelectionValidator;
        }

        /// <summary>
        /// Gets an InsertLines command status validator 
        /// </summary>
        public ICommandStatusValidator InsertLines()
        {
            return insertLinesValidator;
        }

        /// <summary>
        /// Gets a DeleteLines command status validator 
        /// </summary>
        public ICommandStatusValidator DeleteLines()
        {
            return deleteLinesValidator;
        }

        /// <summary>
        /// Gets a BlockLock command status validator 
        /// </summary>
        public ICommandStatusValidator BlockLock()
        {
            return blockLockValidator;
        }

        /// <summary>
        /// Gets a BlockUnlock command status validator 
        /// </summary>
        public ICommandStatusValidator BlockUnlock()
        {
            return blockUnlockValidator;
        }

        /// <summary>
        /// Gets an active math expression command status validator 
        /// </summary>
        public ICommandStatusValidator ActiveMathExpression()
        {
            return activeMathExpressionValidator;
        }

        /// <summary>
        /// Gets an active cross cursor command status validator 
        /// </summary>
        public ICommandStatusValidator ActiveCrossCursor()
        {
            return activeCrossCursorValidator;
        }

        /// <summary>
        /// Gets an ParentRegionLocked command status validator 
        /// </summary>
        public ICommandStatusValidator ParentRegionLocked()
        {
            return parentRegionLockedValidator;
        }

        /// <summary>
        /// Gets a RegionLocked command status validator 
        /// </summary>
        public ICommandStatusValidator RegionLocked()
        {
            return regionLockedValidator;
        }

        /// <summary>
        /// Gets an Hyperlink command status validator 
        /// </summary>
        public ICommandStatusValidator Hyperlink()
        {
            return hyperlinkValidator;
        }

        /// <summary>
        /// Gets an ConnectRegions command status validator 
        /// </summary>
        public ICommandStatusValidator ConnectRegions()
        {
            return connectRegionsValidator;
        }

        /// <summary>
        /// Gets an DisconnectRegions command status validator 
        /// </summary>
        public ICommandStatusValidator DisconnectRegions()
        {
            return disconnectRegionsValidator;
        }

        /// <summary>
        /// Gets an IsInternalBuild command status validator 
        /// </summary>
        public ICommandStatusValidator IsInternalBuild()
        {
            return isInternalBuildValidator;
        }

        /// <summary>
        /// Gets an IsCodeProof command status validator 
        /// </summary>
        public ICommandStatusValidator IsCodeProof()
        {
            return isCodeProofValidator;
        }

        #endregion

        #region Static fields

        private static ActiveDocumentValidator activeDocumentValidator = new ActiveDocumentValidator();
        private static ClipboardCutCopyValidator clipboardCutCopyValidator = new ClipboardCutCopyValidator();
        private static RedoValidator redoValidator = new RedoValidator();
        private static UndoValidator undoValidator = new UndoValidator();
        private static OperationValidator operationValidator = new OperationValidator();
        private static SubscriptSuperscriptValidator subscriptSuperscriptValidator = new SubscriptSuperscriptValidator();
        private static MultipleSelectionValidator multipleSelectionValidator = new MultipleSelectionValidator();
        private static InsertLinesValidator insertLinesValidator = new InsertLinesValidator();
        private static DeleteLinesValidator deleteLinesValidator = new DeleteLinesValidator();
        private static BlockLockValidator blockLockValidator = new BlockLockValidator();
        private static BlockUnlockValidator blockUnlockValidator = new BlockUnlockValidator();
        private static ActiveMathExpressionValidator activeMathExpressionValidator = new ActiveMathExpressionValidator();
        private static ActiveCrossCursorValidator activeCrossCursorValidator = new ActiveCrossCursorValidator();
        private static ParentRegionLockedValidator parentRegionLockedValidator = new ParentRegionLockedValidator();
        private static RegionLockedValidator regionLockedValidator = new RegionLockedValidator();
        private static HyperlinkValidator hyperlinkValidator = new HyperlinkValidator();
        private static ConnectRegionsValidator connectRegionsValidator = new ConnectRegionsValidator();
        private static DisconnectRegionsValidator disconnectRegionsValidator = new DisconnectRegionsValidator();
        private static IsInternalBuildValidator isInternalBuildValidator = new IsInternalBuildValidator();
        private static IsCodeProofValidator isCodeProofValidator = new IsCodeProofValidator();

        #endregion
    }
}
