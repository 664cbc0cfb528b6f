/*
 * Builds the Insert menu's actions. Every method returns a newly constructed action, so callers
 * get a separate object per request and nothing is shared between calls. Only InsertHyperlink
 * forwards arguments; the other actions read what they need from the application when Do runs.
 */
using System;
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Actions.Interfaces.Menu.Insert;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Factories;
using SellaVan.Common.Utils;

namespace SellaVan.UserActions.Actions.Menu.Insert
{
    [Factory(typeof(IInsertMenuActionFactory))]
    internal class InsertMenuActionFactory : IInsertMenuActionFactory
    {
        public IInsertDrawingAction InsertDrawing()
        {
            return new InsertDrawingAction();
        }

		public IInsertCheckBoxAction InsertCheckBox()
		{
			return new InsertCheckBoxAction();
		}

		public IInsertListBoxAction InsertListBox()
		{
			return new InsertListBoxAction();
		}

		public IInsertRadioButtonGroupAction InsertRadioButtonGroup()
		{
			return new InsertRadioButtonGroupAction();
		}

		public IInsertTextBoxAction InsertTextBox()
		{
			return new InsertTextBoxAction();
		}


		public IInsertArrayAction InsertArray()
		{
			return new InsertArrayAction();
		}

        public IInsertReferencesAction InsertReferences()
        {
            return new InsertReferencesAction();
        }

        public IInsertPictureAction InsertPicture()
        {
            return new InsertPictureAction();
        }

        /// <summary>
        /// The link and its relative flag are passed through unchanged to the action, which later
        /// hands them to the dialog's view model.
        /// </summary>
        public IInsertHyperlinkAction InsertHyperlink(Uri hyperlink, bool isRelative)
        {
            return new InsertHyperlinkAction(hyperlink, isRelative);
        }
    }
}
