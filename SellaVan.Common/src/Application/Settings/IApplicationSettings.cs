/*
 * Declares the persistent application settings, inheriting Save and the Saved event from
 * ISaveableSettings. It nests toolbar, window placement, color and save settings, and each of
 * these derives from ISaveableSettings too.
 */
using System.Collections.Generic;
using SellaVan.Common.Application.Coloring;
using SellaVan.Common.Application.Toolbars;
using SellaVan.Common.Application.Window;
using SellaVan.Common.Document;

namespace SellaVan.Common.Application.Settings
{
    public interface IApplicationSettings : ISaveableSettings
    {
        List<string> RecentFiles { get; set; }

        /// <summary>
        /// The uint type keeps the recent files limit from being negative.
        /// </summary>
        uint MaximumRecentFiles { get; set; }

        string DefaultLibraryLocation { get; set; }

        string DefaultWorksheetLocation { get; set; }

        /// <summary>
        /// DefaultCultureName is read-only, while CultureName below can be changed.
        /// </summary>
        string DefaultCultureName { get; }

        string CultureName { get; set; }

        DocumentStandard DocumentStandard { get; set; }

        int DefaultZoom { get; set; }

        bool PrintReferenceFileNames { get; set; }

        bool MatrixesLikeTables { get; set; }

        bool ActivateStandardAfterChanging { get; set; }

        IToolbarsLayoutSettings ToolbarsLayout { get; }

        IWindowPlacementsSettings WindowPlacements { get; }

        IColorsSettings Colors { get; }

        /// <summary>
        /// SaveSettings is settable, while the other nested settings are read-only.
        /// </summary>
        ISaveSettings SaveSettings { get; set; }
    }
}
