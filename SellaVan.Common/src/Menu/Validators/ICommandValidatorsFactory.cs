using SellaVan.Common.Factories;

namespace SellaVan.Common.Menu.Validators
{
    /// <summary>
    /// Provides instances of classes implementing ICommandStatusValidator.
    /// </summary>
    public interface ICommandValidatorsFactory : IFactory
    {
        /// <summary>
        /// Command will be enabled only if the document exists.
        /// </summary>
        ICommandStatusValidator ActiveDocument();

        /// <summary>
        /// Command will be enabled only if there are regions in the clipboard.
        /// </summary>
        ICommandStatusValidator ClipboardCutCopy();

        /// <summary>
        /// Command will be enabled only if there at least one operation to redo.
        /// </summary>
        ICommandStatusValidator Redo();

        /// <summary>
        /// Command will be enabled only if there at least one operation to undo.
        /// </summary>
        ICommandStatusValidator Undo();

        /// <summary>
        /// Command will be enabled only if the active region is the cross cursor, a math expression or a text region.
        /// </summary>
        ICommandStatusValidator Operation();

        /// <summary>
        /// Command will be enabled only if the active region is a text region.
        /// </summary>
        ICommandStatusValidator SubscriptSuperscript();

        ICommandStatusValidator MultipleSelection();

        /// <summary>
        /// Command will be enabled only if there at least one line.
        /// </summary>
        ICommandStatusValidator InsertLines();

        /// <summary>
        /// Command will be enabled only if there at least one deletable line.
        /// </summary>
        ICommandStatusValidator DeleteLines();

        /// <summary>
        /// Command will be enabled only if selected block and block container are not locked.
        /// </summary>
        ICommandStatusValidator BlockLock();

        /// <summary>
        /// Command will be enabled only if selected block and block container are locked.
        /// </summary>
        ICommandStatusValidator BlockUnlock();

        /// <summary>
        /// Command will be enabled only if math expression is active.
        /// </summary>
        ICommandStatusValidator ActiveMathExpression();

        /// <summary>
        /// Command will be enabled only if cross cursor is active.
        /// </summary>
        ICommandStatusValidator ActiveCrossCursor();

        /// <summary>
        /// Command will be enabled only if the selected region parent is not locked.
        /// </summary>
        ICommandStatusValidator ParentRegionLocked();

        /// <summary>
        /// Command will be enabled only if the selected region is not locked.
        /// </summary>
        ICommandStatusValidator RegionLocked();

        /// <summary>
        /// Command will be enabled only if the selected region has a hyperlink.
        /// </summary>
        ICommandStatusValidator Hyperlink();
        
        /// <summary>
        /// Command will be enabled only if the selected regions do not have any connections.
        /// </summary>
        ICommandStatusValidator ConnectRegions();
        
        /// <summary>
        /// Command will be enabled only if the selected regions have one or more connection.
        /// </summary>
        ICommandStatusValidator DisconnectRegions();

        ICommandStatusValidator IsInternalBuild();
        ICommandStatusValidator IsCodeProof();
    }
}
