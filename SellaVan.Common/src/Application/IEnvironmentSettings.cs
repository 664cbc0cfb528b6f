/*
 * Declares environment values; AutomaticCalculation is the only settable member, and the rest are
 * read-only names, extensions and paths.
 */
namespace SellaVan.Common.Application
{
    public interface IEnvironmentSettings
    {
        bool AutomaticCalculation { get; set; }

        string ApplicationName { get; }

        string CompanySite { get; }

        string SellaVanFileExtension { get; }

        string TemplateFileExtension { get; }

        string ApplicationDataFolder { get; }

        string HelpFileName { get; }
    }
}
