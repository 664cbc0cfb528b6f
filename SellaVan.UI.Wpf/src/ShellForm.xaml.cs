using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using SellaVan.Common.Application;
using SellaVan.Common.Application.Formatting;
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Commands.Interfaces.Menu.File;
using SellaVan.Common.Document;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Font.Styles;
using SellaVan.UI.Wpf.Services;
using SellaVan.UI.Wpf.Services.Formatting;
using SellaVan.UI.Wpf.Services.Singleton;
using SellaVan.UI.Wpf.ToolbarsSettings;
using SellaVan.UI.Wpf.UserCommands.Containers;

using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;

using FontStyles = SellaVan.Common.Utils.Font.Styles.FontStyles;

namespace SellaVan.UI.Wpf
{
    /// <summary>
    ///     Interaction logic for ShellForm.xaml
    /// </summary>
    public partial class ShellForm
    {
        #region Private Fields

        private IDocumentEntity previousDocument;

        private bool isBarManagerInitialized;

        /// <summary>
        ///     Manages document views.
        /// </summary>
        private readonly DocumentViewManager documentViewManager = new DocumentViewManager();

        #endregion

        /// <summary>
        ///     Initializes a new instance of the <see cref="ShellForm"/> class.
        /// </summary>
        public ShellForm()
        {
            Program.Instance.Documents.Initialize(this.documentViewManager);

            this.InitializeComponent();

            Program.Instance.NotifyInitialized();
            Program.Instance.UI.WindowPlacements.RegisterWindow(this);
        }

        #region Main Window Event Handlers
        /// <summary>
        ///     Executes the Loaded event of the main window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void ShellFormLoaded(object sender, RoutedEventArgs e)
        {
            // Initializes document view manager
            this.documentViewManager.Initialize(this.DockManager, this.DocumentGroup);

            // Recognizes the active document changed event.
            Program.Instance.Documents.ActiveDocumentChanged += this.Documents_ActiveDocumentChanged;
        }

        /// <summary>
        ///     Executes the Closing event of the main window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void ShellFormClosing(object sender, CancelEventArgs e)
        {
            ToolbarsSettings.BarSettings.SaveBarsLayout(this.barManager.Bars);

            ICloseDocumentCommand command = FactoryLibrary.Factory<IFileMenuCommandFactory>().CloseDocument;
            command.Execute(Program.Instance.Documents.All.ToList());
            e.Cancel = command.Cancelled;
        }

        /// <summary>
        ///     Executes the Closed event of the main window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ShellFormClosed(object sender, EventArgs e)
        {
            // Stopthe thread that is opening documents.
            ThreadOpeningDocuments.Stop();
        }
        #endregion

        #region Document Event Handlers
        /// <summary>
        ///     Executes the ActiveDocumentChanged event of the documents.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Documents_ActiveDocumentChanged(object sender, EventArgs e)
        {
            // Unsubscribes for changing active document.
            if (previousDocument != null)
            {
                previousDocument.Info.Changed -= this.DocumentChanged;
                previousDocument.HistoryChanged -= this.DocumentChanged;
                previousDocument.DefaultStandardChanged -= this.DocumentChanged;
                previousDocument.ActiveStandardChanged -= this.DocumentChanged;
            }

            if (Program.Instance.Documents.ActiveDocument != null)
            {
                previousDocument = Program.Instance.Documents.ActiveDocument;

                // Subscribes for changing active document.
                previousDocument.Info.Changed += this.DocumentChanged;
                previousDocument.HistoryChanged += this.DocumentChanged;
                previousDocument.DefaultStandardChanged += this.DocumentChanged;
                previousDocument.ActiveStandardChanged += this.DocumentChanged;
            }

            this.DocumentChanged(this, EventArgs.Empty);
        }

        /// <summary>
        ///     Executes the Changed event of the documents.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DocumentChanged(object sender, EventArgs e)
        {
            var document = Program.Instance.Documents.ActiveDocument;

            if (document != null)
            {
                string title = string.Format("{0}{1} - {2}", document.Info.Name, document.IsEdited ? " *" : String.Empty, Program.Instance.Environment.ApplicationName);
                this.Title = title;
            }
            else
            {
                this.Title = Program.Instance.Environment.ApplicationName;
            }
        }
        #endregion



