using SellaVan.Common.Factories;

namespace SellaVan.Common.Menu.Validators
{
    /// <summary>
    /// Provides instances of classes implementing ICommandTrigger
    /// </summary>
    public interface ICommandTriggersFactory : IFactory
    {
        /// <summary>
        /// Command will receive notifications right after active document changed.
        /// </summary>
        ICommandTrigger ActiveDocument();

        /// <summary>
        /// Command will receive notifications right after selection changed.
        /// </summary>
        ICommandTrigger SelectionChanged();

        /// <summary>
        /// Command will receive notifications right after history changed.
        /// </summary>
        ICommandTrigger HistoryChanged();

        /// <summary>
        /// Command will receive notifications right after one of regions has been moved or resized.
        /// </summary>
        ICommandTrigger RegionLocationChanged();

        /// <summary>
        /// Command will receive notifications right after document lock state changed.
        /// </summary>
        ICommandTrigger LockedChanged();

        /// <summary>
        /// Command will receive notifications right after document linked regions changed.
        /// </summary>
        ICommandTrigger LinkedRegionsChanged();

        /// <summary>
        /// Command will receive notifications right after application initialized.
        /// </summary>
        ICommandTrigger ApplicationInitialized();

        /// <summary>
        /// Command will receive notifications right after document saved.
        /// </summary>
        ICommandTrigger DocumentSaved();
    }
}
