/*
 * Draws a gray guide grid with coordinate labels onto a drawing panel. The constructor reads the
 * viewport's view rectangle and the region's unit type once. From them it derives a thick-line
 * interval and a thin-line interval, and for each works out how far the first line must move from
 * the view's left and top edges to land on a multiple of that interval. CreateGrid adds the grid
 * only when the region's grid is visible: one Path of thick lines, one Path of thin lines and one
 * TextBlock per labelled thick line. X values are placed as given, while every Y value passes
 * through the helper's TransformY first.
 */
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Shapes = System.Windows.Shapes;

using SellaVan.Common.Drawing;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Utils.Font;
using FontSizeConverter = SellaVan.Common.Utils.Font.FontSizeConverter;

namespace SellaVan.Document.Views.Regions.Drawing.Builder {
    /// <summary>
    /// 図面上にガイドグリッドを描画する機能を提供します。
    /// </summary>
    internal class GridBuilder {
        #region 定数
        /// <summary>
        /// 太線のガイドの太さを表す単位値を取得します。
        /// </summary>
        private const double BaseLineWidth = 1.0;

        /// <summary>
        /// 細線のガイドの太さを表す単位値を取得します。
        /// </summary>
        private const double SmallLineWidth = 0.5;
        #endregion

        /// <summary>
        /// 図面データを取得します。
        /// </summary>
        public IDrawingRegion DrawingRegion { get; private set; }
        /// <summary>
        /// 図面の描画機能を提供するヘルパークラスのインスタンスを取得します。
        /// </summary>
        public DrawingHelper Helper { get; private set; }

        /// <summary>
        /// ガイドを描画する範囲を取得します。
        /// </summary>
        private Rect GridRect { get; set; }
        /// <summary>
        /// 太線のガイドを引く線間隔を取得します。
        /// </summary>
        private double GridBaseInterval { get; set; }
        /// <summary>
        /// 細線のガイドを引く線間隔を取得します。
        /// </summary>
        private double GridSmallInterval { get; set; }
        /// <summary>
        /// 太線ガイドの起点を調整する補正値を取得します。
        /// </summary>
        private Point GridOffsetBase { get; set; }
        /// <summary>
        /// 細線ガイドの起点を調整する補正値を取得します。
        /// </summary>
        private Point GridOffsetSmall { get; set; }

        /// <summary>
        /// ガイドグリッドの描画準備を行います。
        /// </summary>
        /// <param name="drawingRegion">図面データのインスタンス。</param>
        public GridBuilder(IDrawingRegion drawingRegion) {
            this.DrawingRegion = drawingRegion;
            this.Helper = new DrawingHelper(drawingRegion);

            // ガイド要素を作成・初期化
            this.GridRect = this.DrawingRegion.Viewport.View;
            // The thin interval is derived from the thick one, so the thick one must be set first,
            // and the offsets below need both intervals.
            this.GridBaseInterval = this.CalculateGridBaseInterval();
            this.GridSmallInterval = this.CalculateGridSmallInterval(this.GridBaseInterval);
            // Example with metric units and a view Left of 23: the offset is 10 - 3 = 7, so thick
            // vertical lines start at 30.
            this.GridOffsetBase = new Point(
                    GetOffset(this.GridRect.Left, this.GridBaseInterval),
                    GetOffset(this.GridRect.Top, this.GridBaseInterval)
            );
            this.GridOffsetSmall = new Point(
                    GetOffset(this.GridRect.Left, this.GridSmallInterval),
                    GetOffset(this.GridRect.Top, this.GridSmallInterval)
            );
        }

        /// <summary>
        /// 図面上にガイドを描画します。
        /// </summary>
        /// <param name="drawingPanel">図面のパネル。</param>
        public void CreateGrid(Panel drawingPanel) {
            // When the grid is hidden nothing is added, although the constructor has already
            // computed the intervals and offsets.
            if (this.DrawingRegion.IsGridVisible) {
                foreach (var grid in this.CreateGridParts()) {
                    drawingPanel.Children.Add(grid);
                }
            }
        }

        /// <summary>
        /// ガイドの作成を行います。
        /// </summary>
        /// <returns>ガイドの配列。</returns>
        private FrameworkElement[] CreateGridParts() {
            // 完成したガイドのリスト
            List<FrameworkElement> gridList = new List<FrameworkElement>();

            // 太線ガイドの作成
            gridList.Add(this.CreateGridPart(this.GridOffsetBase,
                        BaseLineWidth / this.Helper.Scale(1), this.GridBaseInterval));

            // 細線ガイドの作成
            gridList.Add(this.CreateGridPart(this.GridOffsetSmall,
                        SmallLineWidth / this.Helper.Scale(1), this.GridSmallInterval));

            // 座標ラベルを作成
            gridList.AddRange(this.CreateGridLabels(this.GridOffsetBase));

            // CreateGrid adds the children in this array order: thick lines, then thin lines, then
            // labels. With equal z-index, the labels are therefore drawn over both line sets.
            return gridList.ToArray();
        }

