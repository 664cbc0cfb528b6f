/*
 * Hosts a math region's control next to an optional variable part and routes clicks on the host
 * itself to editing that variable. Initialize stores the region, whose inner control decides
 * through DisplayVariable whether the variable part shows once the view loads. SetVariable and
 * SetMathControl fill the two content slots, and each one copies the math control's context menu
 * onto the variable element, so they may be called in either order.
 */
using System;
using System.Windows.Controls.Primitives;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Regions;
using SellaVan.Document.Views.Regions.MathExpression;
using SellaVan.Common.Utils;
using SellaVan.Common.Regions.MathExpression;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.MathControl
{
    /// <summary>
    /// Interaction logic for ControlView.xaml
    /// </summary>
    public partial class ControlView : UserControl, IMathRegionLookControl, IRegionView
    {
        public ControlView()
        {
            InitializeComponent();
            DataContext = this;
            PreviewMouseDown += ControlView_PreviewMouseDown;
            // Visibility is computed only once, at load, from DisplayVariable. Because that getter
            // reads Region, Region must be set before the view loads or the getter throws.
            Loaded += (sender, e) => variableContainer.Visibility = assignmentArea.Visibility = DisplayVariable ? Visibility.Visible : Visibility.Collapsed;
        }

        void ControlView_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a plain single left or right click is handled; double clicks and clicks with
            // modifier keys pass through untouched.
            if (e.ClickCount == 1 && Keyboard.Modifiers == ModifierKeys.None && (e.LeftButton == MouseButtonState.Pressed || e.RightButton == MouseButtonState.Pressed))
            {

                IRegion active = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;

                if (active != Region)
                {
                    Region.Focus();
                }

                DependencyObject d = e.OriginalSource as DependencyObject;

                // Walks up from the clicked element to the nearest region view or expression view,
                // using the logical tree for elements that are not visual. Only when that nearest
                // one is this control, so the click missed any nested region or expression, does
                // the variable enter edit mode and take focus. The event is then marked handled so
                // the click goes no further.
                while (d != null && !(d is IRegionView || d is MathExpressionViewC))
                {
                    d = d is Visual ? VisualTreeHelper.GetParent(d) : LogicalTreeHelper.GetParent(d);
                }

                if (d != null)
                {
                    if (d.Equals(this))
                    {
                        FactoryLibrary.Factory<IMathExpressionCommandFactory>().SetEditingLineCommand.Execute(Region.Variable);
                        Region.Variable.Focus();
                        e.Handled = true;
                    }
                }
            }
        }

        public bool DisplayVariable
        {
            get
            {
                // A text box region shows the variable only when AssignToVariable is set; any
                // other inner control shows it.
                return !(Region.InnerControl is ITextBoxRegion) || (Region.InnerControl as ITextBoxRegion).AssignToVariable;
            }
        }

        public ContentControl InnerChild
        {
            get
            {
                return innerControl;
            }
        }

        private void UserControl_Checked(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            
        }
        private void UpdateVariableContextMenu()
        {
            FrameworkElement variable = variableContainer.Content as FrameworkElement;
            FrameworkElement content = contentContainer.Content as FrameworkElement;

            if (variable != null && content != null)
            {
                variable.ContextMenu = content.ContextMenu;
            }
        }

        public void SetVariable(FrameworkElement variable)
        {
            variableContainer.Content = variable;
            UpdateVariableContextMenu();
        }

        public void SetMathControl(FrameworkElement mathControl)
        {
            contentContainer.Content = mathControl;
            ContextMenu = mathControl.ContextMenu;
            UpdateVariableContextMenu();
        }

        #region IMathRegionLookControl Members

        public IMathControlContainerRegion Region
        {
            get;
            set;
        }

        IRegion Interfaces.IRegionView.Region
        {
            get { return Region; }
        }

        void Interfaces.IRegionView.Initialize(IRegion region)
        {
            Region = (IMathControlContainerRegion)region;
        }

        #endregion
    }
}
