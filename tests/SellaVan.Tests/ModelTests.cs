using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using SellaVan.Common.Application;
using SellaVan.Common.Application.Coloring;
using SellaVan.Common.Application.Settings;
using SellaVan.Common.Application.Toolbars;
using SellaVan.Common.Application.Window;
using SellaVan.Common.Document;
using SellaVan.Common.Services;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Document;
using SellaVan.Model.Document;
using SellaVan.Model.Services;
using SellaVan.Model.Services.Translations;
using SellaVan.UserActions.History;
using Xunit;

namespace SellaVan.Tests
{
    public class ModelTests
    {
        private class Steps : MetaUserAction
        {
            private readonly List<string> log;
            private readonly string[] names;

            public Steps(List<string> log, params string[] names)
            {
                this.log = log;
                this.names = names;
            }

            protected override void BuildAlgorithm()
            {
                foreach (string name in names)
                {
                    BuildAction(new LoggedStep(log, name, name == "fail"));
                }
            }
        }

        [Fact]
        public void HistoryUndoesRedoesAndKnowsTheSavedState()
        {
            var log = new List<string>();
            var document = new DocumentEntity();
            int changes = 0;
            document.HistoryChanged += (sender, e) => changes++;
            var history = new HistoryManager(document);

            history.Do(new Steps(log, "a", "b"));
            history.SetIsSavedState();
            Assert.False(history.Edited);

            history.Do(new Steps(log, "c"));
            Assert.True(history.Edited);

            history.Undo(1);
            Assert.False(history.Edited);
            history.Undo(5);
            Assert.True(history.Edited);
            Assert.False(history.HasUndo);

            history.Redo(1);
            Assert.False(history.Edited);
            Assert.True(history.HasRedo);

            history.Do(new Steps(log, "d"));
            Assert.False(history.HasRedo);

            Assert.Equal(new[] { "do a", "do b", "do c", "undo c", "undo b", "undo a", "redo a", "redo b", "do d" }, log);
            Assert.Equal(7, changes);
        }

        [Fact]
        public void FailingActionEmptiesTheHistory()
        {
            var log = new List<string>();
            var history = new HistoryManager(new DocumentEntity());
            history.Do(new Steps(log, "a"));
            history.Undo(1);

            Assert.Throws<InvalidOperationException>(() => history.Do(new Steps(log, "b", "fail")));

            Assert.False(history.HasUndo);
            Assert.False(history.HasRedo);
        }

        private class RecentFilesView : IRecentFilesUIProvider
        {
            public List<string> Shown = new List<string>();

            public void Update(IEnumerable<string> recentFiles)
            {
                Shown = new List<string>(recentFiles);
            }
        }

        /// <summary>
        /// The general settings as saved and read back (002's ApplicationSettings needs
        /// PresentationFramework, which Mono lacks): Save keeps a copy of the recent files,
        /// Read makes new settings from that copy.
        /// </summary>
        private class SavedSettings : IApplicationSettings
        {
            private static List<string> savedRecentFiles = new List<string>();

            public static SavedSettings Read()
            {
                var settings = new SavedSettings { RecentFiles = new List<string>(savedRecentFiles), MaximumRecentFiles = 3 };
                Program.Instance.RegisterProvider(settings);
                return settings;
            }

            public event EventHandler Saved;

            public void Save()
            {
                savedRecentFiles = new List<string>(RecentFiles);
                if (Saved != null)
                {
                    Saved(this, EventArgs.Empty);
                }
            }

            public List<string> RecentFiles { get; set; }
            public uint MaximumRecentFiles { get; set; }
            public string DefaultLibraryLocation { get; set; }
            public string DefaultWorksheetLocation { get; set; }
            public string DefaultCultureName { get { return "en-EN"; } }
            public string CultureName { get; set; }
            public DocumentStandard DocumentStandard { get; set; }
            public int DefaultZoom { get; set; }
            public bool PrintReferenceFileNames { get; set; }
            public bool MatrixesLikeTables { get; set; }
            public bool ActivateStandardAfterChanging { get; set; }
            public IToolbarsLayoutSettings ToolbarsLayout { get { return null; } }
            public IWindowPlacementsSettings WindowPlacements { get { return null; } }
            public IColorsSettings Colors { get { return null; } }
            public ISaveSettings SaveSettings { get; set; }
        }

        [Fact]
        public void RecentFilesAreKeptAcrossASaveAndARead()
        {
            SavedSettings.Read();
            var view = new RecentFilesView();
            var recentFiles = new RecentFilesManager();
            recentFiles.RegisterProvider(view);
            recentFiles.AddFile("a.cfs");
            recentFiles.AddFile("b.cfs");
            recentFiles.AddFile("c.cfs");
            recentFiles.AddFile("a.cfs");
            recentFiles.AddFile("d.cfs");
            Assert.Equal(new[] { "d.cfs", "a.cfs", "c.cfs" }, view.Shown);

            // Another part of the program saves the settings after the list was read.
            SavedSettings.Read();
            new RecentFilesManager().RegisterProvider(view);
            Program.Instance.Settings.Save();

            SavedSettings.Read();
            new RecentFilesManager().RegisterProvider(view);
            Assert.Equal(new[] { "d.cfs", "a.cfs", "c.cfs" }, view.Shown);
        }

