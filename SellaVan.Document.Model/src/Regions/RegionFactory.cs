using System.Collections.Generic;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Drawing;
using SellaVan.Common.Factories;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;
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
using SellaVan.Common.Utils;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Model.Regions.Block;
using SellaVan.Document.Model.Regions.CrossCursor;
using SellaVan.Document.Model.Regions.Document;
using SellaVan.Document.Model.Regions.Drawing;
using SellaVan.Document.Model.Regions.Image;
using SellaVan.Document.Model.Regions.MathControl;
using SellaVan.Document.Model.Regions.MathControl.Instances;
using SellaVan.Document.Model.Regions.MathExpression;
using SellaVan.Document.Model.Regions.MathProgramming.Instances;
using SellaVan.Document.Model.Regions.MathText;
using SellaVan.Document.Model.Regions.PageBreak;
using SellaVan.Document.Model.Regions.Reference;
using SellaVan.Document.Model.Regions.VariableDefinition;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Model.Regions {

    /// <summary>
    /// A factory that creates the document regions.
    /// </summary>
    [Factory(typeof(IRegionFactory))]
    internal class RegionFactory : IRegionFactory {


        #region IRegionFactory Members

        /// <summary>
        /// Create new block-region.
        /// </summary>
        /// <returns>New block-region object.</returns>
        public IBlockRegion BlockRegion() {
            var blockRegion = new BlockRegion();
            blockRegion.Initialize();
            return blockRegion;
        }

        /// <summary>
        /// Create new block container region.
        /// </summary>
        /// <returns>New block container region object.</returns>
        public IBlockContainerRegion BlockContainerRegion() {
            var blockContainerRegion = new BlockContainerRegion();
            ((IRegionView)blockContainerRegion.Content).Initialize(blockContainerRegion);
            return blockContainerRegion;
        }

        /// <summary>
        /// Create new cross-cursor region.
        /// </summary>
        /// <returns>New cross-cursor region object.</returns>
        public ICrossCursorRegion CrossCursorRegion() {
            var crossCursorRegion = new CrossCursorRegion();
            ((IRegionView)crossCursorRegion.Content).Initialize(crossCursorRegion);
            return crossCursorRegion;
        }

        /// <summary>
        /// Create new document region.
        /// </summary>
        /// <param name="documentEntity">Document to be attached to the region.</param>
        /// <returns>New document region object.</returns>
        public IDocumentRegion DocumentRegion(IDocumentEntity documentEntity) {
            var documentRegion = new DocumentRegion(documentEntity);
            ((IRegionView)documentRegion.Content).Initialize(documentRegion);
            return documentRegion;
        }

        /// <summary>
        /// Create new canvas container region.
        /// </summary>
        /// <returns>New canvas container region object.</returns>
        public ICanvasContainerRegion CanvasContainerRegion() {
            var canvasContainerRegion = new CanvasContainerRegion();
            ((IRegionView)canvasContainerRegion.Content).Initialize(canvasContainerRegion);
            return canvasContainerRegion;
        }

        /// <summary>
        /// Create new drawing-name region.
        /// </summary>
        /// <param name="drawingName">Name of drawing.</param>
        /// <returns>New drawing-begin region object.</returns>
        public IDrawingBeginRegion DrawingBeginRegion(IMathExpressionRegion drawingName) {
            var drawingNameRegion = new DrawingBeginRegion(drawingName);
            ((IRegionView)drawingNameRegion.Content).Initialize(drawingNameRegion);
            return drawingNameRegion;
        }

        /// <summary>
        /// Create new end-drawing region.
        /// </summary>
        /// <returns>New end-drawing region object.</returns>
        public IDrawingEndRegion DrawingEndRegion() {
            var drawingEndRegion = new DrawingEndRegion();
            ((IRegionView)drawingEndRegion.Content).Initialize(drawingEndRegion);
            return drawingEndRegion;
        }

        /// <summary>
        /// Create new drawing region.
        /// </summary>
        /// <returns>New drawing region object.</returns>
        public IDrawingRegion DrawingRegion() {
            var drawingRegion = new DrawingRegion();
            ((IRegionView)drawingRegion.Content).Initialize(drawingRegion);
            return drawingRegion;
        }

        /// <summary>
        /// Create new image region.
        /// </summary>
        /// <returns>New image region object.</returns>
        public IImageRegion ImageRegion() {
            var imageRegion = new ImageRegion();
            ((IRegionView)imageRegion.Content).Initialize(imageRegion);
            return imageRegion;
        }

        /// <summary>
        /// Create new math-control-container region.
        /// </summary>
        /// <param name="variable">Variable of the control.</param>
        /// <param name="innerControl">Inner control of this control.</param>
        /// <returns>New math-control-container region object.</returns>
        public IMathControlContainerRegion ControlContainerRegion(IMathExpressionRegion variable, IMathControlRegion innerControl) {
            var controlContainerRegion = new ControlContainerRegion(variable, innerControl);
            ((IRegionView)controlContainerRegion.Content).Initialize(controlContainerRegion);
            return controlContainerRegion;
        }
        
        /// <summary>
        /// Create new check-box region.
        /// </summary>
        /// <param name="documentTranslation">Document translation object.</param>
        /// <returns>New check-box region object.</returns>
        public ICheckBoxRegion CheckBoxRegion(IDocumentTranslation documentTranslation) {
            var checkBoxRegion = new CheckBoxRegion(documentTranslation);
            ((IRegionView)checkBoxRegion.Content).Initialize(checkBoxRegion);
            return checkBoxRegion;
        }

        /// <summary>
        /// Create new list-box region.
        /// </summary>
        /// <param name="documentTranslation">Document translation object.</param>
        /// <returns>New list-box region object.</returns>
        public IListBoxRegion ListBoxRegion(IDocumentTranslation documentTranslation) {
            var listBoxRegion = new ListBoxRegion(documentTranslation);
            ((IRegionView)listBoxRegion.Content).Initialize(listBoxRegion);
            return listBoxRegion;
        }

        /// <summary>
        /// Create new radio-button-group region.
        /// </summary>
        /// <param name="documentTranslation">Document translation object.</param>
        /// <returns>New radio-button-group region object.</returns>
        public IRadioButtonGroupRegion RadioButtonGroupRegion(IDocumentTranslation documentTranslation) {
            var radioButtonGroupRegion = new RadioButtonGroupRegion(documentTranslation);
            ((IRegionView)radioButtonGroupRegion.Content).Initialize(radioButtonGroupRegion);
            return radioButtonGroupRegion;
        }

        /// <summary>
        /// Create new text-box region.
        /// </summary>
        /// <param name="documentTranslation">Document translation object.</param>
        /// <returns>New text-box region object.</returns>
        public ITextBoxRegion TextBoxRegion(IDocumentTranslation documentTranslation) {
            var textBoxRegion = new TextBoxRegion(documentTranslation);
            ((IRegionView)textBoxRegion.Content).Initialize(textBoxRegion);
            return textBoxRegion;
        }

        /// <summary>
        /// Create new math-expression region.
        /// </summary>
        /// <returns>New math-expression region object.</returns>
        public IMathExpressionRegion MathExpressionRegion() {
            var mathExpressionRegion = new MathExpressionRegion();
            return mathExpressionRegion;
        }

        /// <summary>
        /// Create new else-if region.
        /// </summary>
        /// <param name="condition">Condition for executing the block attached to this region.</param>
        /// <returns>New else-if region object.</returns>
        public IElseIfRegion ElseIfRegion(IMathExpressionRegion condition) {
            var elseIfRegion = new ElseIfRegion(condition);
            return elseIfRegion;
        }

        /// <summary>
        /// Create new else region.
        /// </summary>
        /// <returns>New else region object.</returns>
        public IElseRegion ElseRegion() {
            var elseRegion = new ElseRegion();
            return elseRegion;
        }

        /// <summary>
        /// Create new end-if region.
        /// </summary>
        /// <returns>New end-if region object.</returns>
        public IEndIfRegion EndIfRegion() {
            var endIfRegion = new EndIfRegion();
            return endIfRegion;
        }

        /// <summary>
        /// Create new exit-for region.
        /// </summary>
        /// <returns>New exit-for region object.</returns>
        public IExitForRegion ExitForRegion() {
            var exitForRegion = new ExitForRegion();
            return exitForRegion;
        }

        /// <summary>
        /// Create new for region.
        /// </summary>
        /// <param name="counter">Counter variable.</param>
        /// <param name="start">Start value of counter.</param>
        /// <param name="end">End value of counter.</param>
        /// <param name="step">Step in increasing counter.</param>
        /// <returns>New for region object.</returns>
        public IForRegion ForRegion(IMathExpressionRegion counter, IMathExpressionRegion start, IMathExpressionRegion end, IMathExpressionRegion step) {
            var forRegion = new ForRegion(counter, start, end, step);
            return forRegion;
        }

        /// <summary>
        /// Create new while region.
        /// </summary>
        /// <param name="condition">Condition for executing the contents of this block.</param>
        /// <returns>New while region object.</returns>
        public IWhileRegion WhileRegion(IMathExpressionRegion condition) {
            var whileRegion = new WhileRegion(condition);
            return whileRegion;
        }

        /// <summary>
        /// Create new if region.
        /// </summary>
        /// <param name="condition">Condition for executing the block attached to this region.</param>
        /// <returns>New if region object.</returns>
        public IIfRegion IfRegion(IMathExpressionRegion condition) {
            var ifRegion = new IfRegion(condition);
            return ifRegion;
        }

        /// <summary>
        /// Create new if with assignment region.
        /// </summary>
        /// <param name="variable">Variable to be assigned the condition as its value when the block attached to the region is executed.</param>
        /// <param name="condition">Condition to be assigned to the variable when the block attached to the region is executed.</param>
        /// <returns>New if with assignment region object.</returns>
        public IIfWithAssignmentRegion IfWithAssignmentRegion(IMathExpressionRegion variable, IMathExpressionRegion condition) {
            var ifWithAssignmentRegion = new IfWithAssignmentRegion(variable, condition);
            return ifWithAssignmentRegion;
        }

        /// <summary>
        /// Create new next region.
        /// </summary>
        /// <returns>New next region object.</returns>
        public INextRegion NextRegion() {
            var nextRegion = new NextRegion();
            return nextRegion;
        }

        /// <summary>
        /// Create new text region.
        /// </summary>
        /// <param name="documentTranslation">Document translation object.</param>
        /// <returns>New text region object.</returns>
        public ITextRegion TextRegion(IDocumentTranslation documentTranslation) {
            var textRegion = new TextRegion(documentTranslation, null);
            ((IRegionView)textRegion.Content).Initialize(textRegion);
            return textRegion;
        }

        /// <summary>
        /// Create new text region.
        /// </summary>
        /// <param name="documentTranslation">Document translation object.</param>
        /// <param name="initialLook">Initial look of the text region.</param>
        /// <returns>New text region object.</returns>
        public ITextRegion TextRegion(IDocumentTranslation documentTranslation, ILook initialLook) {
            var textRegion = new TextRegion(documentTranslation, initialLook);
            ((IRegionView)textRegion.Content).Initialize(textRegion);
            return textRegion;
        }

        /// <summary>
        /// Create new page-break region.
        /// </summary>
        /// <returns>New page-break region object.</returns>
        public IPageBreak PageBreak() {
            var pageBreakRegion = new PageBreakRegion();
            return pageBreakRegion;
        }

        /// <summary>
        /// Create new reference region.
        /// </summary>
        /// <param name="canvasPath">Path of the document that the reference refers to.</param>
        /// <returns>New reference region object.</returns>
        public IReferenceRegion ReferenceRegion(string canvasPath) {
            var referenceRegion = new ReferenceRegion(canvasPath);
            return referenceRegion;
        }

        /// <summary>
        /// Create new variable-definition region.
        /// </summary>
        /// <param name="variable">The variable being defined.</param>
        /// <returns>New variable-definition region object.</returns>
        public IVariableDefinitionRegion DefineVariableRegion(IMathExpressionRegion variable) {
            var variableDefinitionRegion = new VariableDefinitionRegion(variable);
            return variableDefinitionRegion;
        }

        /// <summary>
        /// Create new region group.
        /// </summary>
        /// <param name="regions">Collection of regions to attach as child regions.</param>
        /// <param name="groups">Collection of region groups to attach as child region groups.</param>
        /// <returns>New region group object.</returns>
        public IRegionGroup RegionGroup(IEnumerable<IRegion> regions, IEnumerable<IRegionGroup> groups) {
            var regionGroup = new RegionGroup(regions, groups);
            return regionGroup;
        }

        #endregion
    }
}
