using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Factories;
using SellaVan.Common.Look;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Regions.Image;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Regions.VariableDefinition;

namespace SellaVan.Common.Regions
{
    /// <summary>
    /// Defines factory methods for regions.
    /// </summary>
    public interface IRegionFactory : IFactory
    {
        /// <summary>
        /// Provides instance of BlockRegion class.
        /// </summary>
        IBlockRegion BlockRegion();
        IBlockContainerRegion BlockContainerRegion();

        /// <summary>
        /// Provides instance of CrossCursorRegion class.
        /// </summary>
        ICrossCursorRegion CrossCursorRegion();

        /// <summary>
        /// Provides instance of DocumentRegion class.
        /// </summary>
        IDocumentRegion DocumentRegion(IDocumentEntity documentEntity);
        ICanvasContainerRegion CanvasContainerRegion();

        /// <summary>
        /// Provides instance of DrawingBeginRegion class.
        /// </summary>
        IDrawingBeginRegion DrawingBeginRegion(IMathExpressionRegion drawingName);

        IDrawingEndRegion DrawingEndRegion();

        /// <summary>
        /// Provides instance of DrawingRegion class.
        /// </summary>
        IDrawingRegion DrawingRegion();

        /// <summary>
        /// Provides instance of ImageRegion class.
        /// </summary>
        IImageRegion ImageRegion();

        /// <summary>
        /// Provides instance of ControlContainerRegion class.
        /// </summary>
        IMathControlContainerRegion ControlContainerRegion(IMathExpressionRegion variable, IMathControlRegion innerControl);

        /// <summary>
        /// Provides instance of CheckBoxRegion class.
        /// </summary>
        ICheckBoxRegion CheckBoxRegion(IDocumentTranslation documentTranslation);

        /// <summary>
        /// Provides instance of ListBoxRegion class.
        /// </summary>
        IListBoxRegion ListBoxRegion(IDocumentTranslation documentTranslation);

        /// <summary>
        /// Provides instance of RadioButtonGroupRegion class.
        /// </summary>
        IRadioButtonGroupRegion RadioButtonGroupRegion(IDocumentTranslation documentTranslation);

        /// <summary>
        /// Provides instance of TextBoxRegion class.
        /// </summary>
        ITextBoxRegion TextBoxRegion(IDocumentTranslation documentTranslation);

        /// <summary>
        /// Provides instance of MathExpressionRegion class.
        /// </summary>
        IMathExpressionRegion MathExpressionRegion();

        /// <summary>
        /// Provides instance of ElseIfRegion class.
        /// </summary>
        IElseIfRegion ElseIfRegion(IMathExpressionRegion condition);

        /// <summary>
        /// Provides instance of ElseRegion class.
        /// </summary>
        IElseRegion ElseRegion();

        /// <summary>
        /// Provides instance of EndIfRegion class.
        /// </summary>
        IEndIfRegion EndIfRegion();

        /// <summary>
        /// Provides instance of ExitForRegion class.
        /// </summary>
        IExitForRegion ExitForRegion();

        /// <summary>
        /// Provides instance of ForRegion class.
        /// </summary>
        IForRegion ForRegion(IMathExpressionRegion counter, IMathExpressionRegion start, IMathExpressionRegion end, IMathExpressionRegion step);

        /// <summary>
        /// Provides instance of WhileRegion class.
        /// </summary>
        IWhileRegion WhileRegion(IMathExpressionRegion condition);

        /// <summary>
        /// Provides instance of IfRegion class.
        /// </summary>
        IIfRegion IfRegion(IMathExpressionRegion condition);

        /// <summary>
        /// Provides instance of IfWithAssignmentRegion class.
        /// </summary>
        IIfWithAssignmentRegion IfWithAssignmentRegion(IMathExpressionRegion variable, IMathExpressionRegion condition);

        /// <summary>
        /// Provides instance of NextRegion class.
        /// </summary>
        INextRegion NextRegion();

        /// <summary>
        /// Provides instance of TextRegion class.
        /// </summary>
        ITextRegion TextRegion(IDocumentTranslation documentTranslation);

        /// <summary>
        /// Provides instance of TextRegion class.
        /// </summary>
        ITextRegion TextRegion(IDocumentTranslation documentTranslation, ILook initialLook);

        /// <summary>
        /// Provides instance of PageBreakRegion class.
        /// </summary>
        IPageBreak PageBreak();

        /// <summary>
        /// Provides instance of ReferenceRegion class.
        /// </summary>
        IReferenceRegion ReferenceRegion(string canvasPath);

        /// <summary>
        /// Provides instance of VariableDefinitionRegion class.
        /// </summary>
        IVariableDefinitionRegion DefineVariableRegion(IMathExpressionRegion variable);

        /// <summary>
        /// Provides instance of RegionGroup class.
        /// </summary>
        IRegionGroup RegionGroup(System.Collections.Generic.IEnumerable<IRegion> regions, System.Collections.Generic.IEnumerable<IRegionGroup> groups);
    }
}
