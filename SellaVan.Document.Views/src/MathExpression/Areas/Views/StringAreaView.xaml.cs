/*
 * A StackPanel whose children and settings come entirely from its XAML markup, loaded by
 * InitializeComponent in the constructor.
 */
#region Using-Anweisungen
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

#endregion

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    /// <summary>
    /// Interaktionslogik für StringAreaView.xaml
    /// </summary>
    public partial class StringAreaView : StackPanel
    {
        #region constructor

        public StringAreaView()
        {
            InitializeComponent();
        }
        #endregion

    }
}
