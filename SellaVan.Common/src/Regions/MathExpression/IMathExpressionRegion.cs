using System;
using System.Windows;
using SellaVan.Common.Calculator;
using SellaVan.Common.Look;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.Messages;

namespace SellaVan.Common.Regions.MathExpression
{
    /// <summary>
    /// Defines the math expression region interface.
    /// Format:
    /// # Exp <Where> <Result> <ResultStatus> <ResultFormat>?
    /// ? <Formula>
    /// where: <Result> is CDF-expression
    ///        <ResultStatus> is any combination of P,U,I,R
    ///        Where <P printable> <U Unlocked> <I input> <R locked> are ResultStatus flags
    ///        <ResultFormat> may be one of the following: F, O, B, X 
    ///        Where <F Floating Point> <O Ordinary Format> <B Binary Format> <X Hexacimal Format> are ResultFormat flags
    /// </summary>
    public interface IMathExpressionRegion : IRegion, IRegionModel, IRegionLook, IErrorHighlighting, IWarningHighlighting, ICalculationIsNecessary, IModifiableRegion
    {
        IEditingLineToken EditingLine { get; }

        IMathToken Result { get; set; }
        IResultFormat ResultFormat { get; set; }

        ILinearContainerToken TokenContainer { get; }

        ITokenBuilder Create { get; }

        IMathToken GetTokenById(Guid id);
        IMathToken GetTokenAtLocation(Point location, out bool infixPosition);

        Uri Hyperlink { get; set; }
        bool IsRelativeHyperlink { get; set; }

        bool MatrixesLikeTables { get; set; }

        void UpdateTokensProperties();
    }
}
