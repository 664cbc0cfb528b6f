/*
 * The application object that every part of the program reaches through Program.Instance. It
 * holds the providers registered at start-up, each replacing the one registered before it; the
 * user-interface and formatting providers are kept by UserInterface and Formatting.
 */
using System;
using SellaVan.Common.Application;
using SellaVan.Common.Application.Coloring;
using SellaVan.Common.Application.Formatting;
using SellaVan.Common.Application.Settings;
using SellaVan.Common.Document;
using SellaVan.Common.Services.Clipboard;
using SellaVan.Common.Styles;
using SellaVan.Common.Utils.Application;

namespace SellaVan.Common.Utils
{
    public static class Program
    {
        /// <summary>
        /// Built once when the class is initialized, so every reader of Instance gets this same
        /// object and the providers registered on it.
        /// </summary>
        private static readonly IApplication instance = new ProgramApplication();

        public static IApplication Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Registers a provider under the interface named by the type argument, through the
        /// overload of that interface's type.
        /// </summary>
        public static void RegisterProvider<T>(this IApplication application, T provider)
        {
            // typeof(T) is the type argument at the call site, not the provider's runtime type, so
            // T decides which RegisterProvider overload is sought; a provider declared as a
            // concrete class is looked up by that class.
            Register(typeof(IApplication), application, typeof(T), provider);
        }

        public static void RegisterProvider<T>(this IUserInterface userInterface, T provider)
        {
            Register(typeof(IUserInterface), userInterface, typeof(T), provider);
        }

        public static void RegisterProvider<T>(this IFormattingProvider formatting, T provider)
        {
            Register(typeof(IFormattingProvider), formatting, typeof(T), provider);
        }

        private static void Register(Type holderType, object holder, Type providerType, object provider)
        {
            // Looks for a public RegisterProvider on the holder's interface type with a single
            // parameter of providerType; a null result means that interface has no such overload
            // and becomes an ArgumentException naming both types.
            var method = holderType.GetMethod("RegisterProvider", new[] { providerType });
            if (method == null)
            {
                throw new ArgumentException(holderType.Name + " takes no provider of type " + providerType.Name);
            }
            // Invoking through the interface's MethodInfo reaches the holder's implementation; an
            // exception thrown inside it comes back wrapped in TargetInvocationException.
            method.Invoke(holder, new[] { provider });
        }

        private class ProgramApplication : IApplication
        {
            /// <summary>
            /// The user interface and formatting holders are created with the application and never
            /// replaced; UI and Formatting return these same objects, so providers registered on
            /// them stay reachable.
            /// </summary>
            private readonly UserInterface userInterface = new UserInterface();

            private readonly Formatting formatting = new Formatting();

            /// <summary>
            /// Every provider property stays null until its RegisterProvider overload runs, so
            /// anything read before start-up registration sees null.
            /// </summary>
            public IApplicationClipboard Clipboard { get; private set; }

            public IFileManager FileManager { get; private set; }

            public IRecentFilesManager RecentFiles { get; private set; }

            public ILanguagesManager Languages { get; private set; }

            public IStandardsManager Standards { get; private set; }

            public IDocumentEntityManager Documents { get; private set; }

            public IApplicationSettings Settings { get; private set; }

            public IUserInterface UI
            {
                get { return userInterface; }
            }

            public IEnvironmentSettings Environment { get; private set; }

            public IPrintManager Print { get; private set; }

            public IFormattingProvider Formatting
            {
                get { return formatting; }
            }

            public IStyleManager StyleManager { get; private set; }

            /// <summary>
            /// Each overload sets one property; the overload chosen by the reflection lookup above
            /// decides which one.
            /// </summary>
            public void RegisterProvider(IApplicationSettings settings)
            {
                Settings = settings;
            }

            public void RegisterProvider(IApplicationClipboard clipboard)
            {
                Clipboard = clipboard;
            }

            public void RegisterProvider(IFileManager fileManager)
            {
                FileManager = fileManager;
            }

            public void RegisterProvider(IRecentFilesManager recentFilesManager)
            {
                RecentFiles = recentFilesManager;
            }

            public void RegisterProvider(ILanguagesManager languagesManager)
            {
                Languages = languagesManager;
            }

            public void RegisterProvider(IStandardsManager standardsManager)
            {
                Standards = standardsManager;
            }

            public void RegisterProvider(IDocumentEntityManager documents)
            {
                Documents = documents;
            }

            public void RegisterProvider(IEnvironmentSettings environment)
            {
                Environment = environment;
            }

            public void RegisterProvider(IPrintManager printManager)
            {
                Print = printManager;
            }

            public void RegisterProvider(IStyleManager styleManager)
            {
                StyleManager = styleManager;
            }

            /// <summary>
            /// Raised only by NotifyInitialized; registering providers does not raise it, so
            /// listeners hear nothing until NotifyInitialized is called.
            /// </summary>
            public event EventHandler Initialized;

            public void NotifyInitialized()
            {
                // Copying the delegate first means a handler removed on another thread between the
                // null check and the call cannot leave a null delegate to invoke.
                var handler = Initialized;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
    }
}
