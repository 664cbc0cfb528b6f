/*
 * Code-behind for a StackPanel whose markup holds a single public ContentControl named
 * valueContainer.
 */
using System.Windows;
using System.Windows.Controls;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    /// <summary>
    /// Interaction logic for ModuleAreaView.xaml
    /// </summary>
    public partial class ModuleAreaView : StackPanel
    {
        public ModuleAreaView()
        {
            // Creates valueContainer from the markup; it is null until this runs.
            InitializeComponent();         
        }
    }
}
