/*
 * Tracks open documents as tabbed DocumentPanels in a DevExpress dock layout, with a map from each
 * document entity to its view. Initialize must run first; it stores the dock and tab managers and
 * hooks their activation and closing events. NewDocument adds and activates a panel and keeps its
 * caption current. RemoveDocument takes the panel out, moves the selection to a neighbouring tab
 * and drops the map entry. Closing a panel from the UI goes through the close-document command,
 * which can cancel it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Commands.Interfaces.Menu.File;
using SellaVan.Common.Document;
using SellaVan.Common.Menu;
using SellaVan.Common.Surface;
using SellaVan.Common.Services;
using SellaVan.Common.Utils;
using System.Windows.Threading;

namespace SellaVan.UI.Wpf.Services
{
    internal class DocumentViewManager : IDocumentViewManager, IDocumentViewProvider
    {
        public event EventHandler ActiveDocumentChanged;
        /// <summary>
        /// Panels are found through their view, so every lookup by entity starts here. Entries are
        /// added by NewDocument and removed by RemoveDocument.
        /// </summary>
        private readonly Dictionary<IDocumentEntity, IDocumentView> map = new Dictionary<IDocumentEntity, IDocumentView>();

        public TabManager TabManager { get; private set; }

        private DockLayoutManager DockManager { get; set; }

        public void Initialize(DockLayoutManager dockManager, TabManager tabManager)
        {
            DockManager = dockManager;
            TabManager = tabManager;
            DockManager.DockItemActivated += DockManagerDockItemActivated;
            DockManager.DockItemClosing += DockManagerDockItemClosing;
        }

        public IDocumentView ActiveDocument
        {
            get
            {
                // Null before Initialize, and also when the active dock item is not a document
                // panel.
                if (DockManager == null)
                    return null;

                if (!(DockManager.ActiveDockItem is DocumentPanel))
                    return null;

                DocumentPanel documentPanel = (DockManager.ActiveDockItem as DocumentPanel);
                return (IDocumentView)documentPanel.Content;
            }
        }

        public IDocumentView NewDocument(IDocumentEntity documentEntity)
        {
            ICanvasSurface canvas = FactoryLibrary.Factory<ICanvasFactory>().New(documentEntity);
            DocumentView view = new DocumentView(documentEntity);
            view.SetCanvas(canvas);
            // The indexer overwrites, so a second NewDocument for the same entity replaces its
            // entry with the newer view.
            map[documentEntity] = view;

            DocumentPanel documentPanel = new DocumentPanel
            {
                Content = view,
                ShowCloseButton = true
            };

            TabManager.Add(documentPanel);
            DockManager.Activate(documentPanel);
            UpdateCaption(documentEntity);

            documentEntity.Info.Changed += (obj, args) => UpdateCaption(documentEntity);
            documentEntity.HistoryChanged += (obj, args) => UpdateCaption(documentEntity);
            documentEntity.DefaultStandardChanged += (obj, args) => UpdateCaption(documentEntity);
            documentEntity.ActiveStandardChanged += (obj, args) => UpdateCaption(documentEntity);

            return view;
        }

        private void UpdateCaption(IDocumentEntity document)
        {
            // The entity must be in map, or the indexer throws KeyNotFoundException. Example: a
            // document named Report with IsEdited true gets the caption "Report *", and "Report"
            // once IsEdited is false.
            DocumentPanel documentPanel = GetDocumentPanel(map[document]);
            documentPanel.Caption = document.Info.Name + (document.IsEdited ? " *" : String.Empty);
        }

        public void ActivateDocument(IDocumentEntity documentEntity)
        {
            DocumentPanel documentPanel = GetDocumentPanel(map[documentEntity]);
            DockManager.Activate(documentPanel);
        }

        public void RemoveDocument(IDocumentEntity documentEntity)
        {
            DocumentPanel documentPanel = GetDocumentPanel(map[documentEntity]);

            if (TabManager.SelectedItem == documentPanel)
            {
                int selectedIndex = TabManager.SelectedTabIndex;
                TabManager.Remove(documentPanel);
                // Keeps the same position when possible and steps back one when the removed tab
                // was last. Example: with three tabs and index 2 selected, two remain and 2 > 1,
                // so index 1 is selected; removing index 0 keeps index 0, which now shows the
                // former second tab.
                TabManager.SelectedTabIndex = selectedIndex > (TabManager.GetChildCount() - 1)
                                              ? selectedIndex - 1
                                              : selectedIndex;
            }
            else
            {
                documentPanel.Parent.Remove(documentPanel);
            }

            DockManager.ActiveDockItem = TabManager.SelectedItem;

            //We need to wait for DockLayoutManager to complete the activation process before
            //completing the closure of the document.
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.ContextIdle, new Action(() => map.Remove(documentEntity)));
        }

        private DocumentPanel GetDocumentPanel(IDocumentView view)
        {
            // SingleOrDefault gives null when no panel shows the view and throws if more than one
            // does.
            return DockManager.GetItems()
                        .Where(document => document is DocumentPanel && (document as DocumentPanel).Content == view)
                        .Select(document => document as DocumentPanel)
                        .SingleOrDefault();
        }

        private void DockManagerDockItemActivated(Object sender, DockItemActivatedEventArgs ea)
        {
            // Raised for any dock item activation, including items that are not document panels;
            // in that case ActiveDocument is null.
            if (ActiveDocumentChanged != null)
                ActiveDocumentChanged(this, EventArgs.Empty);
        }

        private void DockManagerDockItemClosing(object sender, ItemCancelEventArgs e)
        {
            //Disregard the event args. Perform the closing with our own handlers so we can control which document we are closing.
            var viewBeingClosed = (e.Item as DocumentPanel).Content as IDocumentView;

            ICloseDocumentCommand command = FactoryLibrary.Factory<IFileMenuCommandFactory>().CloseDocument;
            command.Execute(viewBeingClosed.Document);
            // The panel is closed only when the command did not report Cancelled.
            e.Cancel = command.Cancelled;
        }

        public IDocumentView GetView(IDocumentEntity documentEntity)
        {
            // Null for entities never added or already removed, whereas ActivateDocument and
            // RemoveDocument throw for them.
            return map.ContainsKey(documentEntity) ? map[documentEntity] : null;
        }

        public ICanvasSurface GetCanvas(IDocumentEntity documentEntity)
        {
            return map.ContainsKey(documentEntity) ? map[documentEntity].Canvas : null;
        }
    }
}
