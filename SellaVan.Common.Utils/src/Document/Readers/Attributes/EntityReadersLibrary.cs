/*
 * Maps an entity type, a copyable flag and a read/write mode to a reader class. The map is built
 * once, in the static constructor, by scanning this assembly for EntityReaderAttribute.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SellaVan.Common.Document;

namespace SellaVan.Common.Utils.Document.Readers.Attributes
{
	public static class EntityReadersLibrary
	{
		private static readonly IDictionary<Tuple<String, Boolean, DocumentReadWriteType>, Type> EntityReaders;

		static EntityReadersLibrary()
		{
			EntityReaders = new Dictionary<Tuple<String, Boolean, DocumentReadWriteType>, Type>();

			var types = typeof(EntityReadersLibrary).Assembly.GetTypes();
			foreach (var type in types)
			{
				var attributes = (EntityReaderAttribute[])type.GetCustomAttributes(typeof(EntityReaderAttribute), false);
				if (type is IRegionReader || attributes.Length != 0)
				{
					// Dictionary.Add throws on a duplicate key, so two classes marked with the
					// same three values make the type fail to initialise.
					EntityReaders.Add(
						Tuple.Create(attributes[0].EntityType, attributes[0].IsCopyable, attributes[0].DocumentReadWriteType), type);
				}
			}
		}

		public static Type GetCopyable(String entityType, DocumentReadWriteType documentReadWriteType)
		{
			return EntityReadersLibrary.Get(entityType, true, documentReadWriteType);
		}

		/// <summary>
		/// Tries the exact key first, then the same type and flag in Save mode, then retries under
		/// the "Control" or "Programming" prefix. For example, "ProgrammingLoop" falls back to the
		/// "Programming" entry. Returns null when nothing matches.
		/// </summary>
		private static Type Get(String entityType, Boolean copyable, DocumentReadWriteType documentReadWriteType)
		{
			var tuple = Tuple.Create(entityType, copyable, documentReadWriteType);
			if (EntityReaders.ContainsKey(tuple))
			{
				return EntityReaders[tuple];
			}

			var normalUsageTuple = Tuple.Create(entityType, copyable, DocumentReadWriteType.Save);
			if (EntityReaders.ContainsKey(normalUsageTuple))
			{
				return EntityReaders[normalUsageTuple];
			}

			if (entityType.StartsWith("Control") && entityType != "Control")
			{
				return EntityReadersLibrary.Get("Control", copyable, documentReadWriteType);
			}

			if (entityType.StartsWith("Programming") && entityType != "Programming")
			{
				return EntityReadersLibrary.Get("Programming", copyable,  documentReadWriteType);
			}

			return null;
		}
	}
}
