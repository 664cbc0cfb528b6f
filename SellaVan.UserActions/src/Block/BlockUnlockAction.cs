using SellaVan.Common.Actions;
using SellaVan.Common.Regions.Block;

namespace SellaVan.UserActions.Actions.Block
{
    /// <summary>
    /// Represents action which can unlock a locked block.
    /// </summary>
    class BlockUnlockAction : IUndoableAction
    {
        /// <summary>
        /// Gets or sets the block.
        /// </summary>
        /// <value>The block.</value>
        private IBlockRegion Block { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        private string Password { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockUnlockAction"/> class.
        /// </summary>
        /// <param name="block">The block to unlock.</param>
        /// <param name="password">The password.</param>
        public BlockUnlockAction(IBlockRegion block, string password)
        {
            this.Block = block;
            this.Password = password;
        }

        #region IUndoableAction Members

        /// <summary>
        /// Perform action.
        /// </summary>
        public void Do()
        {
            this.Block.UnLock(Password);
        }

        /// <summary>
        /// Perform un-action.
        /// </summary>
        public void Undo()
        {
            this.Block.Lock(Password);
        }

        /// <summary>
        /// Perform re-action.
        /// </summary>
        public void Redo()
        {
            this.Block.UnLock(Password);
        }

        #endregion
    }
}