        // 線間隔の倍率で指定した値から1の間隔離れていないと補正する
        // 線間隔の値によっては、補正の値が線間隔で割ると余る小数の値も導き出す
        private static double GetOffset(double value, double lineInterval) {
            // A zero or negative coordinate is moved up by its remainder: -23 with interval 10
            // gives 3, and -23 + 3 = -20; a coordinate of 0 gives 0.
            if (value <= 0.0) {
                return -value % lineInterval;
            } else {
                // A positive coordinate is moved up to the next multiple: 23 gives 10 - 3 = 7,
                // reaching 30. A coordinate already on a multiple, such as 20, gives a full
                // interval, so the first line falls at 30.
                return lineInterval - (value % lineInterval);
            }
        }

        /// <summary>
        /// ガイド一種類分の要素を作成します。
        /// </summary>
        /// <param name="gridOffset">ガイドの起点を調整する補正値。</param>
        /// <param name="strokeThickness">線の太さ。</param>
        /// <param name="lineInterval">線を引く間隔。</param>
        /// <returns>作成されたガイドの要素。</returns>
        private Shapes.Path CreateGridPart(Point gridOffset, double strokeThickness, double lineInterval) {
            // Lines in both directions share one GeometryGroup, so a single Path with one stroke
            // draws a whole line set.
            GeometryGroup geometryGroup = new GeometryGroup();
            this.CreateHorizontalLines(geometryGroup, gridOffset.Y, lineInterval);
            this.CreateVerticalLines(geometryGroup, gridOffset.X, lineInterval);

            // The thickness passed in is already divided by Helper.Scale(1). The panel built by
            // DrawingBuilder is scaled by that same factor, so the lines show 1.0 and 0.5 units
            // wide at any zoom.
            Shapes.Path gridPath = new Shapes.Path() {
                Stroke = Brushes.Gray,            // 線の色は灰色で固定
                StrokeThickness = strokeThickness,
                Data = geometryGroup,
            };

            return gridPath;
        }

        /// <summary>
        /// 横向きのガイド線を作成します。
        /// </summary>
        /// <param name="geometryGroup">設定対象になるGometryのグループ。</param>
        /// <param name="topOffset">補正値。</param>
        /// <param name="lineInterval">間隔。</param>
        private void CreateHorizontalLines(GeometryGroup geometryGroup, double topOffset, double lineInterval) {
            double top, linePosY;
            // The loop counts from Top to Top + Height inclusive, and each line is then moved by
            // the offset. The last lines can therefore lie up to one interval past Top + Height,
            // and nothing here clips them.
            for(top = GridRect.Top; top <= GridRect.Height + GridRect.Top; top += lineInterval) {
                linePosY = top + topOffset;
                // Only Y goes through TransformY; the X ends are the view's left and right edges
                // as given.
                geometryGroup.Children.Add(
                    new LineGeometry(new Point(GridRect.Left, this.Helper.TransformY(linePosY)),
                    new Point(GridRect.Left + GridRect.Width, this.Helper.TransformY(linePosY)))
                );
            }
        }

        /// <summary>
        /// 縦向きのガイド線を作成します。
        /// </summary>
        /// <param name="geometryGroup">設定対象になるGometryのグループ。</param>
        /// <param name="leftOffset">補正値。</param>
        /// <param name="lineInterval">間隔。</param>
        private void CreateVerticalLines(GeometryGroup geometryGroup, double leftOffset, double lineInterval) {
            double left, linePosX;
            // This is the same count as the horizontal loop, using Left and Width. Line X
            // positions are used as is, and the two Y ends are Top and Top + Height after
            // TransformY.
            for (left = GridRect.Left; left <= GridRect.Width + GridRect.Left; left += lineInterval) {
                linePosX = left + leftOffset;
                geometryGroup.Children.Add(
                    new LineGeometry(new Point(linePosX, this.Helper.TransformY(GridRect.Top)),
                    new Point(linePosX, this.Helper.TransformY(GridRect.Top + GridRect.Height)))
                );
            }
        }

