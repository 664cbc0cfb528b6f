/*
 * The editing surface of a document. It ties the document entity and its root region to the
 * region, style, selection and core-message services. It tracks the active region, the cursor
 * position and the cross cursor, and it holds the zoom and scroll position, with events for
 * changes to the active region and to the zoom.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Regions.Messages;
using SellaVan.Common.Selection;
using SellaVan.Common.Styles;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace SellaVan.Common.Surface
{
    public interface ICanvasSurface
    {
        string Path { get; }
        string DocumentName { get; }

        IDocumentEntity Document { get; }
        IDocumentRegion RootRegion { get; }
        IRegionManager RegionManager { get; }
        IStyleManager StyleManager { get; }

        event EventHandler ActiveRegionChanged;
        IRegion ActiveRegion { get; }

        ISelectionManager Selection { get; }

        double Width { get; }
        ILook Look { get; }

        ICrossCursorRegion CrossCursor { get; }
        Point CursorPosition { get; }
        void CheckCursor();
        Cursor CanvasCursor { get; set; }

        /// <summary>
        /// Only ZoomFactor can be set; ZoomPercent is a read-only integer.
        /// </summary>
        double ZoomFactor { get; set; }
        int ZoomPercent { get; }
        double XLocation { get; set; }
        double YLocation { get; set; }

        /// <summary>
        /// Exposed as an IList rather than a read-only sequence.
        /// </summary>
        IList<IRegion> RegionsWithoutCursor { get; }

        ICoreMessageProvider CoreMessageProvider { get; }

        event EventHandler ZoomChanged;
    }
}
