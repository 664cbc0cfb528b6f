/*
 * Keeps an outer rectangle and margins, and derives InnerBounds as the outer rectangle inset by
 * the margins. Each change goes through the four edge setters, which clamp negatives to 0 and call
 * BoundsChanged. BoundsChanged recomputes InnerBounds and then raises OnBoundsChanged with the old
 * and new rectangles. Location, Size and Bounds apply their parts one at a time, so one assignment
 * can raise several events.
 */
using System;
using System.Windows;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Extensions;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas
{
    internal class Position: IPosition
    {
        #region Variables

        /// <summary>
        /// Backing store for the outer rectangle; it starts at the origin with zero width and
        /// height.
        /// </summary>
        protected Rect bounds;
        #endregion

        #region .ctor

        public Position()
        {
            // Gives InnerBounds a value before any setter has run.
            this.RecalculateInnerBounds();
        }
        #endregion

        #region Boundary

        /// <summary>
        /// Like the other three edge setters, this one compares the value before clamping it. It
        /// raises BoundsChanged once for each real assignment. Location, Size and Bounds read and
        /// write through these virtual properties, so an override changes what they report.
        /// </summary>
        protected virtual double Top
        {
            get
            {
                return this.bounds.Y;
            }

            set
            {
                if (value != this.bounds.Y)
                {
                    if (value < 0)
                    {
                        value = 0;
                    }

                    Rect oldBounds = this.Bounds;
                    this.bounds.Y = value;
                    this.BoundsChanged(oldBounds, this.Bounds);
                }
            }
        }

        protected virtual double Left
        {
            get
            {
                return this.bounds.X;
            }

            set
            {
                if (value != this.bounds.X)
                {
                    if (value < 0)
                    {
                        value = 0;
                    }

                    Rect oldBounds = Bounds;
                    this.bounds.X = value;
                    this.BoundsChanged(oldBounds, Bounds);
                }
            }
        }

        protected virtual double Height
        {
            get
            {
                return this.bounds.Height;
            }

            set
            {
                if (value != this.bounds.Height)
                {
                    if (value < 0)
                    {
                        value = 0;
                    }

                    Rect oldBounds = Bounds;
                    this.bounds.Height = value;
                    this.BoundsChanged(oldBounds, Bounds);
                }
            }
        }

        protected virtual double Width
        {
            get
            {
                return this.bounds.Width;
            }

            set
            {
                if (value != this.bounds.Width)
                {
                    if (value < 0)
                    {
                        value = 0;
                    }

                    Rect oldBounds = Bounds;
                    this.bounds.Width = value;
                    this.BoundsChanged(oldBounds, Bounds);
                }
            }
        }

        public Point Location
        {
            get
            {
                return new Point(this.Left, this.Top);
            }

            set
            {
                // Left is set before Top, so moving both coordinates raises two events, and the
                // first has only X changed.
                if (this.bounds.Location != value)
                {
                    this.Left = value.X;
                    this.Top = value.Y;
                }
            }
        }

        Thickness margins = new Thickness(0, 0, 0, 0);
        public Thickness Margins
        {
            get
            {
                return this.margins;
            }

            set
            {
                if (!this.margins.Equals(value))
                {
                    this.margins = value;
                    // Resizes the outer rectangle so the inner size stays the same: an inner
                    // 100x20 with margins of 5 on every side gives a Size of 110x30. The new
                    // margins are stored first because RecalculateInnerBounds reads them.
                    this.Size = new Size(this.InnerBounds.Width + this.Margins.Left + this.Margins.Right, this.InnerBounds.Height + this.Margins.Top + this.Margins.Bottom);
                }
            }
        }

        public Rect InnerBounds { get; private set; }

        public Point InnerLocation
        {
            get
            {
                return this.InnerBounds.Location;
            }

            set
            {
                // Moves the outer rectangle so the inner one starts at the given point: with
                // margins left 5 and top 3, (10,10) sets Location to (5,7). A point nearer the
                // origin than the margins is clamped to 0 by the edge setters.
                this.Location = new Point(value.X - this.Margins.Left, value.Y - this.Margins.Top);
            }
        }

        public Size InnerSize
        {
            get
            {
                return this.InnerBounds.Size;
            }

            set
            {
                this.Size = new Size(value.Width + this.Margins.Left + this.Margins.Right, value.Height + this.Margins.Top + this.Margins.Bottom);
            }
        }

        public Size Size
                        {
            get
            {
                return new Size(this.Width, this.Height);
            }

            set
            {
                if (this.bounds.Size != value)
                {
                    this.Width = value.Width;
                    this.Height = value.Height;
                }
            }
        }

        public Rect Bounds
        {
            get
            {
                return new Rect(this.Left, this.Top, this.Width, this.Height);
            }

            set
            {
                if (this.bounds != value)
                {
                    // Captured before any part changes, so the final event reports the whole
                    // change. With the events from the four edge setters, one assignment can raise
                    // up to five.
                    var oldBounds = this.Bounds;
                    this.Location = value.Location;
                    this.Size = value.Size;
                    this.BoundsChanged(oldBounds, Bounds);
                }
            }
        }

        public event BoundsChangedHandler OnBoundsChanged;

        /// <summary>
        /// Insets the outer rectangle by the margins and floors the size at 0: width 8 with left
        /// and right margins of 5 gives an inner width of 0, not -2.
        /// </summary>
        private void RecalculateInnerBounds()
        {
            var newLeft = this.Bounds.Left + this.Margins.Left;
            var newTop = this.Bounds.Top + this.Margins.Top;
            var newWidth = Math.Max(0, this.Bounds.Width - this.Margins.Right - this.Margins.Left);
            var newHeight = Math.Max(0, this.Bounds.Height - this.Margins.Bottom - this.Margins.Top);

            this.InnerBounds = new Rect(newLeft, newTop, newWidth, newHeight);
        }

        protected virtual void BoundsChanged(Rect oldBounds, Rect newBounds)
        {
            // Recomputed before the event so handlers read the current InnerBounds; an override
            // that skips the base call leaves InnerBounds stale and raises no event.
            this.RecalculateInnerBounds();

            if (this.OnBoundsChanged.IsNotNull())
            {
                this.OnBoundsChanged(this, oldBounds, newBounds);
            }
        }

        private double baseLine = 0;
        public double BaseLine
        {
            get
            {
                return this.baseLine;
            }

            set
            {
                if (this.baseLine != value)
                {
                    this.baseLine = value;
                    // Passes the same rectangle as old and new so listeners hear of a baseline
                    // change even though no edge moved.
                    this.BoundsChanged(this.Bounds, this.Bounds);
                }
            }
        }

        #endregion

     }
}
