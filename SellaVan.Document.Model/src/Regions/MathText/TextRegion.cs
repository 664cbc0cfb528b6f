/*
 * Rich-text region whose FlowDocument is kept per document language through IDocumentTranslation,
 * keyed by LocalId. After an edit session (focus gained, text changed, focus lost) it writes the
 * document into the current translation, and when the translation changes it replaces the document
 * with the stored one. Register and Unregister switch all four subscriptions together, and a flag
 * keeps repeated calls from subscribing twice. Editing and clipboard commands pass straight to the
 * view.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Selection;
using SellaVan.Common.Utils.TranslationAdapters;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Views.Regions.TextRegion;

namespace SellaVan.Document.Model.Regions.MathText
{
	[Deletable, Selectable]
	internal class TextRegion:
		MathRegion<TextRegionView>, ITextRegion
	{
		private readonly IDocumentTranslation documentTranslation;
		
		private bool isSubscribed;
		private bool textChanged;
		
		#region Constructors

		public TextRegion(IDocumentTranslation documentTranslation, ILook initialLook = null)
		{
			// Fonts from the initial look are copied onto the view before the TextLook is built.
			if (initialLook != null)
			{
				InitContent(initialLook);
			}
			
			this.documentTranslation = documentTranslation;
			
			Look = new TextLook(this, documentTranslation);

			Register();
		}
		
		#endregion

		#region Properties

		public FlowDocument Document
		{
			get { return Content.Document; }
			set { Content.Document = value; }
		}
		
		public TextPointer CaretPosition
		{
			get
			{
				return Content.CaretPosition;
			}
			set
			{
				Content.CaretPosition = value;
			}
		}

		public TextSelection Selection
		{
			get
			{
				return Content.Selection;
			}
		}
		
		public Hyperlink SelectedHyperlink
		{
			get
			{
				TextPointer position = CaretPosition;
				// With a selection it looks one insertion position past the selection start,
				// otherwise at the caret.
				if (!Selection.IsEmpty)
				{
					position = Selection.Start.GetNextInsertionPosition(LogicalDirection.Forward);
				}
				
				return GetSelectedHyperlink(position);
			}
		}
		
		#endregion

		#region Methods

		#region Interface

		#region ITextRegion

		public void InitializeText(string text)
		{
			if (text != null)
			{
				// BeginChange and EndChange group the insertion into one change block.
				Content.BeginChange();
				// DocumentStart is the start of the whole document, so the text goes in front of
				// any existing content.
				this.Document.ContentStart.DocumentStart.InsertTextInRun(text);
				Content.EndChange();
			}
		}
		
		public void Insert(char ch)
		{
			// Get the current direction of the caret
			LogicalDirection direction = CaretPosition.LogicalDirection;
			
			// Insert the symbol
			CaretPosition.InsertTextInRun(ch.ToString());
			// A pointer with backward direction stays in front of the inserted text, so it has to
			// be moved past the symbol by hand.
			if (direction != LogicalDirection.Forward)
			{
				// Move the caret after the symbol
				CaretPosition = CaretPosition.GetPositionAtOffset(1, LogicalDirection.Forward);
			}
		}

		public void CopySelection()
		{
			Content.Copy();
		}

		public void CutSelection()
		{
			Content.Cut();
		}

		public void PasteSelection()
		{
			Content.Paste();
		}
		
		public void Undo()
		{
			Content.Undo();
		}

		public void Redo()
		{
			Content.Redo();
		}

		public void ToggleSelectionSuperscript()
		{
			// Toggles the current look's state, so calling it twice restores the original.
			Look.Superscript = !Look.Superscript;
		}

		public void ToggleSelectionSubscript()
		{
			Look.Subscript = !Look.Subscript;
		}
		
		public void ResizeToWidth()
		{
			Content.RecalculateSize();
		}

		public ILook Look { get; private set; }

		#endregion
		
		#endregion
		
		public void SelectAll()
		{
			Content.Selection.Select(Content.Document.ContentStart, Content.Document.ContentEnd);
		}

		public void Register()
		{
			if (!isSubscribed)
			{
				documentTranslation.TranslationChanged += OnTranslationChanged;
				Content.TextChanged += ContentTextChanged;
				Content.GotFocus += ContentGotFocus;
				Content.LostFocus += ContentLostFocus;
				
				isSubscribed = true;
			}
		}
		
		public void Unregister()
		{
			if (isSubscribed)
			{
				documentTranslation.TranslationChanged -= OnTranslationChanged;
				Content.TextChanged -= ContentTextChanged;
				Content.GotFocus -= ContentGotFocus;
				Content.LostFocus -= ContentLostFocus;
				
				isSubscribed = false;
			}
		}
		
		#region Helper methods
		
		/// <summary>
		/// Only a Hyperlink that directly holds the Run is found, so text inside a nested inline
		/// such as Bold within a hyperlink gives null.
		/// </summary>
		private static Hyperlink GetSelectedHyperlink(TextPointer position)
		{
			if (position == null)
			{
				return null;
			}
			
			DependencyObject parent = position.Parent;
			if (parent is Run && ((Run) parent).Parent is Hyperlink)
			{
				return ((Run) parent).Parent as Hyperlink;
			}
			
			return null;
		}
		
		private void InitContent(ILook initialLook)
		{
			Content.FontFamily = initialLook.FontFamily;
			Content.FontSize = initialLook.FontSize;
			Content.FontStretch = initialLook.FontStretch;
			Content.FontStyle = initialLook.FontStyle;
			Content.FontWeight = initialLook.FontWeight;
		}
		
		private void ContentTextChanged(object sender, TextChangedEventArgs e)
		{
			textChanged = true;
		}

		private void ContentGotFocus(object sender, System.Windows.RoutedEventArgs e)
		{
			// Resetting on focus means only edits made during this focus session cause a
			// write-back.
			textChanged = false;
		}

		private void ContentLostFocus(object sender, System.Windows.RoutedEventArgs e)
		{
			if (textChanged)
			{
				// Unchanged text is not written back, so merely visiting the region leaves the
				// stored translation as it was.
				FlowDocumentAdapter.SetTranslation(documentTranslation, LocalId, Document);
			}
		}

		private void OnTranslationChanged(object sender, DocumentStandardChangedEventArgs e)
		{
			// Replaces the whole document with the stored version for the new language, keyed by
			// this region's LocalId.
			Document = FlowDocumentAdapter.GetTranslation(documentTranslation, LocalId, Document);
		}
		
		#endregion
		
		#endregion
	}
}