        private void barManager_Initialized(object sender, EventArgs e)
        {
            // Executes only one time.
            if (this.isBarManagerInitialized)
            {
                return;
            }
            this.isBarManagerInitialized = true;

            // Obtains the bar object designer for recent files.
            BarSubItem barRecentFiles = this.barManager.Items.OfType<BarSubItem>().FirstOrDefault(bar => bar.Name == "itemRecentFiles");
            Program.Instance.RecentFiles.RegisterProvider(new RecentFilesUIProvider(barRecentFiles));

            // Obtains the bar object designer for languages.
            BarSubItem barLanguages = this.barManager.Items.OfType<BarSubItem>().FirstOrDefault(bar => bar.Name == "itemLanguages");
            Program.Instance.Languages.RegisterProvider(new LanguagesUIProvider(barLanguages));

            // Obtains the bar objects designer for font family.
            BarEditItem barFontFamilies = this.barManager.Items.OfType<BarEditItem>().FirstOrDefault(bar => bar.Name == "itemFontFamily");
            Program.Instance.Formatting.FontFamilies.RegisterProvider(new FontFamiliesUIProvider(barFontFamilies));

            // Obtains the bar object designer for font size.
            BarEditItem barFontSizes = this.barManager.Items.OfType<BarEditItem>().FirstOrDefault(bar => bar.Name == "itemFontSize");
            Program.Instance.Formatting.FontSizes.RegisterProvider(new FontSizesUIProvider(barFontSizes));

            // Registers bar check items.
            RegisterFormattingProvider(FontStyles.Bold, "itemBold");
            RegisterFormattingProvider(FontStyles.Italic, "itemItalic");
            RegisterFormattingProvider(FontStyles.StrikeThrough, "itemStrikethrough");
            RegisterFormattingProvider(FontStyles.Underline, "itemUnderline");

            //// Check font style

            // Obtains the bar object designer for bold.
            BarCheckItem barFontStyleBold = this.barManager.Items.OfType<BarCheckItem>().FirstOrDefault(bar => bar.Name == "itemBold");
            Program.Instance.Formatting.FontStyles.RegisterProvider(new FontStylesUIProvider(FontStyles.Bold, barFontStyleBold));

            // Obtains the bar object designer for italic.
            BarCheckItem barFontStyleItalic = this.barManager.Items.OfType<BarCheckItem>().FirstOrDefault(bar => bar.Name == "itemItalic");
            Program.Instance.Formatting.FontStyles.RegisterProvider(new FontStylesUIProvider(FontStyles.Italic, barFontStyleItalic));

            // Loads default documents
            LoadDefaultDocuments();

            // Loads barmanager info
            ToolbarsSettings.BarSettings.RestoreBarsLayout(this.barManager.Bars);

            // Starts opening documents thread.
            ThreadOpeningDocuments.Start();
        }

        private void RegisterFormattingProvider(IFontStyle fontStyle, string barName)
        {
            // Obtains the bar object designer.
            BarCheckItem bar = this.barManager.Items.OfType<BarCheckItem>().FirstOrDefault(item => item.Name == barName);
            Program.Instance.Formatting.FontStyles.RegisterProvider(new FontStylesUIProvider(fontStyle, bar));
        }

        private static void LoadDefaultDocuments()
        {
            // Invokes the Recent File command handler with the full names of the files, as a second start hands them on.
            string[] parameters = Environment.GetCommandLineArgs().Select(System.IO.Path.GetFullPath).ToArray();
            FileContainer.RecentFile.Execute(parameters);

            // If no documents are open then open an unnamed document.
            bool isAnyDocuments = SellaVan.Common.Utils.Program.Instance.Documents.All.FirstOrDefault() != null;
            if (!isAnyDocuments)
            {
                // Invokes the New Document command handler.
                FileContainer.NewDocument.Execute(null);
            }
        }
    }
}
