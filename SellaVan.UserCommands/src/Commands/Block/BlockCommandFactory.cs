namespace SellaVan.UserCommands.Commands.Block {
	using SellaVan.Common.Commands.Factories;
	using SellaVan.Common.Commands.Interfaces.Block;
	using SellaVan.Common.Factories;

	/// <summary>
	/// Defines a factory class for generating block commands.
	/// </summary>
	[Factory(typeof(IBlockCommandFactory))]
	public class BlockCommandFactory : IBlockCommandFactory {
		/// <summary>
		/// Gets a command for locking a block.
		/// </summary>
		/// <value>A <see cref="BlockLockCommand"/></value>
		public IBlockLockCommand Lock {
			get {
				return new BlockLockCommand();
			}
		}

		/// <summary>
		/// Gets a command for unlocking a block.
		/// </summary>
		/// <value>A <see cref="BlockUnlockCommand"/></value>
		public IBlockUnlockCommand Unlock {
			get {
				return new BlockUnlockCommand();
			}
		}

		/// <summary>
		/// Gets a command for inserting a block.
		/// </summary>
		/// <value>A <see cref="InsertBlockCommand"/></value>
		public IInsertBlockCommand Insert {
			get {
				return new InsertBlockCommand();
			}
		}

		/// <summary>
		/// Gets a command for setting the properties of a block.
		/// </summary>
		/// <value>A <see cref="SetBlockPropertiesCommand"/></value>
		public ISetBlockPropertiesCommand SetProperties {
			get {
				return new SetBlockPropertiesCommand();
			}
		}

		/// <summary>
		/// Gets a command for collapsing or expanding a block.
		/// </summary>
		/// <value>A <see cref="BlockToggleCommand"/></value>
		public IBlockToggleCommand Toggle {
			get {
				return new BlockToggleCommand();
			}
		}
	}
}
