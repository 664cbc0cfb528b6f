using System.Linq;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.Block;

namespace SellaVan.UserActions.Actions.Block
{
    /// <summary>
    /// Represents action which can lock a block to prevent from editing.
    /// </summary>
    class BlockLockAction : IUndoableAction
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
        /// Gets or sets a value indicating whether allow to expand.
        /// </summary>
        /// <value><c>true</c> if allow be expand; otherwise, <c>false</c>.</value>
        private bool AllowExpand { get; set; }

        /// <summary>
        /// Gets or sets show time stamp.
        /// </summary>
        /// <value>The show time stamp.</value>
        private bool ShowTimeStamp { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockLockAction"/> class.
        /// </summary>
        /// <param name="block">The block to block editing.</param>
        /// <param name="password">The password.</param>
        /// <param name="allowExpand">if set to <c>true</c> [allow be expand].</param>
        /// <param name="showTimeStamp">if set to <c>true</c> [show time stamp].</param>
        public BlockLockAction(IBlockRegion block, string password, bool allowExpand, bool showTimeStamp)
        {
            this.Block = block;
            this.Password = password;
            this.AllowExpand = allowExpand;
            this.ShowTimeStamp = showTimeStamp;
        }

        #region IUndoableAction Members

        /// <summary>
        /// Perform action.
        /// </summary>
        public void Do()
        {
            this.Block.AllowExpand = this.AllowExpand;
            this.Block.ShowTimestamp = this.ShowTimeStamp;
            this.Block.Lock(Password);
        }

        /// <summary>
        /// Perform un-action.
        /// </summary>
        public void Undo()
        {
            this.Block.UnLock(Password);
        }

        /// <summary>
        /// Perform re-action.
        /// </summary>
        public void Redo()
        {
            this.Block.Lock(Password);
        }

        #endregion
    }
}
