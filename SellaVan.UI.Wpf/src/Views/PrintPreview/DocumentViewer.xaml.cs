/*
 * Print-preview window that writes a paginator into an in-memory XPS package and shows the
 * resulting fixed document. The constructor builds the stream, package, store registration and
 * document in that order. Closing the window releases them in reverse order. The viewer's print
 * command is handed on to the application-wide print command.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Packaging;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using SellaVan.UI.Wpf.UserCommands.Containers;

namespace SellaVan.UI.Wpf.Views.PrintPreview
{
    /// <summary>
    /// Логика взаимодействия для DocumentViewer.xaml
    /// </summary>
    public partial class DocumentViewer
    {
        private readonly DocumentPaginator documentPaginator;
        private MemoryStream xpsStream;
        private Package package;
        private Uri packageUri;
        private XpsDocument xpsDocument;

        public DocumentViewer(DocumentPaginator documentPaginator)
        {
            this.documentPaginator = documentPaginator;

            InitializeComponent();

            InitializeViewer();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            DisposeViewer();

            base.OnClosing(e);
        }

        private void InitializeViewer()
        {
            xpsStream = new MemoryStream();
            package = Package.Open(xpsStream, FileMode.Create, FileAccess.ReadWrite);
            // A new GUID per window keeps the URI unique, so two open previews don't clash in the
            // process-wide package store.
            packageUri = new Uri(@"memorystream://SellaVan.UI.Services.Print." + Guid.NewGuid().ToString("N") + ".data.xps");

            // Registering the package lets the viewer resolve the document's pack URIs.
            // DisposeViewer removes the registration again.
            PackageStore.AddPackage(packageUri, package);

            xpsDocument = new XpsDocument(package,
                                          CompressionOption.Maximum,
                                          packageUri.AbsoluteUri);

            var writer = XpsDocument.CreateXpsDocumentWriter(xpsDocument);
            writer.Write(documentPaginator);
            viewer.Document = xpsDocument.GetFixedDocumentSequence();
        }

        private void DisposeViewer()
        {
            // The document is closed first, then the package is unregistered and closed, and the
            // stream goes last.
            xpsDocument.Close();

            PackageStore.RemovePackage(packageUri);
            package.Close();
            xpsStream.Close();
        }

        private void DocumentViewer_PrintDocument(object sender, ExecutedRoutedEventArgs e)
        {
            FileContainer.Print.Execute(null);
            // Marking the event handled keeps the viewer's own print handling from also running.
            e.Handled = true;
        }
    }
}
