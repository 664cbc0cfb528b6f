/*
 * Names the five settings sections, and each name is also the base name of its XML file.
 */
namespace SellaVan.Common.Utils.Settings {
    using System.Collections.Generic;

    internal static class SettingTypes {
        public const string General = "General";
        public const string Colors = "Colors";
        public const string WindowPlacements = "WindowPlacements";
        public const string ToolbarsLayout = "ToolbarsLayout";
        public const string Save = "Save";

        /// <summary>
        /// The version check visits the files in this order, and a section left out of this list is
        /// never upgraded.
        /// </summary>
        public static readonly List<string> SettingTypesList = new List<string>() {
            General, Colors, WindowPlacements, ToolbarsLayout, Save
        };
    }
}
