/*
 * Code-behind for a WPF user control whose XAML layout supplies a single named content host
 * exposed through a property.
 */
namespace SellaVan.Document.Views.Regions.MathProgramming
{
    using System.Windows;
    using System.Windows.Controls;
    using SellaVan.Document.Views.Interfaces;
    using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

    /// <summary>
    /// while文ビュークラス
    /// </summary>
    public partial class WhileView : UserControl, IMathRegionLookControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WhileView()
        {
            // Builds the visual tree from the XAML markup and sets innerControl; reading
            // InnerChild before this would yield null.
            this.InitializeComponent();
        }

        /// <summary>
        /// 子コンテンツプロパティ
        /// </summary>
        public ContentControl InnerChild
        {
            get
            {
                // Returns the ContentControl from the markup, so content set through it is
                // rendered inside this view's frame.
                return this.innerControl;
            }
        }
    }
}
