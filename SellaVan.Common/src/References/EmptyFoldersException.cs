/*
 * Parameterless exception with no message or data; callers recognise it by its type alone.
 */
using System;

namespace SellaVan.Common.References {
	public class EmptyFoldersException : Exception {
		public EmptyFoldersException() {
		}
	}
}
