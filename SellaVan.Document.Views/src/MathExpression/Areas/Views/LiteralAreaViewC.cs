/*
 * Shows a literal's text in a TextBlock, drawing everything from the first dot onward as a smaller
 * subscript. AnalyzeText splits LiteralText into baseText and subscriptText, and SetText rebuilds
 * the inlines from them, both in the constructor and whenever LiteralText or IsSupportSubscript
 * changes. Focus events on the literal area's expression content keep the subscript's leading dot
 * visible while that content is focused and hidden otherwise.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class LiteralAreaViewC : Decorator
    {
        private static readonly DependencyProperty LiteralTextProperty =
            DependencyProperty.Register("LiteralText", typeof(string), typeof(LiteralAreaViewC),
                                        new FrameworkPropertyMetadata(string.Empty, RefreshTextCallback));
        private static readonly DependencyProperty IsSupportSubscriptProperty =
            DependencyProperty.Register("IsSupportSubscript", typeof(bool), typeof(LiteralAreaViewC),
                                        new FrameworkPropertyMetadata(true, RefreshTextCallback));

        private ILiteralArea LiteralArea { get; set; }

        public TextBlock TextBlock { get; private set; }

        public string LiteralText
        {
            get { return (string)GetValue(LiteralTextProperty); }
            set { SetValue(LiteralTextProperty, value); }
        }

        public bool IsSupportSubscript
        {
            get { return (bool)GetValue(IsSupportSubscriptProperty); }
            set { SetValue(IsSupportSubscriptProperty, value); }
        }


        private string baseText = string.Empty;
        private string subscriptText = string.Empty;

        public LiteralAreaViewC(SellaVan.Common.Regions.MathExpression.Areas.ILiteralArea literalArea)
        {
            TextBlock = new TextBlock() { Focusable = false };
            Child = TextBlock;

            // Assigned before SetText runs, because SetText's subscript branch reads this area's
            // focus state.
            LiteralArea = literalArea;

            LiteralArea.Expression.Content.GotFocus += Content_GotFocus;
            LiteralArea.Expression.Content.LostFocus += Content_LostFocus;

            SetText();
        }

        private void SetText()
        {
            AnalyzeText();

            // Clearing first means each call replaces the previous display rather than appending
            // to it.
            TextBlock.Inlines.Clear();

            if(IsSupportSubscript && !string.IsNullOrEmpty(subscriptText))
            {
                Run baseRun = new Run(baseText);
                TextBlock.Inlines.Add(baseRun);

                // The subscript run's font size is 0.9 of the base run's.
                Run subscriptRun = new Run()
                                       {
                                           Text = LiteralArea.Expression.Content.IsFocused
                                                      ? subscriptText
                                                      : subscriptText.Substring(1),//it contains the dot, we removve it for visualizing,
                                           BaselineAlignment = BaselineAlignment.Subscript,
                                           FontSize = baseRun.FontSize * 0.9
                                       };
                TextBlock.Inlines.Add(subscriptRun);

                return;
            }

            if (string.IsNullOrEmpty(LiteralText))
            {
                // Empty text shows a placeholder square in Times New Roman, so an empty literal
                // still takes up visible space.
                Run r = new Run("■")
                            {
                                FontFamily = new FontFamily("Times New Roman")
                            };
                TextBlock.Inlines.Add(r);
                return;
            }

            // Setting Text replaces the inlines with one plain run.
            TextBlock.Text = LiteralText;
        }

        private void AnalyzeText()
        {
            if(LiteralText.Length > 0)
            {
                char firstChar = LiteralText[0];

                // Text that starts with a digit or a sign is never split, so "3.14" and "-a.b"
                // keep their dots inline.
                if(!char.IsDigit(firstChar) && firstChar != '-' && firstChar != '+')
                {
                    if(LiteralText.IndexOf(".") >= 0)
                    {
                        baseText = LiteralText.Substring(0, LiteralText.IndexOf("."));
                        // Splits at the first dot, which stays at the start of subscriptText. For
                        // example, "x.1" gives "x" and ".1", "a.b.c" gives "a" and ".b.c", and
                        // ".5" gives an empty base.
                        subscriptText = LiteralText.Substring(LiteralText.IndexOf("."));

                        return;
                    }
                }

                baseText = LiteralText;
                subscriptText = "";
            }
            else
            {
                baseText = string.Empty;
                subscriptText = string.Empty;
            }
        }

        private void Content_LostFocus(object sender, RoutedEventArgs e)
        {
            // This is the same condition under which SetText built a subscript run, so First below
            // finds that run.
            if(!IsSupportSubscript || string.IsNullOrEmpty(subscriptText))
                return;

            Run subscriptRun = TextBlock.Inlines.First(inline => inline.BaselineAlignment == BaselineAlignment.Subscript) as Run;
            subscriptRun.Text = subscriptText.Substring(1);
        }

        private void Content_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!IsSupportSubscript || string.IsNullOrEmpty(subscriptText))
                return;
            Run subscriptRun = TextBlock.Inlines.First(inline => inline.BaselineAlignment == BaselineAlignment.Subscript) as Run;
            // Shows the full subscript, dot included, while the content has focus.
            subscriptRun.Text = subscriptText;
        }

        /// <summary>
        /// Any change to either property rebuilds the display from scratch.
        /// </summary>
        private static void RefreshTextCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            LiteralAreaViewC view = (LiteralAreaViewC)d;
            view.SetText();
        }
    }
}
