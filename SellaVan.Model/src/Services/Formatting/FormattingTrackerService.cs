/*
 * Keeps the font toolbar matched to what is selected in the active document. On each change of
 * active document it moves its selection-changed handler from the old canvas to the new one and
 * pushes the current look at once. That look comes from the selected regions, or from the canvas's
 * own look when nothing is selected.
 */
using System;
using System.Linq;

using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Utils;
using SellaVan.Common.Document;

namespace SellaVan.Model.Services.Formatting
{
	class FormattingTrackerService
	{
		private IDocumentEntity currentDocument;

		public FormattingTrackerService()
		{
			// If Documents is not set yet when this is built, no handler is attached and the
			// service never reacts.
			if (Program.Instance.Documents != null)
			{
				Program.Instance.Documents.ActiveDocumentChanged += Documents_ActiveDocumentChanged;
			}
		}

		private void Documents_ActiveDocumentChanged(object sender, EventArgs e)
		{
			if (currentDocument != null)
			{
				var surface = Program.Instance.UI.Documents.GetCanvas(currentDocument);
				if (surface != null)
				{
					// Detaching from the old canvas stops its selection changes from updating the
					// toolbar after another document becomes active.
					surface.Selection.SelectionChanged -= Selection_SelectionChanged;
				}
			}

			currentDocument = Program.Instance.Documents.ActiveDocument;

			if (currentDocument != null)
			{
				Program.Instance.UI.Documents.GetCanvas(currentDocument).Selection.SelectionChanged += Selection_SelectionChanged;
				TrackFormattingToolbar();
			}
		}

		private void Selection_SelectionChanged(object sender, EventArgs e)
		{
			// Updates are skipped while the selecting area is visible, and then run on a later
			// selection change once it is hidden.
			if (!Program.Instance.UI.Documents.GetCanvas(currentDocument).Selection.SelectingArea.IsVisible)
			{
				TrackFormattingToolbar();
			}
		}

		private void TrackFormattingToolbar()
		{
			var selectedRegions = Program.Instance.UI.Documents.GetCanvas(currentDocument).Selection.SelectionBoundsManager.Regions;
			var newTrackedLook = selectedRegions.Count() > 0 ?
			                     new Common.Utils.Look.LookChanged(selectedRegions) :
			                     new Common.Utils.Look.LookChanged(new Common.Look.ILook[] { Program.Instance.UI.Documents.GetCanvas(currentDocument).Look });

			FactoryLibrary.Factory<IFontCommandFactory>().UpdateFontSelection().Execute(newTrackedLook);
		}
	}
}
