using System;
using SellaVan.Common.Calculator;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions.Block
{
    /// <summary>
    /// Represents the block region.
    /// </summary>
    public interface IBlockRegion : IStaticRegionContainer, IRegion, IRegionModel, ICalculationIsNecessary, ICopyableRegion
    {
        /// <summary>
        /// Specifies whether the block is collapsed.
        /// </summary>
        bool Collapsed { get; set; }
        
        /// <summary>
        /// Specifies whether a collapsed block is allowed to be expanded even when locked
        /// </summary>
        bool AllowExpand { get; set; }
        
        /// <summary>
        /// Specifies whether the block has run-time timestamp.
        /// </summary>
        bool ShowTimestamp { get; set; }
        
        /// <summary>
        /// Gets some data representing the time when the block was locked.
        /// </summary>
        DateTime LockTime { get; set; }

        /// <summary>
        /// Gets or sets a string of text displayed in the block title.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Contains the value of the block password. In case this value is null, the block is not password-protected.
        /// </summary>
        string Password { get; set; }
        
        /// <summary>
        /// Gets the block container region.
        /// </summary>
        IBlockContainerRegion BlockContainer { get; }

        /// <summary>
        /// Gets text block initializer. 
        /// Definition region factory is used to create a new BlockRegion in the edit mode and to 
        /// provide the initializer to this factory we use this function.
        /// </summary>
        IRegionInitializer GetInitializer();
        
        /// <summary>
        /// Locks the block by assigning it a password, without remembering the time. Allows switching the mode only.
        /// </summary>
        void Lock(string password);
        
        /// <summary>
        /// Locks the block by assigning it a password. Warns the anyone attempting to edit/interpret anything in the locked region.
        /// </summary>
        void Lock(string password, DateTime timeStamp);

        /// <summary>
        /// Unlocks the block.
        /// </summary>
        void UnLock(string password);
    }
}
