using SellaVan.Common.Actions;
using SellaVan.Common.Regions.Block;

namespace SellaVan.UserActions.Actions.Block
{
    /// <summary>
    /// Represents action which can set properties of a block.
    /// </summary>
    class SetBlockPropertiesAction : IUndoableAction
    {
        /// <summary>
        /// Gets or sets the block.
        /// </summary>
        /// <value>The block.</value>
        private IBlockRegion Block { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        private string Title { get; set; }

        /// <summary>
        /// Gets or sets the previous title.
        /// </summary>
        /// <value>The previous title.</value>
        private string PreviousTitle { get; set; }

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
        /// Gets or sets the previous allow expand value.
        /// </summary>
        /// <value>The previous allow expand value.</value>
        private bool PreviousAllowExpand { get; set; }

        /// <summary>
        /// Gets or sets the previous show time stamp value.
        /// </summary>
        /// <value>The previous show time stamp value.</value>
        private bool PreviousShowTimeStamp { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetBlockPropertiesAction"/> class.
        /// </summary>
        /// <param name="block">The block.</param>
        /// <param name="title">The title.</param>
        /// <param name="allowExpand">if set to <c>true</c> [allow be expand].</param>
        /// <param name="showTimeStamp">if set to <c>true</c> [show time stamp].</param>
        public SetBlockPropertiesAction(IBlockRegion block, string title, bool allowExpand, bool showTimeStamp)
        {
            this.Block = block;
            this.Title = title;
            this.AllowExpand = allowExpand;
            this.ShowTimeStamp = showTimeStamp;
        }
 
        #region IUndoableAction Members

        /// <summary>
        /// Perform action.
        /// </summary>
        public void Do()
        {
            this.PreviousTitle = this.Block.Title;
            this.PreviousAllowExpand = this.Block.AllowExpand;
            this.PreviousShowTimeStamp = this.Block.ShowTimestamp;
            this.Block.Title = this.Title;
            this.Block.AllowExpand = this.AllowExpand;
            this.Block.ShowTimestamp = this.ShowTimeStamp;
        }

        /// <summary>
        /// Perform un-action.
        /// </summary>
        public void Undo()
        {
            this.Block.Title = this.PreviousTitle;
            this.Block.AllowExpand = this.PreviousAllowExpand;
            this.Block.ShowTimestamp = this.PreviousShowTimeStamp;
        }

        /// <summary>
        /// Perform re-action.
        /// </summary>
        public void Redo()
        {
            this.Block.Title = this.Title;
            this.Block.AllowExpand = this.AllowExpand;
            this.Block.ShowTimestamp = this.ShowTimeStamp;
        }

        #endregion
    }
}
