/*
 * Supplies fixed application settings: the name, site, file extensions, data folder and help file
 * path. It also holds an automatic-calculation flag that defaults to true and can be changed.
 */
using System;

namespace SellaVan.Model
{
	using System.IO;
	using System.Windows;
	using SellaVan.Common.Application;

	public class EnvironmentSettings : IEnvironmentSettings
	{
		#region Constructor

		public EnvironmentSettings()
		{
			AutomaticCalculation = true;
			this.ApplicationName = "SellaVan";
			this.CompanySite = "www.belnonix.example";
			this.SellaVanFileExtension = ".cfs";
			this.TemplateFileExtension = ".cts";
			// Joins the user's roaming application-data folder, a fixed vendor folder and the
			// application name with the platform's directory separator.
			this.ApplicationDataFolder = string.Format(
				"{1}{0}{2}{0}{3}",
				Path.DirectorySeparatorChar,
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				"Belnonix",
				ApplicationName
			);
			// Publishes the folder as a process-level environment variable, so code in the same
			// process can read it by name.
			Environment.SetEnvironmentVariable("ApplicationDataFolder", ApplicationDataFolder, EnvironmentVariableTarget.Process);
            // The help path is relative: the Resources folder joined with the help file name.
            this.HelpFileName = string.Format("{1}{0}{2}", Path.DirectorySeparatorChar, "Resources", "SellaVan.chm");
		}
		#endregion

		public bool AutomaticCalculation { get; set; }

		#region IEnvironmentSettings Members

		public string ApplicationName { get; private set; }

		public string CompanySite { get; private set; }

		public string SellaVanFileExtension { get; private set; }

		public string TemplateFileExtension { get; private set; }

		public string ApplicationDataFolder { get; private set; }

		public string HelpFileName { get; private set; }
		
		#endregion
	}
}
