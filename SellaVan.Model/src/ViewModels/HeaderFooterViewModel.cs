/*
 * Drives a page header/footer editor that works on the object the printing factory returns for the
 * one passed in. It offers a list of insertable placeholders by display name, and its insert
 * command turns the selected index back into a placeholder token: most tokens are raised as text
 * for the view to insert, while the image entry opens a file dialog and raises the loaded picture
 * instead. The OK command raises a before event, runs the update-header-footer command with the
 * edited object, then raises an after event. Changes to the object's DifferrentFirstPage property
 * are forwarded as an event of their own.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;
using System.Windows.Media;
using SellaVan.Common.Utils.Image;
using System.ComponentModel;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Events.Arguments;

namespace SellaVan.Model.ViewModels
{
    class HeaderFooterViewModel : ObservableObject, IHeaderFooterViewModel
    {
        public HeaderFooterViewModel(IPageHeaderFooter pageHeaderFooter)
        {
            // The PropertyChanged subscription and every later edit apply to the factory's result,
            // which is also what the OK command hands to the update command.
            PageHeaderFooter = FactoryLibrary.Factory<IPrintingFactory>().PageHeaderFooter(pageHeaderFooter);
            PageHeaderFooter.PropertyChanged += PageHeaderFooter_PropertyChanged;
            InsertItemCommand = CreateInsertItemCommand();
            OkCommand = new RelayCommand(
                () =>
                {
                    // The before event fires ahead of the update command and the after event
                    // follows it, so handlers of each see the header/footer on the matching side
                    // of the update.
                    RaiseOkCommandBeforeExecuted();
                    FactoryLibrary.Factory<IPrintingCommandFactory>().UpdatePageHeaderFooter.Execute(PageHeaderFooter);
                    RaiseOkCommandAfterExecuted();
                });
        }

        /// <summary>
        /// Maps each placeholder token to its localized display name; the names fill ItemsToInsert,
        /// and the index selected in the view is turned back into a token by its position in Keys.
        /// </summary>
        private static readonly Dictionary<string, string> ItemsToInsertDictionary = new Dictionary<string, string>()
        {
            {"#f#", SellaVan.Common.Utils.Properties.Resources.ItemFileName},
            {"#p#", SellaVan.Common.Utils.Properties.Resources.ItemFilePath},
            {"#n#", SellaVan.Common.Utils.Properties.Resources.ItemPageNumber},
            {"#nn#", SellaVan.Common.Utils.Properties.Resources.ItemNumberOfPages},
            {"#fd#", SellaVan.Common.Utils.Properties.Resources.ItemDateLastSaved},
            {"#ft#", SellaVan.Common.Utils.Properties.Resources.ItemTimeLastSaved},
            {"#d#", SellaVan.Common.Utils.Properties.Resources.ItemDate},
            {"#t#", SellaVan.Common.Utils.Properties.Resources.ItemTime},
            {"#image#", SellaVan.Common.Utils.Properties.Resources.ItemImage},
        };

        private ObservableCollection<string> itemsToInsert;
        /// <summary>
        /// -1 means nothing is selected; the insert command returns early and reports that it
        /// cannot execute while the index stays below zero.
        /// </summary>
        private int itemToInsertSelectedIndex = -1;

        public IPageHeaderFooter PageHeaderFooter
        {
            get;
            private set;
        }
        
        /// <summary>
        /// Built lazily on first read from the dictionary's values, then the same collection is
        /// returned each time.
        /// </summary>
        public ObservableCollection<string> ItemsToInsert
        {
            get
            {
                if (itemsToInsert == null)
                {
                    itemsToInsert = new ObservableCollection<string>(ItemsToInsertDictionary.Values);
                }
                return itemsToInsert;
            }
        }

        public int ItemToInsertSelectedIndex
        {
            get
            {
                return itemToInsertSelectedIndex;
            }

            set
            {
                this.itemToInsertSelectedIndex = value;
                RaisePropertyChanged("ItemToInsertSelectedIndex");
            }
        }
        public ICommand InsertItemCommand
        {
            get;
            private set;
        }

        public event EventHandler<InsertTextToRtfEventArgs> InsertTextProcessed;

        public event EventHandler<InsertImageToRtfEventArgs> InsertImageProcessed;

        public ICommand OkCommand
        {
            get;
            private set;
        }

        public event EventHandler OkCommandBeforeExecuted;

        public event EventHandler OkCommandAfterExecuted;

        public event EventHandler DifferrentFirstPageChanged;

        private ICommand CreateInsertItemCommand()
        {
            return new RelayCommand(() =>
            {
                if (ItemToInsertSelectedIndex < 0)
                    return;

                
                // Keys and Values of an unchanged dictionary enumerate in matching order, so
                // display index 2 picks "#n#", the page number token.
                string key = ItemsToInsertDictionary.Keys.ToArray()[ItemToInsertSelectedIndex];

                if (key == "#image#")
                {
                    IOpenFileViewModel openFileViewModel = FactoryLibrary.Factory<IViewModelFactory>().GetOpenFile();
                    openFileViewModel.FilesFilter = Program.Instance.FileManager.ImageFilesFilter;
                    // Runs only if the dialog is confirmed; the picture is converted to a WPF
                    // ImageSource inside the using block, so the System.Drawing image is disposed
                    // before the event fires.
                    openFileViewModel.OkAction = () =>
                    {
                        ImageSource imageSource;
                        using (System.Drawing.Image drawingImage = System.Drawing.Image.FromFile(openFileViewModel.FileName))
                        {
                            imageSource = ImageHelper.ImageToImageSource(drawingImage);
                        }
                        RaiseInsertImageProcessed(imageSource);
                    };
                    Program.Instance.UI.Dialogs.ShowOpenFileDialog(openFileViewModel);
                }
                else
                {
                    // The token itself, not its display name, is sent to the view, e.g. "#p#" for
                    // the file path entry.
                    RaiseInsertTextProcessed(key);
                }
            },
            () => ItemToInsertSelectedIndex >= 0);
        }

        private void RaiseInsertTextProcessed(string text)
        {
            if (InsertTextProcessed != null)
                InsertTextProcessed(this, new InsertTextToRtfEventArgs(text));
        }

        private void RaiseInsertImageProcessed(ImageSource imageSource)
        {
            if (InsertImageProcessed != null)
                InsertImageProcessed(this, new InsertImageToRtfEventArgs(imageSource));
        }


        /// <summary>
        /// Only DifferrentFirstPage is relayed; other property changes on the header/footer are
        /// ignored here.
        /// </summary>
        private void PageHeaderFooter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DifferrentFirstPage")
                RaiseDifferrentFirstPageChanged();
        }

        private void RaiseDifferrentFirstPageChanged()
        {
            if (DifferrentFirstPageChanged != null)
                DifferrentFirstPageChanged(this, EventArgs.Empty);
        }

        private void RaiseOkCommandBeforeExecuted()
        {
            if (OkCommandBeforeExecuted != null)
                OkCommandBeforeExecuted(this, EventArgs.Empty);
        }

        private void RaiseOkCommandAfterExecuted()
        {
            if (OkCommandAfterExecuted != null)
                OkCommandAfterExecuted(this, EventArgs.Empty);
        }

    }


}
