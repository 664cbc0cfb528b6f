namespace SellaVan.UserCommands.Commands.Clipboard {
	using SellaVan.Common.Commands.Factories;
	using SellaVan.Common.Commands.Interfaces.Clipboard;
	using SellaVan.Common.Factories;

	/// <summary>
	/// Defines a factory class for generating various clipboard commands.
	/// </summary>
	[Factory(typeof(IClipboardCommandFactory))]
	public class ClipboardCommandFactory : IClipboardCommandFactory {
		/// <summary>
		/// Gets a command for copying a math region.
		/// </summary>
		/// <value>A <see cref="CopyCommand"/></value>
		public ICopyCommand Copy {
			get {
				return new CopyCommand();
			}
		}

		/// <summary>
		/// Gets a command for cutting a math region.
		/// </summary>
		/// <value>A <see cref="CutCommand"/></value>
		public ICutCommand Cut {
			get {
				return new CutCommand();
			}
		}

		/// <summary>
		/// Gets a command for pasting clipboard contents
		/// into the current active sheet.
		/// </summary>
		/// <value>A <see cref="PasteCommand"/></value>
		public IPasteCommand Paste {
			get {
				return new PasteCommand();
			}
		}
	}
}
