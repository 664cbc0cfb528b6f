/*
 * Lets a view model pick a file to open through the Microsoft.Win32 open dialog, exposed as a WPF
 * element. The constructor binds the filter and initial directory one-way and the file name and
 * filter index two-way. ShowDialog copies those values into a new dialog. When the user confirms,
 * it writes the chosen file and filter back so they reach the view model, then runs the OK
 * command.
 */
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using SellaVan.Common.ViewModel;
using System.Windows.Data;

namespace SellaVan.UI.Wpf.Views.Dialogs
{
    public class OpenFileDialogView : FrameworkElement
    {
        public OpenFileDialogView(IOpenFileViewModel viewModel)
        {
            DataContext = viewModel;
            // The view model's property is FilesFilter, not Filter.
            SetBinding(FilterProperty, new Binding("FilesFilter") { Mode = BindingMode.OneWay });
            SetBinding(FilterIndexProperty, new Binding("FilterIndex") { Mode = BindingMode.TwoWay });
            SetBinding(FileNameProperty, new Binding("FileName") { Mode = BindingMode.TwoWay });
            SetBinding(InitialDirectoryProperty, new Binding("InitialDirectory") { Mode = BindingMode.OneWay });
            SetBinding(OkCommandProperty, new Binding("OkCommand") { Mode = BindingMode.OneWay });
        }

        public static readonly DependencyProperty FilterProperty =
            DependencyProperty.Register("FilterProperty", typeof(string), typeof(OpenFileDialogView), new PropertyMetadata(string.Empty));

        public string Filter
        {
            get { return (string)GetValue(FilterProperty); }
            set { SetValue(FilterProperty, value); }
        }

        public static readonly DependencyProperty FilterIndexProperty =
            DependencyProperty.Register("FilterIndexProperty", typeof(int), typeof(OpenFileDialogView), new PropertyMetadata(0));

        public int FilterIndex
        {
            get { return (int)GetValue(FilterIndexProperty); }
            set { SetValue(FilterIndexProperty, value); }
        }

        public static readonly DependencyProperty FileNameProperty =
            DependencyProperty.Register("FileNameProperty", typeof(string), typeof(OpenFileDialogView), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Имя файла
        /// </summary>
        public string FileName
        {
            get { return (string)GetValue(FileNameProperty); }
            set { SetValue(FileNameProperty, value); }
        }

        public static readonly DependencyProperty InitialDirectoryProperty =
            DependencyProperty.Register("InitialDirectoryProperty", typeof(string), typeof(OpenFileDialogView), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Начальная папка для файла
        /// </summary>
        public string InitialDirectory
        {
            get { return (string)GetValue(InitialDirectoryProperty); }
            set { SetValue(InitialDirectoryProperty, value); }
        }

        /// <summary>
        /// With null metadata the default stays null until the binding supplies a command.
        /// </summary>
        public static readonly DependencyProperty OkCommandProperty =
            DependencyProperty.Register("OkCommandProperty", typeof(ICommand), typeof(OpenFileDialogView),null);

        public ICommand OkCommand
        {
            get { return (ICommand)GetValue(OkCommandProperty); }
            set { SetValue(OkCommandProperty,value); }
        }

        public void ShowDialog()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = Filter,
                FilterIndex = FilterIndex,
                FileName = FileName,
                InitialDirectory = InitialDirectory
            };

            // ShowDialog returns a nullable bool, and only true counts as confirmation; false or
            // null skips the write-back and the command.
            System.Nullable<bool> dialogResult = openFileDialog.ShowDialog();
            if (dialogResult == true)
            {
                FileName = openFileDialog.FileName;
                // Writing the index back lets the view model reopen the dialog on the filter the
                // user last chose.
                FilterIndex = openFileDialog.FilterIndex;

                // Runs after both write-backs, so the command sees the new selection.
                OkCommand.Execute(null);
            }
        }
    }
}