        /// <summary>
        /// ガイド上の座標を表す4つのラベルを作成します。
        /// </summary>
        /// <param name="gridOffset">ガイドの起点を調整するための補正値。</param>
        /// <returns>ガイド上の座標を表すラベル。</returns>
        private FrameworkElement[] CreateGridLabels(Point gridOffset) {
            // The thin-line interval serves as the minimum gap: a thick line closer than this to
            // the view's left or top edge gets no label. With metric units and Left 23 the first
            // line at 30 is 7 past the edge and is labelled; with Left 0 the line at 0 is not.
            double minimumInterval = this.GridSmallInterval;
            List<FrameworkElement> gridLabelList = new List<FrameworkElement>();
            double linePosX, gapX, topLine, linePosY, gapY;

            // X座標
            gapX = gridOffset.X;
            // X labels go along the view's top edge, one per thick vertical line far enough from
            // the left edge.
            for (topLine = GridRect.Left; topLine <= GridRect.Width + GridRect.Left; topLine += this.GridBaseInterval) {
                linePosX = topLine + gapX;
                // The label text is the position truncated toward zero by the int cast, so 30.0
                // shows as 30 and 2.5 would show as 2.
                if (linePosX - GridRect.Left > minimumInterval)
                    gridLabelList.Add(this.CreateGridLabel((int)linePosX, linePosX, GridRect.Top));
            }

            // Y座標
            gapY = gridOffset.Y;
            // Y labels go along the view's left edge, one per thick horizontal line, with the same
            // minimum-gap test against the top edge.
            for (topLine = GridRect.Top; topLine <= GridRect.Height + GridRect.Top; topLine += this.GridBaseInterval) {
                linePosY = topLine + gapY;
                if (linePosY - GridRect.Top > minimumInterval)
                    gridLabelList.Add(this.CreateGridLabel((int)linePosY, GridRect.Left, linePosY));
            }

            return gridLabelList.ToArray();
        }

        /// <summary>
        /// ガイド上の座標を表すラベルを作成します。
        /// </summary>
        /// <param name="digit">ラベルの値。</param>
        /// <param name="left">ラベルを配置するX位置。</param>
        /// <param name="top">ラベルを配置するY位置。</param>
        /// <returns>作成されたラベル。</returns>
        private FrameworkElement CreateGridLabel(int digit, double left, double top) {
            // Font size and left margin are divided by Helper.Scale(1) to cancel the panel's scale
            // transform. Labels therefore keep the size FontSizeConverter gives for 8 and a
            // one-unit gap at any zoom.
            TextBlock gridLabel = new TextBlock() {
                Inlines = { digit.ToString() },
                FontFamily = new FontFamily("Times New Roman"),
                FontSize = FontSizeConverter.ConvertFontSizeToWpfFormat(8) / this.Helper.Scale(1),
                FontStyle = FontStyles.Normal,
                FontWeight = FontWeights.Normal,
                FontStretch = FontStretches.Normal,
                Margin = new Thickness(1.0 / this.Helper.Scale(1), 0.0, 0.0, 0.0),
            };

            TextBlock.SetForeground(gridLabel, Brushes.Black);

            // The text is measured with the same family, style, weight, stretch and size as the
            // TextBlock, so the measured height matches the label as drawn.
            Size textSize = this.Helper.MeasureString(
                gridLabel.Text, gridLabel.FontSize,
                new Typeface(gridLabel.FontFamily, gridLabel.FontStyle, gridLabel.FontWeight, gridLabel.FontStretch)
            );

            Canvas.SetLeft(gridLabel, left);
            // Subtracting the measured height puts the label's bottom edge at the transformed Y of
            // its line, so the text sits just above that line on the panel.
            Canvas.SetTop(gridLabel, this.Helper.TransformY(top) - textSize.Height);

            return gridLabel;
        }

        /// <summary>
        /// ガイドの基本線を引く間隔を計算します。
        /// </summary>
        /// <returns>基本線の間隔。</returns>
        private double CalculateGridBaseInterval() {
            // Metric drawings get thick lines every 10 units; every other unit type gets them
            // every 1 unit.
            if (this.DrawingRegion.UnitType == DrawingUnitType.Metric) {
                return 10.0;
            } else {
                return 1.0;
            }
        }

        /// <summary>
        /// ガイドの補助線を引く間隔を計算します。
        /// </summary>
        /// <param name="baseInterval">基本線を引く間隔。</param>
        /// <returns>補助線の間隔。</returns>
        private double CalculateGridSmallInterval(double baseInterval) {
            // Inches split the thick interval into eighths and every other unit into fifths:
            // metric gives 10 / 5 = 2, inches 1 / 8 = 0.125, and any other unit 1 / 5 = 0.2.
            if (this.DrawingRegion.UnitType == DrawingUnitType.Inches) {
                return baseInterval / 8.0;
            } else {
                return baseInterval / 5.0;
            }
        }
        
    }
}
