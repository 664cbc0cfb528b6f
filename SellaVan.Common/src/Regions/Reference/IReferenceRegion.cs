/*
 * A region container that refers to a block through a file Uri and a block id, together with a
 * relative flag, a desired height and an existence flag. SetBlock takes an IBlockRegion, and Block
 * exposes an IBlockRegion. UpdateDisplayedFileName takes a canvas path string, of the same type as
 * the CanvasPath property.
 */
using SellaVan.Common.Surface;
using System;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Calculator;

namespace SellaVan.Common.Regions.Reference
{
    public interface IReferenceRegion : IStaticRegionContainer, ICalculationIsNecessary
    {
        string CanvasPath { get; }
        IBlockRegion Block { get; }
        Boolean IsRelative { get; set; }
        Uri FileName { get; set; }
        string BlockId { get; set; }
        double DesiredHeight { get; set; }

        void UpdateDisplayedFileName(string canvasPath);
        void SetBlock(IBlockRegion blockRegion);
        Boolean ReferenceExists { get; set; }
    }
}
