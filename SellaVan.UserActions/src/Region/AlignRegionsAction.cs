/*
 * Aligns a set of regions to a shared left, center, right, top, middle or bottom line. All targets
 * are worked out once in the constructor from the regions' current bounds. Page breaks and block
 * regions are left out, and each kept region's starting location is stored. Its bounds rectangle
 * is then moved to the target. Do and Redo only set each region's location to the corner of its
 * stored rectangle, and Undo puts back the stored starting locations.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Align;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SellaVan.UserActions.Actions.Region
{
    public class AlignRegionsAction : IUndoableAction
    {
        #region Private Properties

        /// <summary>
        /// Top-left corners taken at construction time; Undo uses them.
        /// </summary>
        private readonly IDictionary<IRegion, Point> regionInitialLocations = new Dictionary<IRegion, Point>();
        /// <summary>
        /// A region passed twice shows up twice in this list but shares one entry in each
        /// dictionary.
        /// </summary>
        private readonly List<IRegion> regionToAlign = new List<IRegion>();
        /// <summary>
        /// Starts as each region's bounds. The Align methods then rewrite each entry to hold the
        /// target rectangle. Only X or Y changes; the size stays the same.
        /// </summary>
        private readonly IDictionary<IRegion, Rect> regionAlignRectangles = new Dictionary<IRegion, Rect>();

        #endregion

        #region Constructors

        public AlignRegionsAction(AlignTo alignTo, IEnumerable<IRegion> regions)
        {
            this.regionToAlign.Clear();

            this.InitializeRegions(regions);

            // Targets depend on every region in the set, so they are fixed here. Moving the
            // regions later does not change what Redo applies.
            this.AnalyzeRegionsToAlign(alignTo);
        }

        #endregion

        #region Public Methods

        public void Do()
        {
            this.Redo();
        }

        public void Undo()
        {
            Point regionInitialLocation;
            foreach (var region in this.regionToAlign)
            {
                if (this.regionInitialLocations.TryGetValue(region, out regionInitialLocation))
                    region.SetLocation(regionInitialLocation);
            }
        }

        public void Redo()
        {
            Rect regionAlignRectangle;
            foreach (var region in this.regionToAlign)
            {
                if (this.regionAlignRectangles.TryGetValue(region, out regionAlignRectangle))
                    region.SetLocation(new Point(regionAlignRectangle.X, regionAlignRectangle.Y));
            }
        }

        #endregion

        #region Private Methods

        private void InitializeRegions(IEnumerable<IRegion> regions)
        {
            Rect regionBounds;
            foreach (var region in regions)
            {
                // Page breaks and block regions get no entries and are never moved by this action.
                if (region is IPageBreak || region is IBlockRegion)
                    continue;

                regionBounds = region.GetBounds();

                this.regionInitialLocations[region] = regionBounds.Location;
                this.regionToAlign.Add(region);
                this.regionAlignRectangles[region] = regionBounds;
            }
        }

        private void AnalyzeRegionsToAlign(AlignTo alignTo)
        {
            // With no kept regions, the Min and Max calls below would throw on an empty sequence,
            // so nothing is aligned.
            if (this.regionAlignRectangles.Count == 0)
                return;

            // An AlignTo value not listed here leaves the target rectangles equal to the starting
            // bounds, so Do moves nothing.
            switch (alignTo)
            {
                case AlignTo.Left:
                    this.AlignLeft();
                    break;
                case AlignTo.Center:
                    this.AlignCenter();
                    break;
                case AlignTo.Right:
                    this.AlignRight();
                    break;
                case AlignTo.Top:
                    this.AlignTop();
                    break;
                case AlignTo.Middle:
                    this.AlignMiddle();
                    break;
                case AlignTo.Bottom:
                    this.AlignBottom();
                    break;
            }


        }

        private void AlignLeft()
        {
            var leftX = this.regionAlignRectangles.Values.Min(rect => rect.Left);

            Rect rectangleToAlign;
            foreach (var region in this.regionToAlign)
            {
                // Rect is a struct, so the copy is changed and then stored back. Without the
                // store, the dictionary entry would stay unchanged.
                rectangleToAlign = this.regionAlignRectangles[region];

                rectangleToAlign.X = leftX;

                this.regionAlignRectangles[region] = rectangleToAlign;
            }
        }

        private void AlignCenter()
        {
            var leftX = this.regionAlignRectangles.Values.Min(rect => rect.Left);
            var rightX = this.regionAlignRectangles.Values.Max(rect => rect.Right);
            // Example: bounds spanning 10..30 and 50..90 give leftX 10, rightX 90 and centerX 50.
            // Widths 20 and 40 then get X 40 and X 30.
            var centerX = leftX + (rightX - leftX) / 2;

            Rect rectangleToAlign;
            foreach (var region in this.regionToAlign)
            {
                rectangleToAlign = this.regionAlignRectangles[region];

                rectangleToAlign.X = centerX - rectangleToAlign.Width / 2;

                this.regionAlignRectangles[region] = rectangleToAlign;
            }
        }

        private void AlignRight()
        {
            var rightX = this.regionAlignRectangles.Values.Max(rect => rect.Right);
            Rect rectangleToAlign;
            foreach (var region in this.regionToAlign)
            {
                rectangleToAlign = this.regionAlignRectangles[region];

                // Example: a rightmost edge at 100 and a width of 30 give X 70, so this region's
                // right edge lands on 100.
                rectangleToAlign.X = rightX - rectangleToAlign.Width;

                this.regionAlignRectangles[region] = rectangleToAlign;
            }
        }

        private void AlignTop()
        {
            var topY = this.regionAlignRectangles.Values.Min(rect => rect.Top);

            Rect rectangleToAlign;
            foreach (var region in this.regionToAlign)
            {
                rectangleToAlign = this.regionAlignRectangles[region];

                rectangleToAlign.Y = topY;

                this.regionAlignRectangles[region] = rectangleToAlign;
            }
        }

        private void AlignMiddle()
        {
            var topY = this.regionAlignRectangles.Values.Min(rect => rect.Top);
            var bottomY = this.regionAlignRectangles.Values.Max(rect => rect.Bottom);
            // Example: one region at top 0 with height 10 and one at top 40 with height 20 give
            // topY 0, bottomY 60 and centerY 30. Their new Y values are 25 and 20.
            var centerY = topY + (bottomY - topY) / 2;

            Rect rectangleToAlign;
            foreach (var region in this.regionToAlign)
            {
                rectangleToAlign = this.regionAlignRectangles[region];

                rectangleToAlign.Y = centerY - rectangleToAlign.Height / 2;

                this.regionAlignRectangles[region] = rectangleToAlign;
            }
        }

        private void AlignBottom()
        {
            var bottomY = this.regionAlignRectangles.Values.Max(rect => rect.Bottom);

            Rect rectangleToAlign;
            foreach (var region in this.regionToAlign)
            {
                rectangleToAlign = this.regionAlignRectangles[region];

                // Example: a lowest bottom at 80 and a height of 15 give Y 65.
                rectangleToAlign.Y = bottomY - rectangleToAlign.Height;

                this.regionAlignRectangles[region] = rectangleToAlign;
            }
        }
        #endregion
    }
}
