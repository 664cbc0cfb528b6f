/*
 * Pairs a group name with a list of document standards. The no-standard and single-standard
 * constructors both route to the sequence constructor.
 */
namespace SellaVan.Model.Document
{
	using System.Collections.Generic;
	using SellaVan.Common.Document;
	using SellaVan.Common.Document.Translations;

	internal class TranslationGroup :ITranslationGroup
	{
		#region ITranslationGroup Members

		public string GroupName { get; set; }

		public List<DocumentStandard> DocumentStandards { get; set; }

		IEnumerable<DocumentStandard> ITranslationGroup.DocumentStandards
		{
			get { return this.DocumentStandards; }
		}

		#endregion

		#region Constructor

		public TranslationGroup(string groupName) :
			this(groupName, new DocumentStandard[0])
		{

		}

		public TranslationGroup(string groupName, DocumentStandard documentStandard) :
			this(groupName, new DocumentStandard[] { documentStandard })
		{

		}

		public TranslationGroup(string groupName, IEnumerable<DocumentStandard> documentStandards)
		{
			this.GroupName = groupName;
			// Copies the sequence into a new list, so later changes to the caller's collection do
			// not reach the group. A null sequence makes the List constructor throw, and a null
			// single standard becomes a one-item list holding null.
			this.DocumentStandards = new List<DocumentStandard>(documentStandards);
		}

		#endregion
	}
}
