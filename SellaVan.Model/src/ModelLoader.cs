/*
 * Wires up the model layer at startup. It registers one new instance of each service provider with
 * the program and its formatting and UI sections, and it initializes the document list. It then
 * loads controls and registers this assembly's factories with FactoryLibrary, which includes the
 * Factory-attributed drawing and viewport factories.
 */
namespace SellaVan.Model
{
	using SellaVan.Common.Application;
	using SellaVan.Common.Application.Coloring;
	using SellaVan.Common.Application.Formatting;
	using SellaVan.Common.Document;
	using SellaVan.Common.Factories;
	using SellaVan.Common.Factories.Providers;
	using SellaVan.Document.Model;
	using SellaVan.Document.Model.Styles;
	using SellaVan.Model.Services;
	using SellaVan.Model.Services.Clipboard;
	using SellaVan.Model.Services.Coloring;
	using SellaVan.Model.Services.File;
	using SellaVan.Model.Services.Formatting;
	using SellaVan.Model.Services.Printing;
	using SellaVan.Common.Utils;

	public static class ModelLoader
	{
		#region Methods

		public static void Initialize()
		{
			Program.Instance.RegisterProvider<Common.Services.Clipboard.IApplicationClipboard>(new ApplicationClipboard());
			Program.Instance.RegisterProvider<IFileManager>(new FileManager());
			Program.Instance.RegisterProvider<IDocumentEntityManager>(new DocumentEntityManager());
			Program.Instance.RegisterProvider<IRecentFilesManager>(new RecentFilesManager());
			Program.Instance.RegisterProvider<ILanguagesManager>(new LanguagesManager());
			Program.Instance.RegisterProvider<IStandardsManager>(new StandardsManager());
			Program.Instance.Formatting.RegisterProvider<IFontFamiliesManager>(new FontFamiliesManager());
			Program.Instance.Formatting.RegisterProvider<IFontSizesManager>(new FontSizesManager());
			Program.Instance.Formatting.RegisterProvider<IFontStylesManager>(new FontStylesManager());
			Program.Instance.UI.RegisterProvider<IColoring>(new Coloring());
			Program.Instance.RegisterProvider<IPrintManager>(new PrintManager());
			Program.Instance.Documents.Initialize(new DocumentInfoManager());
			Program.Instance.RegisterProvider<Common.Styles.IStyleManager>(new StyleManager());

            ControlsLoader.Initialize();

			// The factory provider is given this assembly, which contains the Factory-attributed
			// classes such as DrawingFactory and DrawingViewportFactory.
			FactoryLibrary.RegisterFactories(new FactoryAssemblyProvider(typeof(ModelLoader).Assembly));

            // The tracker is created last, and this method does not keep the instance.
            new FormattingTrackerService();
		}

		#endregion
	}
}
