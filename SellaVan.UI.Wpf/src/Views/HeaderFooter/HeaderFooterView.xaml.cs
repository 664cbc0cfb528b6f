/*
 * Hosts four HeaderFooterTabView tabs for the header, footer and first-page variants and reacts to
 * view model events. Insert requests are written into the focused box of the active tab. OK first
 * flushes every tab's edited document to its binding and then closes the window. The first-page
 * tabs are added or removed to follow the DifferrentFirstPage flag. The selected tab index is
 * copied into PageHeaderFooter.ActiveElement, and ActiveTab reads that value back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;


using SellaVan.Common.Events.Arguments;
using SellaVan.Common.ViewModel;

namespace SellaVan.UI.Wpf.Views.HeaderFooter
{
    /// <summary>
    /// Interaction logic for HeaderFooterView.xaml
    /// </summary>
    public partial class HeaderFooterView
    {
        private IHeaderFooterViewModel ViewModel { get; set; }

        private HeaderFooterTabView ActiveTab
        {
            get
            {
                // ActiveElement is kept in step with the selected tab by the handler at the end of
                // the constructor.
                switch (ViewModel.PageHeaderFooter.ActiveElement)
                {
                    case SellaVan.Common.Surface.HeaderFooterElement.Header:
                        return tabHeaderView;

                    case SellaVan.Common.Surface.HeaderFooterElement.Footer:
                        return tabFooterView;

                    case SellaVan.Common.Surface.HeaderFooterElement.FirstPageHeader:
                        return tabHeaderFirstPageView;

                    case SellaVan.Common.Surface.HeaderFooterElement.FirstPageFooter:
                        return tabFooterFirstPageView;

                    default:
                        throw new ArgumentOutOfRangeException("HeaderFooterView.ViewModel.PageHeaderFooter.ActiveElement");
                }
            }
        }

        public HeaderFooterView(IHeaderFooterViewModel viewModel)
        {
            InitializeComponent();

            ViewModel = viewModel;
            DataContext = ViewModel;
            ViewModel.InsertTextProcessed += ViewModel_InsertTextProcessed;
            ViewModel.InsertImageProcessed += ViewModel_InsertImageProcessed;
            ViewModel.OkCommandBeforeExecuted += (sender, e) =>
            {
                // must be called before CloseAction (convert Documents to string Source)
                tabHeaderView.BringDocumentToSource();
                tabFooterView.BringDocumentToSource();
                tabHeaderFirstPageView.BringDocumentToSource();
                tabFooterFirstPageView.BringDocumentToSource();
            };
            ViewModel.OkCommandAfterExecuted += (sender, e) => Close();
            // The first-page panels are declared in XAML, so the Loaded call removes them when the
            // flag starts out false. Later flag changes are handled by the event.
            ViewModel.DifferrentFirstPageChanged += (sender, e) => ProcessDifferrentFirstPageChanged(ViewModel.PageHeaderFooter.DifferrentFirstPage);
            Loaded += (sender, e) => ProcessDifferrentFirstPageChanged(ViewModel.PageHeaderFooter.DifferrentFirstPage);
            var tabbedGroupSelectedProperty = DependencyPropertyDescriptor.FromProperty(DevExpress.Xpf.Docking.LayoutGroup.SelectedTabIndexProperty, typeof(DevExpress.Xpf.Docking.TabbedGroup));
            if (tabbedGroupSelectedProperty != null)
            {
                // Enum.Parse on a numeric string returns the enum member with that underlying
                // value. The tab order must therefore match the enum values: tab index 1 maps to
                // the member whose value is 1.
                EventHandler selectedTabIndexChanged = (sender, e) => ViewModel.PageHeaderFooter.ActiveElement = (SellaVan.Common.Surface.HeaderFooterElement)Enum.Parse(typeof(SellaVan.Common.Surface.HeaderFooterElement), tabbedGroup.SelectedTabIndex.ToString());
                tabbedGroupSelectedProperty.AddValueChanged(tabbedGroup, selectedTabIndexChanged);
                Closed += (sender, e) => tabbedGroupSelectedProperty.RemoveValueChanged(tabbedGroup, selectedTabIndexChanged);
            }
        }

        private void ViewModel_InsertTextProcessed(Object sender, InsertTextToRtfEventArgs e)
        {
            var richTextBox = ActiveTab.ActiveControl;
            // BeginChange and EndChange group the clearing and the insertion into one change
            // block, so they are undone together.
            richTextBox.BeginChange();
            try
            {
                if (!richTextBox.Selection.IsEmpty)
                {
                    // Emptying the selection first makes the inserted text replace it; the Run is
                    // then placed at the collapsed caret.
                    richTextBox.Selection.Text = String.Empty;
                }
                new Run(e.Text, richTextBox.Selection.Start);
            }
            finally
            {
                richTextBox.EndChange();
            }
        }

        private void ViewModel_InsertImageProcessed(Object sender, InsertImageToRtfEventArgs e)
        {
            var richTextBox = ActiveTab.ActiveControl;
            richTextBox.BeginChange();
            try
            {
                if (!richTextBox.Selection.IsEmpty)
                {
                    richTextBox.Selection.Text = String.Empty;
                }

                // The image is shown at the source's own width and height.
                var image = new System.Windows.Controls.Image { Source = e.ImageSource, Width = e.ImageSource.Width, Height = e.ImageSource.Height };
                var inlineUiContainer = new InlineUIContainer(image);
                var inlines = new List<Inline>();
                // When the caret is inside an inline, that inline is split around the image. For
                // example, with the run "Page 12" and the caret after "Page ", the result is
                // Run("Page "), the image, and Run("12").
                var imageRun = richTextBox.Selection.Start.Parent as Inline;
                if (imageRun != null)
                {
                    var preRunText = richTextBox.Selection.Start.GetTextInRun(LogicalDirection.Backward);
                    var postRunText = richTextBox.Selection.Start.GetTextInRun(LogicalDirection.Forward);
                    if (!String.IsNullOrEmpty(preRunText))
                    {
                        inlines.Add(new Run(preRunText));
                    }
                    inlines.Add(inlineUiContainer);
                    if (!String.IsNullOrEmpty(postRunText))
                    {
                        inlines.Add(new Run(postRunText));
                    }
                }
                else
                {
                    inlines.Add(inlineUiContainer);
                }


                var paragraph = richTextBox.Selection.Start.Paragraph;
                if (paragraph != null)
                {
                    if (imageRun != null)
                    {
                        // The pieces replace the inline within the collection that holds it, so a
                        // run nested inside a span stays in that span beside its other text.
                        var siblingInlines = imageRun.SiblingInlines;
                        Inline iContainerPrev = imageRun;
                        foreach (Inline iContainerNext in inlines)
                        {
                            siblingInlines.InsertAfter(iContainerPrev, iContainerNext);
                            iContainerPrev = iContainerNext;
                        }
                        // The original inline is removed only after the new pieces are inserted
                        // after it, because it serves as the anchor for the insert.
                        siblingInlines.Remove(imageRun);
                    }
                    else
                    {
                       // The caret is not inside an inline, so the image is placed beside the
                       // adjacent inline, or appended when the paragraph is empty.
                       var prevInline = richTextBox.Selection.Start.GetAdjacentElement(LogicalDirection.Backward) as Inline;
                       var nextInline = richTextBox.Selection.Start.GetAdjacentElement(LogicalDirection.Forward) as Inline;
                       if (prevInline != null) paragraph.Inlines.InsertAfter(prevInline, inlineUiContainer);
                       else if (nextInline != null) paragraph.Inlines.InsertBefore(nextInline, inlineUiContainer);
                       else paragraph.Inlines.AddRange(inlines);
                    }
                }
                else // should not happen, it's here only for case
                {
                    paragraph = new Paragraph();
                    paragraph.Inlines.AddRange(inlines);
                    richTextBox.Document.Blocks.Add(paragraph);
                }
            }
            finally
            {
                richTextBox.EndChange();
            }
        }

        private void ProcessDifferrentFirstPageChanged(bool isDifferrentFirstPage)
        {
            // The Contains checks make repeated calls harmless. Removed panels are still held by
            // their fields, so they can be added again; added panels go to the end, after the
            // Header and Footer tabs.
            if (isDifferrentFirstPage)
            {
                if (!tabbedGroup.Items.Contains(tabHeaderFirstPage))
                {
                    tabbedGroup.Items.Add(tabHeaderFirstPage);
                }

                if (!tabbedGroup.Items.Contains(tabFooterFirstPage))
                {
                    tabbedGroup.Items.Add(tabFooterFirstPage);
                }
            }
            else
            {
                if (tabbedGroup.Items.Contains(tabHeaderFirstPage))
                {
                    tabbedGroup.Items.Remove(tabHeaderFirstPage);
                }

                if (tabbedGroup.Items.Contains(tabFooterFirstPage))
                {
                    tabbedGroup.Items.Remove(tabFooterFirstPage);
                }
            }
        }
    }
}
