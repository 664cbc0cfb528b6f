/*
 * Selects everything in the current editing context of the active document: the text of an active
 * text region, the text of a text box inside an active math control container, or otherwise every
 * selectable region that shares the cross cursor's parent. Only the last case changes region
 * selection, and it does so through an expand-selection action.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Commands.Interfaces.Region;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Selection;
using SellaVan.Common.Utils;
using SellaVan.Common.Menu;
using SellaVan.UserActions.Actions.CrossCursor;
using SellaVan.UserActions.Actions.Selection;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Region
{
    /// <summary>
    /// Command to select all regions in the interface.
    /// </summary>
    internal class SelectAllRegionsCommand : ActiveDocumentCommand, ISelectAllRegionsCommand
    {
        /// <summary>
        /// Execute the select all regions command.
        /// </summary>
        public void Execute()
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);

            var mathControlContainerRegion = canvas.ActiveRegion as IMathControlContainerRegion;
            if (canvas.ActiveRegion is ITextRegion)
            {
                (canvas.ActiveRegion as ITextRegion).SelectAll();
            }
            else if (mathControlContainerRegion != null && mathControlContainerRegion.InnerControl is ITextBoxRegion)
            {
                (mathControlContainerRegion.InnerControl as ITextBoxRegion).SelectAll();
            }
            else
            {
                CursorHelper.Instance(canvas).ForcingActivateCursor();

                // Only regions marked with SelectableAttribute are collected, so unselectable
                // regions in the same container are left out.
                List<IRegion> regions = canvas.CrossCursor.Parent.Regions.Where(region => AttributeHelper.HasAttribute(region, typeof(SelectableAttribute))).ToList();

                canvas.Selection.SelectingArea.SetParent(canvas.CrossCursor.Parent);

                new ExpandSelectionAction(regions, canvas.Selection).Do();
            }
        }

        /// <summary>
        /// The untyped entry point from the base class ignores its parameter and runs the same
        /// selection.
        /// </summary>
        protected override void Execute(object parameter)
        {
            Execute();
        }
    }
}
