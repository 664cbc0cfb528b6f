/*
 * Code-behind for a WPF user control that builds its layout from XAML and exposes one named
 * content host.
 */
namespace SellaVan.Document.Views.Regions.MathProgramming
{
    using System.Windows;
    using System.Windows.Controls;
    using SellaVan.Document.Views.Interfaces;
    using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

    /// <summary>
    /// 次へビュークラス
    /// </summary>
    public partial class NextView : UserControl, IMathRegionLookControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NextView()
        {
            // Must run first, because it creates the markup's elements and fills the innerControl
            // field that InnerChild returns.
            this.InitializeComponent();
        }

        /// <summary>
        /// 子コンテンツプロパティ
        /// </summary>
        public ContentControl InnerChild
        {
            get
            {
                // Hands out the markup-defined ContentControl itself, so content set through it is
                // shown inside this view.
                return this.innerControl;
            }
        }
    }
}
