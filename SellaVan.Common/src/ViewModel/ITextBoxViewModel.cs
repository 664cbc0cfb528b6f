/*
 * Text box settings contract over a get-only region: an int width, an assign-to-variable flag and
 * a separate flag for showing that option, with OK command and event.
 */
using System;
using System.Windows.Input;
using SellaVan.Common.Regions.MathControl;

namespace SellaVan.Common.ViewModel
{
    public interface ITextBoxViewModel
    {
        ITextBoxRegion Region { get; }

        int TextWidth { get; set; }

        bool AssignToVariable { get; set; }

        bool ShowAssignToVariable { get; set; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;
    }
}
