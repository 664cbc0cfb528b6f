/*
 * Backs an insert/edit hyperlink dialog. Text typed into UriName is parsed into Hyperlink, which
 * is left null when parsing fails, and every Hyperlink assignment goes through the active
 * document's GetAbsoluteUri. The insert command sends the parsed link and the relative flag to the
 * hyperlink command factory, the remove command removes the link, and both then raise
 * LinkCommandExecuted. IsPathRelative and IsPathAbsolute are kept as opposites, and validation
 * reports an invalid URL when text is present but no link was parsed.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Printing;
using SellaVan.Common.ViewModel;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Document;
using SellaVan.Common.Commands;

namespace SellaVan.Model.ViewModels
{
    class HyperlinkViewModel : ObservableObject, IHyperlinkViewModel, IDataErrorInfo
    {

        public HyperlinkViewModel(Uri hyperlink, bool isRelative)
        {
            // Set before UriName so MakeUriString can build the initial text from it; the UriName
            // assignment then parses that text and sets Hyperlink again from it.
            Hyperlink = hyperlink;
            IsPathRelative = isRelative;
            IsPathAbsolute = !isRelative;

            UriName = MakeUriString();

            OpenFileCommand = new RelayCommand(
                () =>
                {
                    IOpenFileViewModel openFileViewModel = FactoryLibrary.Factory<IViewModelFactory>().GetOpenFile();
                    // Only file links pre-fill the dialog, using their local path.
                    if (Hyperlink != null && Hyperlink.IsFile)
                    {
                        openFileViewModel.FileName = Hyperlink.LocalPath;
                    }
                    openFileViewModel.OkAction = () =>
                    {
                        // The chosen file name goes through the UriName setter, which parses it
                        // into Hyperlink.
                        UriName = openFileViewModel.FileName;
                    };
                    Program.Instance.UI.Dialogs.ShowOpenFileDialog(openFileViewModel);
                });

            InsertLinkCommand = 
                new RelayCommand(() =>
                    {
                        // Does nothing when the typed text did not parse.
                        if (Hyperlink != null)
                        {
                            FactoryLibrary.Factory<IHyperlinkCommandFactory>().InsertHyperlink.Execute(Hyperlink, IsPathRelative);
                            RaiseLinkCommandExecuted();
                        }
                    });

            // The can-execute test reads the constructor parameter hyperlink, not the field, so it
            // depends only on the link the dialog was opened with.
            RemoveLinkCommand = 
                new RelayCommand(() =>
                    {
                        FactoryLibrary.Factory<IHyperlinkCommandFactory>().RemoveHyperlink.Execute();
                        RaiseLinkCommandExecuted();
                    }, 
                    () => hyperlink != null);
        }

        private Uri hyperlink;
        private string uriName;
        private bool isPathRelative;
        private bool isPathAbsolute;

        private Uri Hyperlink
        {
            get
            {
                return hyperlink;
            }

            set
            {
                // Every assignment, null included, goes through GetAbsoluteUri, so an active
                // document must exist.
                hyperlink = Program.Instance.Documents.ActiveDocument.GetAbsoluteUri(value);
            }
        }

        public string UriName
        {
            get
            {
                return uriName;
            }

            set
            {
                if (uriName != value)
                {
                    uriName = value;
                    // Cleared first so a failed parse leaves null rather than the previous link;
                    // the Uri constructor throws on text it cannot parse, such as an empty string,
                    // and that exception is swallowed.
                    Hyperlink = null;
                    try
                    {
                        Hyperlink = new Uri(uriName);
                    }
                    catch
                    {
                    }
                    RaisePropertyChanged("UriName");
                }

            }
        }

        public bool IsPathRelative
        {
            get
            {
                return isPathRelative;
            }

            set
            {
                if (isPathRelative != value)
                {
                    isPathRelative = value;
                    RaisePropertyChanged("IsPathRelative");
                    // Setting the partner flag re-enters this setter only if the value changes,
                    // and this flag already holds the new value by then, so the pair settles after
                    // one round trip.
                    IsPathAbsolute = !isPathRelative;
                }

            }
        }

        public bool IsPathAbsolute
        {
            get
            {
                return isPathAbsolute;
            }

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

        public ICommand OpenFileCommand
        {
            get;
            private set;
        }

        public ICommand RemoveLinkCommand
        {
            get;
            private set;
        }

        public ICommand InsertLinkCommand
        {
            get;
            private set;
        }

        public event EventHandler LinkCommandExecuted;

        private void RaiseLinkCommandExecuted()
        {
            if (LinkCommandExecuted != null)
                LinkCommandExecuted(this, EventArgs.Empty);
        }

        /// <summary>
        /// File links show their unescaped absolute path and other links their whole unescaped URI,
        /// so escapes such as %20 appear as spaces.
        /// </summary>
        private string MakeUriString()
        {
            if (Hyperlink == null)
                return string.Empty;

            if (Hyperlink.IsFile)
            {
                return Uri.UnescapeDataString(Hyperlink.AbsolutePath);
            }

            return Uri.UnescapeDataString(Hyperlink.AbsoluteUri);
        }

        // IDataErrorInfo members

        public string Error
        {
            get
            {
                return null;
            }
        }

        public string this[string columnName]
        {
            get
            {
                string error = null;
                // Only UriName is validated; text that is blank after trimming counts as valid
                // even with no link.
                if (columnName == "UriName")
                {
                    if (UriName.Trim() != string.Empty && Hyperlink == null)
                    {
                        error = SellaVan.Common.Utils.Properties.Resources.InvalidUrl;
                    }
                }
                return error;
            }
        }
    }
}
