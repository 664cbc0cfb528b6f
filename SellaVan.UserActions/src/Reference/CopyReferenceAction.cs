/*
 * Inserts the regions stored in another calculation file at the cross cursor. It takes the
 * cursor's location first, then loads the file, and on any load error logs it, shows a message box
 * and builds no actions. Loaded regions are read in memory mode, sorted by top and measured; space
 * of their total height is inserted at the cursor's Y before they are added left-aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SellaVan.Common.Application;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Comparers;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Document;
using SellaVan.Common.Utils.Document.Readers;
using SellaVan.Common.Utils.ExceptionHandling;
using SellaVan.Common.Utils.Properties;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.InsertDeleteLines;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Reference
{
	/// <summary>
	/// Action that copy reference from file calculation.
	/// </summary>
	public class CopyReferenceAction : MetaUserAction
	{
		private ICanvasSurface Canvas { get; set; }
		private Uri FileName { get; set; }

		public CopyReferenceAction(ICanvasSurface canvas, Uri fileName)
		{
			Canvas = canvas;
			FileName = fileName;
		}

		protected override void BuildAlgorithm()
		{
			// Taken first, so the insert point is where the cursor stood when the action started.
			Point clickedPoint = ContainerManagerUtils.GetLocation(Canvas.CrossCursor);

			System.Xml.Linq.XDocument xDocument;
			try
			{
				xDocument = DocumentFile.Load(FileName.LocalPath);
			}
			catch (LicenseNotFoundException exception)
			{
				// A missing license gets its own resource message; the exception's ErrorMessage is
				// only logged.
				ExceptionHandlingBackground.HandleException(
					new Exception(exception.ErrorMessage, exception), "LogOnly Policy");
				Program.Instance.UI.Dialogs.ShowOkDialog(Resources.LicenseNotFound,
				                                         Program.Instance.Environment.ApplicationName,
				                                         DialogIcons.Error);
				return;
			}
			catch (Exception exception)
			{
				// Any other load failure shows the exception's own message.
				ExceptionHandlingBackground.HandleException(exception, "LogOnly Policy");
				Program.Instance.UI.Dialogs.ShowOkDialog(exception.Message,
				                                         Program.Instance.Environment.ApplicationName,
				                                         DialogIcons.Error);
				return;
			}

			var regionReader = new RegionCollectionReader(Canvas.Path,
			                                              Canvas.Document.ActiveStandard,
			                                              Canvas.Document.DocumentTranslation,
			                                              Canvas.Document.Page, FileName.LocalPath,
			                                              DocumentReadWriteType.Memory);
			IEnumerable<IRegion> regions = regionReader.Read(xDocument.Root);

			List<IRegion> regionsList = regions.ToList();

			// A file with no regions adds nothing and inserts no lines.
			if (regionsList.Count() == 0)
			{
				return;
			}

			// sorting regions by region top, to keep order of regions
			regionsList.Sort(new RegionComparerByTop());

			// For example, if the bounds are 150 high, 150 is inserted at clickedPoint.Y, so the
			// lines are made before the regions are added.
			var bounds = ContainerManagerUtils.GetBounds(regionsList);

			BuildAction(new InsertLinesMetaAction(Canvas.CrossCursor.Parent, clickedPoint.Y, bounds.Height));

			BuildAction(new AddRegionsAction(Canvas, regionsList) {LeftAlign = true});
		}
	}
}
