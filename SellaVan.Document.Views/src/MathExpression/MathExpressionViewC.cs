using System.Windows;
using System.Windows.Controls;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.UI.Wpf.UserCommands.Containers;

namespace SellaVan.Document.Views.Regions.MathExpression
{
    /// <summary>
    /// The view of a math expression region: hosts the root area of the expression.
    /// </summary>
    public class MathExpressionViewC : ContentControl
    {
        public MathExpressionViewC()
        {
            Focusable = true;
            FocusVisualStyle = null;
            ContextMenu = new ContextMenu
                              {
                                  Items =
                                      {
                                          new MenuItem
                                              {
                                                  Header = SellaVan.Common.Utils.Properties.Resources.MenuFormatNumber,
                                                  Command = ContextMenuContainer.FormatNumber
                                              },
                                          new MenuItem
                                              {
                                                  Header = SellaVan.Common.Utils.Properties.Resources.MenuProperties,
                                                  Command = ContextMenuContainer.MathExpressionProperties
                                              },
                                      }
                              };
        }

        /// <summary>
        /// The view of the expression's root area.
        /// </summary>
        public UIElement RootArea
        {
            get { return Content as UIElement; }
            set { Content = value; }
        }

        /// <summary>
        /// The distance from the top of the view down to the baseline of the expression.
        /// </summary>
        public double TopBaseLine
        {
            get
            {
                UIElement root = RootArea;
                if (root == null)
                {
                    return 0;
                }
                return root.DesiredSize.Height - HorizontalContainerView.GetBaseLineInternal(root) + Padding.Top;
            }
        }
    }
}
