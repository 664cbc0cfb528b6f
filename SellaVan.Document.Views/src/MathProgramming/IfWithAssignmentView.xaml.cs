/*
 * Code-behind for a WPF user control that loads its XAML markup when constructed and hands callers
 * the markup's named content host.
 */
namespace SellaVan.Document.Views.Regions.MathProgramming
{
    using System.Windows;
    using System.Windows.Controls;
    using SellaVan.Document.Views.Interfaces;
    using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

    /// <summary>
    /// 変数代入付き分岐ビュークラス
    /// </summary>
    public partial class IfWithAssignmentView : UserControl, IMathRegionLookControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IfWithAssignmentView()
        {
            // Loads the companion XAML markup and assigns its named elements, including
            // innerControl, which stays null until this call runs.
            this.InitializeComponent();
        }

        /// <summary>
        /// 子コンテンツプロパティ
        /// </summary>
        public ContentControl InnerChild
        {
            get
            {
                // Returns the ContentControl instance declared in the markup, so content placed in
                // it appears inside this view's layout.
                return this.innerControl;
            }
        }
    }
}
