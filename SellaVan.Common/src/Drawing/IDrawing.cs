/*
 * A named drawing that collects shapes, which are added one at a time.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Drawing
{
    public interface IDrawing
    {
        string Name { get; }
        IEnumerable<IDrawingShape> Shapes { get; }
        void AddShape(IDrawingShape shape);
    }
}
