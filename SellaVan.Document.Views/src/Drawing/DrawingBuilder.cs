/*
 * Turns a drawing region into a WPF Canvas that holds its guide grid and its shapes. BuildDrawing
 * creates the canvas, sized and transformed from the viewport, and lets GridBuilder add the grid.
 * It then adds one element per shape in the order of the shape list, choosing a builder by the
 * shape's interface type. The grid goes in first, so shapes are drawn over it. The helper made
 * here is shared by all shape builders, while GridBuilder makes its own from the same region.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using SellaVan.Common.Drawing;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Regions;
using SellaVan.Document.Views.Regions.Drawing.Builder;
using SellaVan.Document.Views.Regions.Drawing.ShapeBuilders;

namespace SellaVan.Document.Views.Regions.Drawing {
    /// <summary>
    /// 図面クラスのインスタンスに描かれた図形から、UIを持った図面オブジェクトを構築します。
    /// </summary>
    public class DrawingBuilder {
        /// <summary>
        /// 図面の描画機能を提供するヘルパークラスのインスタンスを取得します。
        /// </summary>
        internal DrawingHelper Helper { get; private set; }
        /// <summary>
        /// 図面データを取得します。
        /// </summary>
        public IDrawingRegion DrawingRegion { get; private set; }

        /// <summary>
        /// ビルダーのインスタンスを初期化します。
        /// </summary>
        /// <param name="drawingRegion">図面データ。</param>
        public DrawingBuilder(IDrawingRegion drawingRegion) {
            this.DrawingRegion = drawingRegion;
            this.Helper = new DrawingHelper(drawingRegion);
        }

        /// <summary>
        /// 図面を構築します。
        /// </summary>
        /// <returns>構築された図面のパネル。</returns>
        public FrameworkElement BuildDrawing() {
            // 図面のパネル
            var drawingPanel = this.NewDrawing();

            // ガイドグリッドを描画
            new GridBuilder(this.DrawingRegion).CreateGrid(drawingPanel);

            // 図形を描画
            // ここで作った図形は、このままパネルに表示され、再利用されないため、キャッシュ設定は不要
            foreach (var shape in this.DrawingRegion.Drawing.Shapes) {
                // Later shapes in the list are drawn over earlier ones. An unsupported shape type
                // throws out of BuildDrawing, and the partly built panel is not returned.
                drawingPanel.Children.Add(this.GetShapeBuilder(shape).Get());
            }

            return drawingPanel;
        }

        /// <summary>
        /// 図面の基幹になるパネルを作成します。
        /// </summary>
        /// <returns>作成されたパネル。</returns>
        private Panel NewDrawing() {
            // Width and height are the view size times the scale. The transform first shifts by
            // -Left in X and +Top in Y, then scales, so the shift is in drawing units: with Left
            // 23 and scale 2, x 23 ends at 0 and x 30 at 14.
            var canvas = new Canvas() {
                Height = this.Helper.Scale(this.DrawingRegion.Viewport.View.Height),
                Width = this.Helper.Scale(this.DrawingRegion.Viewport.View.Width),
                RenderTransform = new TransformGroup() {
                    Children = {
                        new TranslateTransform(-this.DrawingRegion.Viewport.View.Left, this.DrawingRegion.Viewport.View.Top),
                        new ScaleTransform(this.Helper.Scale(1), this.Helper.Scale(1))
                    }
                }
            };

            return canvas;
        }

        /// <summary>
        /// 図形データにあわせた図形ビルダーを取得します。
        /// </summary>
        /// <param name="shape">図形データ。</param>
        /// <returns>対応する図形ビルダー。</returns>
        private IShapeBuilder GetShapeBuilder(IDrawingShape shape) {
            // The checks run in this order and the first match wins, so a shape implementing more
            // than one of these interfaces gets the builder listed first.
            if (shape is ILine) {
                return new LineBuilder((ILine)shape, this.Helper);
            } else if (shape is IRectangle) {
                return new RectangleBuilder((IRectangle)shape, this.Helper);
            } else if (shape is IEllipse) {
                return new EllipseBuilder((IEllipse)shape, this.Helper);
            } else if (shape is IArc) {
                return new ArcBuilder((IArc)shape, this.Helper);
            } else if (shape is IText) {
                return new TextBuilder((IText)shape, this.Helper);
            }

            // Any shape implementing none of the five interfaces, null included, reaches this
            // throw.
            throw new ArgumentException("Invalid shape type");
        }

    }
}
