/*
 * Declares saveable autosave settings: an on/off switch and an interval.
 */
namespace SellaVan.Common.Application.Settings
{
    public interface ISaveSettings : ISaveableSettings
    {
        bool Autosave { get; set; }

        int AutosaveInterval { get; set; }
    }
}
