/*
 * Three contracts for browsing and inserting references. IReferencesViewModel holds the region, an
 * edit path with relative and absolute flags, loading status, and folder, file, copy, insert and
 * update commands, and owns a settable IReferenceTreeViewModel. The tree exposes read-only
 * top-level items, a selection, and select and expand calls keyed by both name and id. Each
 * IReferenceItemViewModel links to its parent and read-only children, so the items form a
 * navigable hierarchy with expand and select state.
 */
using System.Windows.Input;
using System.Collections.ObjectModel;

using SellaVan.Common.Regions.Reference;

namespace SellaVan.Common.ViewModel
{
    public interface IReferenceItemViewModel
    {
        IReferenceItemViewModel Parent { get; }

        ReadOnlyCollection<IReferenceItemViewModel> Children { get; }
        
        string Id { get; }

        string Name { get; }

        bool IsBlock { get; }     

        bool IsExpanded { get; set; }

        bool IsSelected { get; set; }
    }

    public interface IReferenceTreeViewModel
    {
        ReadOnlyCollection<IReferenceItemViewModel> Items { get; }

        IReferenceItemViewModel SelectedItem { get; }

        void SelectItem(string name, string id);

        void ExpandItem(string name, string id, bool shouldExpandChildren);
    }

    public interface IReferencesViewModel
    {
        IReferenceRegion Region { get; }

        string EditPath { get; set; }

        bool IsPathRelative { get; set; }

        bool IsPathAbsolute { get; set; }

        bool IsLoadingTreeViewModel { get; }

        IReferenceTreeViewModel TreeViewModel { get; set; }

        ICommand OpenLibraryFolderCommand { get; }

        ICommand OpenFolderCommand { get; }

        ICommand OpenFileCommand { get; }

        ICommand CopyCommand { get; }

        ICommand InsertCommand { get; }

        ICommand UpdateCommand { get; }

        string LoadingFileContentStatus { get; }

        bool IsLoadingFileContent { get; }
    }
}
