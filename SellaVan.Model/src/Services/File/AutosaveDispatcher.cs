/*
 * Saves every open document that already has a file name, on a DispatcherTimer that runs on the
 * thread that created it. Whether it runs, and its interval in minutes, come from the save
 * settings, and both are applied again each time those settings are saved.
 */
using System;
using System.Linq;
using System.Windows.Threading;
using SellaVan.Common.Application.Settings;
using SellaVan.Common.Utils;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Document;

namespace SellaVan.Model.Services.File
{
	class AutosaveDispatcher
	{
		DispatcherTimer timer;

		public AutosaveDispatcher()
		{
			Program.Instance.Settings.SaveSettings.Saved += SaveSettings_Saved;
			// The one-minute interval given here is replaced at once by RestartTimer, which uses
			// the interval from settings.
			timer = new DispatcherTimer(TimeSpan.FromMinutes(1), DispatcherPriority.Background, DoAutosave, Dispatcher.CurrentDispatcher);
			RestartTimer();
		}

		private void SaveSettings_Saved(object sender, EventArgs e)
		{
			RestartTimer();
		}

		private void RestartTimer()
		{
			// Stopping first means turning autosave off in settings leaves the timer stopped.
			timer.Stop();

			if (Program.Instance.Settings.SaveSettings.Autosave)
			{
				var interval = Program.Instance.Settings.SaveSettings.AutosaveInterval;
				timer.Interval = TimeSpan.FromMinutes(interval);
				timer.Start();
			}
		}

		static void DoAutosave(object source, EventArgs eventArgs)
		{
			// Documents with an empty file name are left out, so autosave never saves an unnamed
			// document.
			var documents = Program.Instance.Documents.All.Where(documentEntity => documentEntity.Info.FileName != string.Empty);
			FactoryLibrary.Factory<IFileMenuCommandFactory>().SaveDocument.Execute(documents);
		}
	}
}
