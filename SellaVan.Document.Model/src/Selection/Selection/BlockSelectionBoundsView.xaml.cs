using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using System.Windows.Controls.Primitives;

namespace SellaVan.Document.Model.Selection.Selection
{
    /// <summary>
    ///     Controla la interacción del usuario con la selección por bloques,
    ///     proporcionando capacidad para redimensionar la selección (mediante los botones)
    /// </summary>
    public partial class BlockSelectionBoundsView : UserControl
    {
        public BlockSelectionBoundsView()
        {
            InitializeComponent();
        }
    }
}
