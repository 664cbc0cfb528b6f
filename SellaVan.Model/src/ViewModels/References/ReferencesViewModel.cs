/*
 * Drives the references panel. It builds a tree of folders, document files and the titled blocks
 * inside those files, and turns the selected node into insert, copy or update reference commands
 * on the active document. A path from a constructor, a command or a document standard change goes
 * to PopulateTreeView, which replaces TreeViewModel. The asynchronous route then walks the new
 * tree on a worker thread to read each file's blocks. The volatile breakLoadingFileContent flag is
 * shared between those runs so that a newer load stops an older block scan, and EditPath keeps the
 * last requested path for dialogs and reloads.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common;
using SellaVan.Common.Application;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.References;
using SellaVan.Common.Surface;
using SellaVan.Common.ViewModel;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Document;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Readers;
using SellaVan.Common.Utils.ExceptionHandling;
using SellaVan.Common.Utils.Properties;
using SellaVan.Model.ViewModels.References.Helpers;

using File = System.IO.File;
using ReferenceItem = SellaVan.Model.References.ReferenceItem;
using ReferenceItemType = SellaVan.Model.References.ReferenceItemType;

#endregion

namespace SellaVan.Model.ViewModels.References
{
    internal class ReferencesViewModel : ObservableObject, IReferencesViewModel
    {
        private string editPath;
        private bool isPathRelative;
        private bool isPathAbsolute;
        private bool isLoadingTreeViewModel;
        private IReferenceTreeViewModel treeViewModel;
        private string loadingFileContentStatus;
        private bool isLoadingFileContent;
        /// <summary>
        /// Written by the thread that calls PopulateTreeViewAsync and read by the worker walking
        /// the tree, hence volatile; true tells that walk to stop at its next child boundary.
        /// </summary>
        private volatile bool breakLoadingFileContent;

        public IReferenceRegion Region { get; private set; }
        
        public string EditPath
        {
            get { return editPath; }
            set
            {
                if (editPath != value)
                {
                    editPath = value;
                    RaisePropertyChanged("EditPath");
                }
            }
        }

        public bool IsPathRelative 
        {
            get { return isPathRelative; }
            set
            {
                if (isPathRelative != value)
                {
                    isPathRelative = value;
                    RaisePropertyChanged("IsPathRelative");
                    // The two flags keep each other opposite, and the equality check ends the
                    // mutual calls after one round: switching relative from false to true sets
                    // absolute to false, whose setter then assigns relative true again, which is
                    // already equal and returns.
                    IsPathAbsolute = !isPathRelative;
                }
            }	
        }

        public bool IsPathAbsolute 
        {
            get { return isPathAbsolute; }
            set
            {
                if (isPathAbsolute != value)
                {
                    isPathAbsolute = value;
                    RaisePropertyChanged("IsPathAbsolute");
                    IsPathRelative = !isPathAbsolute;
                }
            }
        }

        public bool IsLoadingTreeViewModel
        {
            get { return isLoadingTreeViewModel; }
            private set
            {
                isLoadingTreeViewModel = value;
                RaisePropertyChanged("IsLoadingTreeViewModel");
            }
        }

        public IReferenceTreeViewModel TreeViewModel
        {
            get { return treeViewModel; }
            set
            {
                treeViewModel = value;
                RaisePropertyChanged("TreeViewModel");
            }
        }

        public ICommand OpenLibraryFolderCommand { get; private set; }
        public ICommand OpenFolderCommand { get; private set; }
        public ICommand OpenFileCommand { get; private set; }
        public ICommand CopyCommand { get; private set; }
        public ICommand InsertCommand { get; private set; }
        public ICommand UpdateCommand { get; private set; }

        public string LoadingFileContentStatus
        {
            get { return loadingFileContentStatus; }
            private set
            {
                loadingFileContentStatus = value;
                RaisePropertyChanged("LoadingFileContentStatus");
            }
        }

        public bool IsLoadingFileContent
        {
            get { return isLoadingFileContent; }
            private set
            {
                isLoadingFileContent = value;
                RaisePropertyChanged("IsLoadingFileContent");
            }
        }

        public ReferencesViewModel()
        {
            Region = null;
            // Both flags start false, so this assignment already leaves IsPathAbsolute false and
            // the next line changes nothing.
            IsPathRelative = true;
            IsPathAbsolute = false;
            // An empty path yields no tree, so TreeViewModel stays null and EditPath empty until a
            // command loads a path.
            PopulateTreeView(string.Empty);
            InitCommands();
            InitPopulateTreeView();
        }

        public ReferencesViewModel(IReferenceRegion referenceRegion)
        {
            Region = referenceRegion;
            IsPathRelative = referenceRegion.IsRelative;
            IsPathAbsolute = !referenceRegion.IsRelative;
            // Loaded synchronously, without the block scan that the asynchronous route adds, so
            // the tree exists before SelectItem runs.
            PopulateTreeView(referenceRegion.FileName.LocalPath);
            if (TreeViewModel != null)
                TreeViewModel.SelectItem(referenceRegion.BlockId, referenceRegion.FileName.LocalPath);
            InitCommands();
            InitPopulateTreeView();
        }

        public ReferencesViewModel(string path)
        {
            Region = null;
            IsPathRelative = true;
            IsPathAbsolute = false;
            // Returns before the tree is built; TreeViewModel and EditPath are filled later on the
            // dispatcher of this constructor's thread.
            PopulateTreeViewAsync(path);
            InitCommands();
            InitPopulateTreeView();
        }

        private void InitPopulateTreeView()
        {
            // Every document standard change reloads from the current EditPath, because block
            // titles are read from the document translated for that standard in PopulateBlocks.
            Program.Instance.Documents.DocumentsStandardChanged += (sender, e) => PopulateTreeViewAsync(EditPath);
        }

        private void InitCommands()
        {
            InitOpenLibraryFolderCommand();
            InitOpenFolderCommand();
            InitOpenFileCommand();
            InitInsertCommand();
            InitCopyCommand();
            InitUpdateCommand();
        }

        private void InitOpenLibraryFolderCommand()
        {
            OpenLibraryFolderCommand = new RelayCommand(() => PopulateTreeViewAsync(Program.Instance.Settings.DefaultLibraryLocation));
        }

        private void InitOpenFolderCommand()
        {
            OpenFolderCommand = new RelayCommand(() =>
            {
                IFolderBrowserViewModel folderBrowserViewModel = FactoryLibrary.Factory<IViewModelFactory>().GetFolderBrowser();

                // An existing folder is used as is, a file path falls back to its directory, and
                // an empty path uses the library root from settings.
                folderBrowserViewModel.SelectedPath = !string.IsNullOrEmpty(EditPath)
                                                          ? GetFolderName(EditPath)
                                                          : Program.Instance.Settings.DefaultLibraryLocation;
                folderBrowserViewModel.OkAction = () => PopulateTreeViewAsync(folderBrowserViewModel.SelectedPath);
                Program.Instance.UI.Dialogs.ShowFolderBrowserDialog(folderBrowserViewModel);
            });
        }

        private void InitOpenFileCommand()
        {
            OpenFileCommand = new RelayCommand(() =>
            {
                IOpenFileViewModel openFileViewModel = FactoryLibrary.Factory<IViewModelFactory>().GetOpenFile();

                openFileViewModel.InitialDirectory = !string.IsNullOrEmpty(EditPath)
                                                          ? GetFolderName(EditPath)
                                                          : Program.Instance.Settings.DefaultLibraryLocation;
                // Pre-selects the current path only when it is an existing document or template
                // file; a folder path leaves the name blank.
                openFileViewModel.FileName = CheckDocumentType(EditPath) ? EditPath : string.Empty;
                openFileViewModel.FilesFilter = GetFilter();
                openFileViewModel.OkAction = () => PopulateTreeViewAsync(openFileViewModel.FileName);
                Program.Instance.UI.Dialogs.ShowOpenFileDialog(openFileViewModel);
            });
        }

        private void InitInsertCommand()
        {
            InsertCommand = new RelayCommand(() =>
            {
                Uri fileUri;
                string blockName;
                // Stops when nothing usable is selected or the selected file is the active
                // document itself, in which case a message is shown.
                if (!PrepareToInsertUpdate(out fileUri, out blockName))
                    return;

                // The can-execute check below does not call PrepareToInsertUpdate, so this body
                // repeats the target test after it; the target must be a cross-cursor region not
                // already inside a reference.
                IRegion activeRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;
                if (activeRegion is ICrossCursorRegion && !Program.Instance.Documents.ActiveDocument.Managers.Region.IsInReference(activeRegion))
                    FactoryLibrary.Factory<IReferenceCommandFactory>().InsertReference.Execute(fileUri, blockName, IsPathRelative);
            }, 
            () =>
            {
                IRegion activeRegion = GetActiveRegion();
                return activeRegion is ICrossCursorRegion && !Program.Instance.Documents.ActiveDocument.Managers.Region.IsInReference(activeRegion);
            });
        }

        private void InitCopyCommand()
        {
            CopyCommand = new RelayCommand(() =>
            {
                Uri fileUri;
                string blockName;
                if (!PrepareToInsertUpdate(out fileUri, out blockName))
                    return;

                IRegion activeRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;
                if (activeRegion is ICrossCursorRegion && !Program.Instance.Documents.ActiveDocument.Managers.Region.IsInReference(activeRegion))
                    FactoryLibrary.Factory<IReferenceCommandFactory>().CopyReference.Execute(fileUri);
            }, 
            () =>
            {
                Uri fileUri;
                string blockName;
                // Passes false so that re-querying CanExecute never pops the self-reference
                // message.
                if (!PrepareToInsertUpdate(out fileUri, out blockName, false))
                    return false;

                IRegion activeRegion = GetActiveRegion();
                return activeRegion is ICrossCursorRegion && !Program.Instance.Documents.ActiveDocument.Managers.Region.IsInReference(activeRegion);
            });
        }

        private void InitUpdateCommand()
        {
            UpdateCommand = new RelayCommand(() =>
            {
                Uri fileUri;
                string blockName;
                if (!PrepareToInsertUpdate(out fileUri, out blockName))
                    return;

                IRegion activeRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;
                // The reference to update is the active region's parent when that parent is a
                // reference region, otherwise the active region itself.
                IReferenceRegion referenceRegion = activeRegion.Parent as IReferenceRegion ?? activeRegion as IReferenceRegion;
                if (referenceRegion != null)
                    FactoryLibrary.Factory<IReferenceCommandFactory>().UpdateReference.Execute(referenceRegion, fileUri, blockName, IsPathRelative);
            }, 
            () =>
            {
                IRegion activeRegion = GetActiveRegion();
                // Null-safe form of the lookup above, since there may be no active document or
                // region while commands are re-queried.
                IReferenceRegion referenceRegion = activeRegion == null ? null : activeRegion.Parent as IReferenceRegion ?? activeRegion as IReferenceRegion;
                return referenceRegion != null;
            });
        }

        private static bool CheckExtension(string fileName, string fileExtension)
        {
            // FileInfo.Extension includes the leading dot and is empty for names without one, so
            // fileExtension carries the dot too, matching the "*{1}" pattern in GetFilter; the
            // upper-casing makes "A.XYZ" match ".xyz".
            string extension = new FileInfo(fileName).Extension;
            return !string.IsNullOrEmpty(extension) && extension.ToUpper().Equals(fileExtension.ToUpper());
        }

        /// <summary>
        /// Resolves the selected node to a file URI plus a block name, which stays empty when a
        /// whole file is selected. Returns false when there is no tree, no resolvable file, or when
        /// the file is the active document; showMessage controls only the dialog for that last
        /// case.
        /// </summary>
        private bool PrepareToInsertUpdate(out Uri fileUri, out string blockName, bool showMessage = true)
        {
            fileUri = null;
            blockName = string.Empty;

            if (TreeViewModel == null)
                return false;

            IReferenceItemViewModel selectedItemViewModel = TreeViewModel.SelectedItem;
            fileUri = GetFileUri(selectedItemViewModel);
            if (fileUri == null)
                return false;

            if (Program.Instance.Documents.ActiveDocument != null && Program.Instance.Documents.ActiveDocument.Path == fileUri.LocalPath)
            {
                if (showMessage)
                    Program.Instance.UI.Dialogs.ShowOkDialog(Resources.MessageNotInternalReferences, Program.Instance.Environment.ApplicationName, DialogIcons.Information);
                return false;
            }

            if (selectedItemViewModel.IsBlock)
                blockName = selectedItemViewModel.Name;
            return true;
        }

        /// <summary>
        /// Block nodes climb through Parent until a non-block node is reached. That node counts
        /// only when its Id is an existing document or template file, so folders and vanished files
        /// give null; a block nested two deep under a file resolves to that file's URI.
        /// </summary>
        private static Uri GetFileUri(IReferenceItemViewModel itemViewModel)
        {
            if (itemViewModel == null)
                return null;
            if (itemViewModel.IsBlock)
                return GetFileUri(itemViewModel.Parent);
            if (CheckDocumentType(itemViewModel.Id))
                return new Uri(itemViewModel.Id);
            return null;
        }

        private static string GetFolderName(string path)
        {
            // An existing folder C:\lib returns itself, while C:\lib\a.ext returns C:\lib even if
            // the file does not exist.
            return !Directory.Exists(path) ? Path.GetDirectoryName(path) : path;
        }

        private void PopulateTreeViewAsync(string path)
        {
            // Asks any earlier block scan to stop; the new worker clears the flag again only after
            // the tree has been replaced.
            breakLoadingFileContent = true;
            // Captured on the calling thread so the worker can run PopulateTreeView there, where
            // the bound properties are set.
            Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
            ThreadStart threadStart = () =>
            {
                // Blocks the worker until the tree is rebuilt on the captured dispatcher; the bool
                // is that method's success result, and a failure skips the block scan.
                bool succeeded = (bool) dispatcher.Invoke(DispatcherPriority.Normal, new Func<string, bool>(this.PopulateTreeView), path);
                if (succeeded && TreeViewModel != null)
                {
                    IsLoadingFileContent = true;
                    try
                    {
                        breakLoadingFileContent = false;
                        // Dispatcher.CurrentDispatcher here belongs to the worker thread, not the
                        // captured one, so the block scan runs on the worker while
                        // IsLoadingFileContent marks it busy.
                        Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Normal, new Action<ReferenceItemViewModel>(this.PopulateFilesContent), ((ReferenceTreeViewModel)TreeViewModel).RootItem);
                    }
                    finally
                    {
                        IsLoadingFileContent = false;
                    }
                }
            };
            new Thread(threadStart).Start();
        }

        private bool PopulateTreeView(string path)
        {
            bool succeeded = false;
            IsLoadingTreeViewModel = true;
            try
            {
                try
                {
                    // EditPath is set before loading, so it keeps the requested path even when
                    // loading fails and TreeViewModel ends up null or unchanged.
                    EditPath = path;
                    TreeViewModel = PopulateTreeViewModel(path);
                    succeeded = true;
                }
                catch (EmptyFoldersException)
                {
                    // Raised by PopulateFolderContent when a folder tree is too large or too
                    // sparse; the user is told, and the previous tree stays.
                    Program.Instance.UI.Dialogs.ShowOkDialog(Resources.MessageTooManyFoldersWithoutSheets, Program.Instance.Environment.ApplicationName, DialogIcons.Information);
                }
                catch (Exception ex)
                {
                    // Any other failure goes to the background handler and the method returns
                    // false.
                    ExceptionHandlingBackground.HandleInternalError(ex);
                }
            }
            finally
            {
                IsLoadingTreeViewModel = false;
            }
            // Makes WPF re-evaluate every command's CanExecute now that the tree and its selection
            // may have changed.
            CommandManager.InvalidateRequerySuggested();
            return succeeded;
        }

        /// <summary>
        /// Returns null for an empty path, for a path that is neither a document file nor a folder,
        /// and for a folder with no matching files beneath it; a single document file becomes a
        /// one-node tree.
        /// </summary>
        private static IReferenceTreeViewModel PopulateTreeViewModel(string path)
        {
            if (String.IsNullOrEmpty(path))
                return null;
            
            if (CheckDocumentType(path))
            {
                ReferenceItem referenceItem = new ReferenceItem(path, Path.GetFileName(path), ReferenceItemType.File);
                return new ReferenceTreeViewModel(referenceItem);
            }
            
            if (Directory.Exists(path))
            {
                int folderCount = 0;
                int sheetCount = 0;
                ReferenceItem rootItem = new ReferenceItem(path, Path.GetFileName(path), ReferenceItemType.Folder);
                // The counters are passed by reference through the whole recursion, so the size
                // limit in PopulateFolderContent sees totals for the entire scan.
                PopulateFolderContent(rootItem, path, ref folderCount, ref sheetCount);
                
                if (rootItem.Children.Count() > 0)
                    return new ReferenceTreeViewModel(rootItem);
            }

            return null;
        }

        /// <summary>
        /// Recursively adds the subfolders that end up non-empty and then the files with the
        /// program's extension, each group sorted with StringLogicalComparer.
        /// </summary>
        private static void PopulateFolderContent(ReferenceItem parentItem, string folderPath, ref int folderCount, ref int sheetCount)
        {
            try
            {
                // Counts this folder before the limit check. Because && binds tighter than ||, the
                // scan aborts past 2000 folders, or past 200 when sheets are under 1% of folders:
                // 201 folders with 2 sheets gives 2/201 ≈ 0.00995 and throws, while 3 sheets gives
                // 0.0149 and passes.
                folderCount++;
                if (folderCount > 200 && ((double)sheetCount / folderCount < 0.01) || folderCount > 2000)
                {
                    // Not caught in this method, so it unwinds every recursion level up to
                    // PopulateTreeView.
                    throw new EmptyFoldersException();
                }

                string[] folders = Directory.GetDirectories(folderPath);
                Array.Sort(folders, CompareStringLogical);
                foreach (string folder in folders)
                {
                    ReferenceItem item = new ReferenceItem(folder, Path.GetFileName(folder), ReferenceItemType.Folder);
                    PopulateFolderContent(item, folder, ref folderCount, ref sheetCount);
                    // Empty subfolders are dropped, and a kept one adds its direct child count to
                    // sheetCount.
                    if (item.Children.Count() > 0)
                    {
                        parentItem.AddChild(item);
                        sheetCount += item.Children.Count();
                    }
                }

                string[] files = Directory.GetFiles(folderPath);
                Array.Sort(files, CompareStringLogical);
                // Files are picked by extension alone here, not by the document type test in
                // CheckDocumentType.
                foreach (ReferenceItem item in files
                    .Where(filePath => CheckExtension(filePath, Program.Instance.Environment.SellaVanFileExtension))
                    .Select(filePath => new ReferenceItem(filePath, Path.GetFileName(filePath), ReferenceItemType.File)))
                {
                    parentItem.AddChild(item);
                    sheetCount += item.Children.Count();
                }
            }
            catch (UnauthorizedAccessException exception)
            {
                // A folder that cannot be listed is logged and keeps whatever children were added
                // before the failure; its siblings are still scanned.
                ExceptionHandlingBackground.HandleException(exception, "LogOnly Policy");
            }
        }

        /// <summary>
        /// Walks the tree depth first. File nodes get their blocks read from disk and pushed into
        /// the view model, while folder nodes recurse into their children.
        /// </summary>
        private void PopulateFilesContent(ReferenceItemViewModel itemViewModel)
        {
            if (itemViewModel.Type == ReferenceItemType.File)
            {
                // Shows which file is being read and is cleared in the finally even when reading
                // fails.
                LoadingFileContentStatus = string.Format(Resources.ReferencesLoadingFileContent, itemViewModel.Name);
                try
                {
                    PopulateFileContent(itemViewModel.Reference, itemViewModel.Id);
                    itemViewModel.UpdateChildren(itemViewModel.Reference.Children);
                }
                finally
                {
                    LoadingFileContentStatus = String.Empty;
                }
            }
            else
            {
                foreach (IReferenceItemViewModel child in itemViewModel.Children)
                {
                    PopulateFilesContent((ReferenceItemViewModel)child);
                    // Checked only after a whole child finishes; since every enclosing loop reads
                    // the same flag, a newer PopulateTreeViewAsync call unwinds the entire walk at
                    // the next child boundary.
                    if (breakLoadingFileContent)
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one file's blocks under parentItem. A LicenseNotFoundException is dropped
        /// silently, while any other failure is wrapped with the file path and logged, leaving the
        /// blocks added before it.
        /// </summary>
        private static void PopulateFileContent(ReferenceItem parentItem, string filePath)
        {
            try
            {
                XDocument document = DocumentFile.Load(filePath);
                PopulateBlocks(parentItem, filePath, document.Root);
            }
            catch (LicenseNotFoundException) { }
            catch (Exception ex)
            {
                ExceptionHandlingBackground.HandleException(new Exception("Error while processing file: " + filePath, ex), "LogOnly Policy");
            }
        }

        private static void PopulateBlocks(ReferenceItem parentItem, string parentId, XElement containerElement)
        {
            // At the document root the element is replaced by its translation for the current
            // document standard; a null translation yields no blocks.
            if (containerElement.Name == "document")
                containerElement = DocumentXml.GetTranslatedDocumentElement(containerElement, Program.Instance.Settings.DocumentStandard);

            if (containerElement == null)
                return;
            
            // ToArray runs the lazy ProcessBlocks fully, so its errors surface here. Siblings are
            // then ordered by ascending Top, and each block recurses into its own element for
            // nested blocks whose ids extend this one.
            Tuple<XElement, ReferenceItem, double>[] blocks = ProcessBlocks(parentId, containerElement).ToArray();
            Array.Sort(blocks, CompareBlockByTop);

            foreach (Tuple<XElement, ReferenceItem, double> tuple in blocks)
            {
                ReferenceItem referenceItem = tuple.Item2;
                parentItem.AddChild(referenceItem);
                PopulateBlocks(referenceItem, referenceItem.Id, tuple.Item1);
            }
        }

        private static IEnumerable<Tuple<XElement, ReferenceItem, double>> ProcessBlocks(string parentId, XElement containerElement)
        {
            // Only region elements directly under a regions child are read; LicenseRegionReader's
            // result replaces the raw element when it returns one.
            IEnumerable<XElement> elements = containerElement.XPathSelectElements("regions/region");
            foreach (XElement element in elements)
            {
                XElement licenseRegionElement = LicenseRegionReader.Read(element);
                XElement regionElement = licenseRegionElement ?? element;
                if (regionElement == null)
                    continue;

                // A region without a type attribute throws here, and PopulateFileContent logs it,
                // which ends that file's scan.
                string typeAttribute = regionElement.Attribute("type").Value;
                if (typeAttribute == "Block")
                {
                    XElement propertyElement = regionElement.Element("properties");
                    string name = DocumentXml.GetPropertyValue(propertyElement, "Title");
                    if (!string.IsNullOrEmpty(name))
                    {
                        // A fresh Guid keeps ids unique even for repeated titles, but they differ
                        // on every load: parent id P and title Pump give "P_Pump" followed by the
                        // Guid's 36-character hyphenated text.
                        string id = parentId + "_" + name + Guid.NewGuid();
                        double top = DocumentXml.GetPropertyValueDouble(propertyElement, "Top");
                        ReferenceItem referenceItem = new ReferenceItem(id, name, ReferenceItemType.Block);
                        yield return Tuple.Create(regionElement, referenceItem, top);
                    }
                }
            }
        }

        /// <summary>
        /// Orders by ascending Top, and equal tops compare as 0; Array.Sort is not stable, so
        /// blocks with equal tops may come out in any order.
        /// </summary>
        private static int CompareBlockByTop(Tuple<XElement, ReferenceItem, double> x, Tuple<XElement, ReferenceItem, double> y)
        {
            if (x.Item3 > y.Item3)
                return 1;
            if (x.Item3 < y.Item3)
                return -1;
            return 0;
        }

        private static int CompareStringLogical(string x, string y)
        {
            return StringLogicalComparer.Compare(x, y);
        }

        /// <summary>
        /// For a label L and extension .ext this builds "L (*.ext)|*.ext", the description|pattern
        /// form used by file dialog filters.
        /// </summary>
        private static string GetFilter()
        {
            return string.Format("{0} (*{1})|*{1}", Resources.SellaVanSheets, Program.Instance.Environment.SellaVanFileExtension);
        }
        
        /// <summary>
        /// True only for an existing file whose extension maps to Document or Template; folders and
        /// missing paths give false.
        /// </summary>
        private static bool CheckDocumentType(string fullFileName)
        {
            if (File.Exists(fullFileName))
            {
                DocumentType type = Program.Instance.FileManager.GetDocumentTypeByExtension(fullFileName);
                if (type == DocumentType.Document || type == DocumentType.Template)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null when there is no active document or no canvas for it, instead of throwing
        /// as the direct lookups in the command bodies would.
        /// </summary>
        private static IRegion GetActiveRegion()
        {
            IDocumentEntity document = Program.Instance.Documents.ActiveDocument;
            ICanvasSurface canvasSurface = document == null ? null : Program.Instance.UI.Documents.GetCanvas(document);
            return canvasSurface == null ? null : canvasSurface.ActiveRegion;
        }
    }
}
