/*
 * Declares the application hub, which exposes clipboard, files, recent files, languages,
 * standards, documents, settings, UI, environment, printing, formatting and styles. Each service
 * except UI and Formatting is supplied through a RegisterProvider overload picked by argument
 * type. NotifyInitialized sits beside the Initialized event.
 */
using SellaVan.Common.Application.Coloring;
using SellaVan.Common.Application.Formatting;
using SellaVan.Common.Application.Settings;
using SellaVan.Common.Document;
using SellaVan.Common.Services.Clipboard;
using SellaVan.Common.Styles;
using System;

namespace SellaVan.Common.Application
{
    public interface IApplication
    {
        IApplicationClipboard Clipboard { get; }

        IFileManager FileManager { get; }

        IRecentFilesManager RecentFiles { get; }

        ILanguagesManager Languages { get; }

        IStandardsManager Standards { get; }

        IDocumentEntityManager Documents { get; }

        IApplicationSettings Settings { get; }

        IUserInterface UI { get; }

        IEnvironmentSettings Environment { get; }

        IPrintManager Print { get; }

        IFormattingProvider Formatting { get; }

        IStyleManager StyleManager { get; }

        /// <summary>
        /// Two overloads take settings types, IApplicationSettings and IEnvironmentSettings, and
        /// both name their parameter settings. The argument's static type decides which overload is
        /// called, so passing an object typed as neither does not compile.
        /// </summary>
        void RegisterProvider(IApplicationSettings settings);

        void RegisterProvider(IApplicationClipboard clipboard);

        void RegisterProvider(IFileManager fileManager);

        void RegisterProvider(IRecentFilesManager recentFilesManager);

        void RegisterProvider(ILanguagesManager languagesManager);

        void RegisterProvider(IStandardsManager standardsManager);

        void RegisterProvider(IDocumentEntityManager documents);

        void RegisterProvider(IEnvironmentSettings settings);

        void RegisterProvider(IPrintManager printManager);

        void RegisterProvider(IStyleManager styleManager);

        /// <summary>
        /// Initialized is the only event here. It is declared next to NotifyInitialized, which
        /// takes no arguments.
        /// </summary>
        event EventHandler Initialized;

        void NotifyInitialized();
    }
}
