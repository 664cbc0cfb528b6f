/*
 * Wraps the Windows Forms folder picker in a WPF element so that a view model can drive it through
 * bindings. The constructor makes the view model the data context and binds three dependency
 * properties to it. ShowDialog copies their current values into a new picker. On OK it writes the
 * chosen path back, which the binding passes to the view model, and then runs the confirm command.
 */
using System.Windows;
using System.Windows.Input;
using SellaVan.Common.ViewModel;
using Forms = System.Windows.Forms;

namespace SellaVan.UI.Wpf.Views.Dialogs
{
    public class FolderBrowserDialogView : FrameworkElement
    {
        public bool ShowNewFolderButton
        {
            get { return (bool) GetValue(ShowNewFolderButtonProperty); }
            set { SetValue(ShowNewFolderButtonProperty, value); }
        }

        public string SelectedPath
        {
            get { return (string) GetValue(SelectedPathProperty); }
            set { SetValue(SelectedPathProperty, value); }
        }

        public ICommand OkCommand
        {
            get { return (ICommand) GetValue(OkCommandProperty); }
            set { SetValue(OkCommandProperty, value); }
        }

        public static readonly DependencyProperty ShowNewFolderButtonProperty = DependencyProperty.Register(
            "ShowNewFolderButtonProperty", typeof (bool), typeof (FolderBrowserDialogView),
            new PropertyMetadata(false));

        public static readonly DependencyProperty SelectedPathProperty = DependencyProperty.Register(
            "SelectedPathProperty", typeof (string), typeof (FolderBrowserDialogView),
            new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty OkCommandProperty =
            DependencyProperty.Register("OkCommandProperty", typeof (ICommand), typeof (FolderBrowserDialogView));

        public FolderBrowserDialogView(IFolderBrowserViewModel viewModel)
        {
            DataContext = viewModel;

            SetBinding(ShowNewFolderButtonProperty, new System.Windows.Data.Binding("ShowNewFolderButton") { Mode = System.Windows.Data.BindingMode.OneWay });
            // Two-way, so the view model's path sets the picker's starting folder and the chosen
            // path flows back to the view model after the picker closes.
            SetBinding(SelectedPathProperty, new System.Windows.Data.Binding("SelectedPath") { Mode = System.Windows.Data.BindingMode.TwoWay });
            SetBinding(OkCommandProperty, new System.Windows.Data.Binding("OkCommand") { Mode = System.Windows.Data.BindingMode.OneWay });
        }

        public void ShowDialog()
        {
            var dialog = new Forms.FolderBrowserDialog
            {
                ShowNewFolderButton = ShowNewFolderButton,
                SelectedPath = SelectedPath,
            };

            // Cancel or close leaves SelectedPath unchanged and skips the command.
            if (dialog.ShowDialog() == Forms.DialogResult.OK)
            {
                // Set before the command runs, so the view model already holds the new path when
                // the command executes.
                SelectedPath = dialog.SelectedPath;
                OkCommand.Execute(null);
            }
        }
    }
}
