/*
 * Shows the about window bound to the given view model. When PermissionsManager.IsCodeProof is
 * false, imageCodeProof is hidden and the window is made 60 units narrower.
 */
using DevExpress.Xpf.Core;
using SellaVan.Common.ViewModel;
using SellaVan.Model;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Settings;
using SellaVan.Common.Permissions;
using System.Windows;
using System.Windows.Controls;

namespace SellaVan.UI.Wpf.Views.About
{
	/// <summary>
	/// Interaction logic for AboutView.xaml
	/// </summary>
	public partial class AboutView : DXWindow
	{
	    public AboutView(IAboutViewModel viewModel)
		{
			this.InitializeComponent();
            this.DataContext = viewModel;
            if(!PermissionsManager.IsCodeProof)
            {
                // Hidden still reserves layout space, unlike Collapsed.
                this.imageCodeProof.Visibility = Visibility.Hidden;
                this.Width -= 60;
            }
		}
	}
}
