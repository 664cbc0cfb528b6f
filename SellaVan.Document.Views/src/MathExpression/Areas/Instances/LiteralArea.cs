/*
 * Base for text-holding areas. It owns a LiteralAreaViewC as Content and keeps the text in a
 * field, pushing each change to the view. It also maps an x coordinate to a character index. Every
 * Text assignment also recomputes whether the view may show subscripts.
 */
using SellaVan.Common.Look;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using System.Windows.Documents;
using System;
using SellaVan.Document.Views.Regions.MathExpression.Helpers;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    public abstract class LiteralArea : Area, ILiteralArea
    {
        protected LiteralAreaViewC TextControl { get; set; }

        private string text = String.Empty;

        /// <summary>
        /// False while the parent is a StringArea; it is re-read on each SetText, so the flag
        /// follows the current parent.
        /// </summary>
        private bool IsSupportSubscript
        {
            get { return !(this.Parent is StringArea); }
        }

        protected LiteralArea(IMathExpressionAreas expression) : base(expression)
        {
            TextControl = new LiteralAreaViewC(this);
            this.Content = TextControl;
            Text = String.Empty;

            MathExpressionDecoration.Decorate(TextControl.TextBlock, ((IRegionLook)expression).Look);
        }

        public string Text
        {
            get { return this.text; }
            set { this.SetText(value); }
        }

        private void SetText(string value)
        {
            this.text = value;
            TextControl.IsSupportSubscript = IsSupportSubscript;
            TextControl.LiteralText = this.text;
        }

        /// <summary>
        /// Walks the TextBlock's insertion positions left to right, tracking the right edge of the
        /// last character passed. Example: characters end at 10 and 20 and x = 12. The second
        /// character has Right 20 &gt; 12, and 12 - 10 = 2 &lt; 20 - 12 = 8, so it returns
        /// textIndex - 1 = 0. With x = 18 it returns 1.
        /// </summary>
        public int GetIndexAtPoint(double xCoordinate)
        {
            TextPointer cursor = TextControl.TextBlock.ContentStart;
            double leftPos = 0;
            int textIndex = 0;
            var charRect = new System.Windows.Rect();
            while (cursor != null)
            {
                if (cursor.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.Text)
                {
                    charRect = cursor.GetCharacterRect(LogicalDirection.Forward);
                    if (charRect.Right > xCoordinate)
                    {
                        return (xCoordinate - leftPos < charRect.Right - xCoordinate) ? textIndex - 1 : textIndex;
                    }
                    leftPos = charRect.Right;
                    textIndex++;
                }
                cursor = cursor.GetNextInsertionPosition(LogicalDirection.Forward);
            }
            // Reached when x lies right of every character; the distance to the last edge is
            // weighed against ContentEnd's rect, giving Text.Length - 1 or Text.Length.
            charRect = TextControl.TextBlock.ContentEnd.GetCharacterRect(LogicalDirection.Forward);
            return xCoordinate - leftPos < charRect.Right - xCoordinate ? Text.Length - 1 : Text.Length;
        }
    }
}