        private class ViewManager : IDocumentViewManager
        {
            public event EventHandler ActiveDocumentChanged;
            public void Activate() { ActiveDocumentChanged(this, EventArgs.Empty); }
            public Common.Surface.IDocumentView ActiveDocument { get { return null; } }
            public Common.Surface.IDocumentView NewDocument(IDocumentEntity documentEntity) { return null; }
            public void ActivateDocument(IDocumentEntity documentEntity) { }
            public void RemoveDocument(IDocumentEntity documentEntity) { }
            public Common.Surface.IDocumentView GetView(IDocumentEntity documentEntity) { return null; }
            public Common.Surface.ICanvasSurface GetCanvas(IDocumentEntity documentEntity) { return null; }
        }

        [Fact]
        public void MainWindowViewsReachTheUserInterfaceAndReportTheActiveDocument()
        {
            // As the main window hands its document views to the document manager at start.
            var views = new ViewManager();
            var documents = new DocumentEntityManager();
            int changes = 0;
            documents.ActiveDocumentChanged += (sender, e) => changes++;
            documents.Initialize(views);
            Assert.Same(views, Program.Instance.UI.Documents);

            views.Activate();
            Assert.Equal(1, changes);
        }

        [Fact]
        public void TranslationGroupsKeepEachStandardInOneGroup()
        {
            Program.Instance.RegisterProvider<IStandardsManager>(new StandardsManager());
            var groups = new TranslationGroupsManager();
            var dutch = new DocumentStandard("CEN", "nl-NL");

            groups.AddGroup("Site");
            groups.MoveStandard("Site", dutch);
            groups.RenameGroup("Site", "Works");
            Assert.Equal("Works", groups.GetGroup(dutch).GroupName);

            Assert.Throws<InvalidOperationException>(() => groups.AddGroup("Works"));
            Assert.Throws<InvalidOperationException>(() => groups.AddGroup("Default"));
            Assert.Throws<InvalidOperationException>(() => groups.RenameGroup("Default", "Other"));
            Assert.Throws<InvalidOperationException>(() => groups.RemoveGroup("Default"));

            groups.RemoveGroup("Works");
            Assert.Equal("Default", groups.GetGroup(dutch).GroupName);
            Assert.Single(groups.Groups);
        }

        [Fact]
        public void TextTranslationsFallBackToTheDefaultStandard()
        {
            SavedSettings.Read().CultureName = "en-EN";
            Program.Instance.RegisterProvider<IStandardsManager>(new StandardsManager());
            var translations = new DocumentTranslationManager(new DocumentEntity());
            var region = Guid.NewGuid();
            var dutch = new DocumentStandard("CEN", "nl-NL");
            var german = new DocumentStandard("CEN", "de-DE");

            translations.SetTranslation(region, "text");
            Assert.Equal("text", translations.GetTranslation(region, dutch));

            // A standard added later starts from a copy of the default standard's text.
            translations.AddStandard(german);
            translations.SetTranslation(region, dutch, "tekst");
            translations.SetTranslation(region, "new text");
            Assert.Equal("text", translations.GetTranslation(region, german));
            Assert.Equal("tekst", translations.GetTranslation(region, dutch));

            translations.RemoveStandard(dutch);
            Assert.Equal("new text", translations.GetTranslation(region, dutch));
            Assert.DoesNotContain(dutch, translations.TranslatedStandards);
        }

        [Fact]
        public void FailedSaveKeepsThePreviousFileAndReportsItsOwnError()
        {
            var folder = TestEnvironment.NewFolder();
            var saved = Path.Combine(folder, "saved.cfs");
            var document = XDocument.Parse("<document version=\"25\" type=\"Document\"/>");
            DocumentFile.Save(document, saved);

            Assert.Throws<NullReferenceException>(() => DocumentFile.Save(null, saved));
            Assert.True(XNode.DeepEquals(document, DocumentFile.Load(saved)));

            var created = Path.Combine(folder, "new.cfs");
            Assert.Throws<NullReferenceException>(() => DocumentFile.Save(null, created));
            Assert.False(File.Exists(created));
            Assert.Single(Directory.GetFiles(folder));

            var files = new SellaVan.Model.Services.File.FileManager();
            Assert.Equal(DocumentType.Template, files.GetDocumentTypeByExtension("Plan.CTS"));
            Assert.Equal(2, files.GetSaveFilesFilterIndex(DocumentType.Template, "Plan.CTS"));
        }
    }
}
