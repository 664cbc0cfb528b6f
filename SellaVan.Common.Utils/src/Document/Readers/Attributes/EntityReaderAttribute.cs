/*
 * Marks a class as the reader for an entity type. EntityReadersLibrary keys its lookup on all
 * three values; isCopyable defaults to true and the mode to Save.
 */
using System;
using SellaVan.Common.Document;

namespace SellaVan.Common.Utils.Document.Readers.Attributes
{
	[AttributeUsage(AttributeTargets.Class)]
	public class EntityReaderAttribute : Attribute
	{
		public string EntityType { get; private set; }

		public Boolean IsCopyable { get; private set; }

		public DocumentReadWriteType DocumentReadWriteType { get; private set; }

		public EntityReaderAttribute(String entityType, Boolean isCopyable = true, DocumentReadWriteType documentReadWriteType = DocumentReadWriteType.Save)
		{
			this.EntityType = entityType;
			this.IsCopyable = isCopyable;
			this.DocumentReadWriteType = documentReadWriteType;
		}
	}
}
