using System.Windows;
using System.Windows.Controls.Primitives;

using SellaVan.Common.Regions;
using SellaVan.Common.Utils;

namespace SellaVan.Document.Model.Styles
{
    /// <summary>
    /// TextStyle Class.
    /// </summary>
    public class TextStyle : Style
    {
        /// <summary>
        /// Gets Region.
        /// </summary>
        public IRegion Region { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextStyle"/> class.
        /// </summary>
        /// <param name="region_">Region.</param>
        public TextStyle(IRegion region_)
        {
            Region = region_;

            Setters.Add(new EventSetter(
                 TextBoxBase.SelectionChangedEvent,
                 new RoutedEventHandler(Text_SelectionChanged)));
        }

        /// <summary>
        /// Text SelectionChanged event handler.
        /// </summary>
        /// <param name="sender_">Sender.</param>
        /// <param name="e_">EventArgs.</param>
        private void Text_SelectionChanged(object sender_, RoutedEventArgs e_)
        {
            if (e_.Source == Region.Content)
            {
                Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).Selection.NotifySelectionChanged();
            }
        }
    }
}
