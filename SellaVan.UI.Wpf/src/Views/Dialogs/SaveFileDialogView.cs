/*
 * Lets a view model pick a save target through the Microsoft.Win32 save dialog, exposed as a WPF
 * element. Six values are bound from the view model, but only the file name is two-way. ShowDialog
 * copies all six into a new dialog. When the user confirms, it writes back just the file name and
 * then runs the OK command. Unlike the open-file view, the filter index is neither bound two-way
 * nor read back, so a filter picked in the dialog is not returned.
 */
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using SellaVan.Common.ViewModel;
using System.Windows.Data;

namespace SellaVan.UI.Wpf.Views.Dialogs
{
    public class SaveFileDialogView : FrameworkElement
    {
        public SaveFileDialogView(ISaveFileViewModel viewModel)
        {
            DataContext = viewModel;
            SetBinding(FilterProperty, new Binding("FilesFilter") { Mode = BindingMode.OneWay });
            // One-way here, so the view model sets the starting filter but does not learn which
            // one the user picked.
            SetBinding(FilterIndexProperty, new Binding("FilterIndex") { Mode = BindingMode.OneWay });
            SetBinding(FileNameProperty, new Binding("FileName") { Mode = BindingMode.TwoWay });
            SetBinding(AddExtensionProperty, new Binding("AddExtension") { Mode = BindingMode.OneWay });
            SetBinding(DefaultExtensionProperty, new Binding("DefaultExtension") { Mode = BindingMode.OneWay });
            SetBinding(InitialDirectoryProperty, new Binding("InitialDirectory") { Mode = BindingMode.OneWay });
            SetBinding(OkCommandProperty, new Binding("OkCommand") { Mode = BindingMode.OneWay });
        }

        public static readonly DependencyProperty FilterProperty =
            DependencyProperty.Register("FilterProperty", typeof(string), typeof(SaveFileDialogView), new PropertyMetadata(string.Empty));

        public string Filter
        {
            get { return (string)GetValue(FilterProperty); }
            set { SetValue(FilterProperty, value); }
        }

        /// <summary>
        /// Defaults to 1, the first filter entry, because the dialog counts filters from 1.
        /// </summary>
        public static readonly DependencyProperty FilterIndexProperty =
            DependencyProperty.Register("FilterIndexProperty", typeof(int), typeof(SaveFileDialogView), new PropertyMetadata(1));

        public int FilterIndex
        {
            get { return (int)GetValue(FilterIndexProperty); }
            set { SetValue(FilterIndexProperty, value); }
        }

        public static readonly DependencyProperty FileNameProperty =
            DependencyProperty.Register("FileNameProperty", typeof(string), typeof(SaveFileDialogView), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Имя файла
        /// </summary>
        public string FileName
        {
            get { return (string)GetValue(FileNameProperty); }
            set { SetValue(FileNameProperty, value); }
        }

        /// <summary>
        /// Passed to the dialog's AddExtension; when true, a name typed without an extension gets
        /// DefaultExtension appended.
        /// </summary>
        public static readonly DependencyProperty AddExtensionProperty =
            DependencyProperty.Register("AddExtensionProperty", typeof(bool), typeof(SaveFileDialogView), new PropertyMetadata(false));

        public bool AddExtension
        {
            get { return (bool)GetValue(AddExtensionProperty); }
            set { SetValue(AddExtensionProperty, value); }
        }

        public static readonly DependencyProperty DefaultExtensionProperty =
            DependencyProperty.Register("DefaultExtensionProperty", typeof(string), typeof(SaveFileDialogView), new PropertyMetadata(string.Empty));

        public string DefaultExtension
        {
            get { return (string)GetValue(DefaultExtensionProperty); }
            set { SetValue(DefaultExtensionProperty, value); }
        }

        public static readonly DependencyProperty InitialDirectoryProperty =
            DependencyProperty.Register("InitialDirectoryProperty", typeof(string), typeof(SaveFileDialogView), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Начальная папка для файла
        /// </summary>
        public string InitialDirectory
        {
            get { return (string)GetValue(InitialDirectoryProperty); }
            set { SetValue(InitialDirectoryProperty, value); }
        }

        public static readonly DependencyProperty OkCommandProperty =
            DependencyProperty.Register("OkCommandProperty", typeof(ICommand), typeof(SaveFileDialogView));

        public ICommand OkCommand
        {
            get { return (ICommand)GetValue(OkCommandProperty); }
            set { SetValue(OkCommandProperty, value); }
        }

        public void ShowDialog()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = Filter,
                FilterIndex = FilterIndex,
                FileName = FileName,
                InitialDirectory = InitialDirectory,
                AddExtension = AddExtension,
                DefaultExt = DefaultExtension
            };

            System.Nullable<bool> dialogResult = saveFileDialog.ShowDialog();
            // Only a true result means the user confirmed; false or null leaves FileName unchanged
            // and skips the command.
            if (dialogResult == true)
            {
                // Set before the command, so the two-way binding has already updated the view
                // model when the command runs.
                FileName = saveFileDialog.FileName;

                OkCommand.Execute(null);
            }
        }
    }
}
