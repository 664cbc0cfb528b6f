/*
 * Keeps a most-recent-first list of file names that is stored in application settings and shown by
 * a registered UI provider. Registering a provider loads the saved list and then shows it. Each
 * change follows the same order: change the list, trim it to the settings maximum, save the
 * settings, then refresh the UI.
 */
using System.Collections.Generic;

using SellaVan.Common.Application;
using SellaVan.Common.Application.Settings;
using SellaVan.Common.Utils;

namespace SellaVan.Model.Services
{
  internal class RecentFilesManager : IRecentFilesManager
  {
    #region Fields

    private readonly List<string> files = new List<string>();

    private IRecentFilesUIProvider recentFilesUiProvider;

    #endregion

    #region Methods

    public void RegisterProvider(IRecentFilesUIProvider recentFiles)
    {
      recentFilesUiProvider = recentFiles;

      // The saved list is reversed first because each AddRecentFile call inserts at the front.
      // Example: saved [a, b, c] is read as c, b, a, and this rebuilds a, b, c; repeated names
      // collapse into one entry.
      LoadRecentFiles();

      UpdateUI();
    }

    public void AddFile(string fileName)
    {
      AddRecentFile(fileName);

      SaveRecentFiles();

      UpdateUI();
    }

    public IEnumerable<string> GetAll()
    {
      return files;
    }

    public void Clear()
    {
      files.Clear();

      SaveRecentFiles();

      UpdateUI();
    }

    public void Trim()
    {
      TrimRecentFiles();
      SaveRecentFiles();

      UpdateUI();
    }

    private void LoadRecentFiles()
    {
      List<string> recentFiles = new List<string>(Program.Instance.Settings.RecentFiles);
      recentFiles.Reverse();

      foreach (string name in recentFiles)
      {
        AddRecentFile(name);
      }
    }

    private void SaveRecentFiles()
    {
      // The settings receive this list instance, and Save writes the settings out.
      Program.Instance.Settings.RecentFiles = files;
      Program.Instance.Settings.Save();
    }

    private void AddRecentFile(string fileName)
    {
      // Removing the name before inserting it moves an existing entry to the top instead of adding
      // a duplicate.
      files.Remove(fileName);
      files.Insert(0, fileName);
      TrimRecentFiles();
    }

    private void TrimRecentFiles()
    {
      // Extra entries are removed from the oldest end. Example: with a maximum of 5 and 7 files, 2
      // entries are removed starting at index 5.
      if (files.Count > Program.Instance.Settings.MaximumRecentFiles)
      {
        int count = files.Count - (int)Program.Instance.Settings.MaximumRecentFiles;
        int index = (int)Program.Instance.Settings.MaximumRecentFiles;
        files.RemoveRange(index < 0 ? 0 : index, count);
      }
    }

    private void UpdateUI()
    {
      // Before a provider is registered, changes are still saved but nothing is shown.
      if (recentFilesUiProvider != null)
      {
        recentFilesUiProvider.Update(files);
      }
    }

    #endregion
  }
}
