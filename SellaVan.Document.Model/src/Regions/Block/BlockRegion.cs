/*
 * A block groups regions in its container under a title. It can be collapsed (the container is
 * hidden) and locked with a password; a locked block can show when it was locked. The view's
 * header follows the block's properties; while an initializer from GetInitializer is held, the
 * view is brought up to date only once, when the initializer is disposed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Selection;
using SellaVan.Common.Utils;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Model.Regions.Base.Properties;
using SellaVan.Document.Views.Regions.Block;

namespace SellaVan.Document.Model.Regions.Block
{
    [HorizontallyImmovable]
    [Selectable]
    [Deletable]
    public class BlockRegion : StaticRegionContainer<BlockRegionView>, IBlockRegion
    {
        private bool collapsed;
        private bool showTimestamp;
        private DateTime lockTime;
        private string title;

        private int initializers;

        public BlockRegion()
        {
            Manager = new MathContainerManager(this);
            Title = string.Empty;
            Password = string.Empty;
            Copyable = true;
        }

        /// <summary>
        /// Creates the block's container and shows it in the block's view.
        /// </summary>
        public void Initialize()
        {
            BlockContainer = FactoryLibrary.Factory<IRegionFactory>().BlockContainerRegion();
            BlockContainer.Parent = this;
            LinkedRegion.SetLinkedRegion(BlockContainer.Content, BlockContainer);
            Content.blockContainer.Content = BlockContainer.Content;
            Content.toggle.CommandParameter = this;

            UpdateView();
        }

        public IBlockContainerRegion BlockContainer { get; private set; }

        public override IEnumerable<IRegion> Regions
        {
            get
            {
                var list = new List<IRegion>();
                if (BlockContainer != null) list.Add(BlockContainer);
                return list;
            }
        }

        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                collapsed = value;
                UpdateView();
            }
        }

        public bool AllowExpand { get; set; }

        public bool ShowTimestamp
        {
            get { return showTimestamp; }
            set
            {
                showTimestamp = value;
                UpdateView();
            }
        }

        public DateTime LockTime
        {
            get { return lockTime; }
            set
            {
                lockTime = value;
                UpdateView();
            }
        }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                UpdateView();
            }
        }

        public string Password { get; set; }

        public bool Copyable { get; set; }

        public IRegionInitializer GetInitializer()
        {
            return new BlockInitializer(this);
        }

        public void Lock(string password)
        {
            Lock(password, DateTime.Now);
        }

        public void Lock(string password, DateTime timeStamp)
        {
            Password = password;
            IsLocked = true;
            LockTime = timeStamp;
        }

        public void UnLock(string password)
        {
            if (password == Password)
            {
                IsLocked = false;
                UpdateView();
            }
        }

        private void UpdateView()
        {
            if (initializers > 0)
            {
                return;
            }

            Content.title.Text = title;
            Content.timestamp.Text = IsLocked && showTimestamp ? lockTime.ToString(CultureInfo.CurrentCulture) : string.Empty;
            if (BlockContainer != null)
            {
                BlockContainer.Content.Visibility = collapsed ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Holds back the updates of the block's view until it is disposed.
        /// </summary>
        private sealed class BlockInitializer : IRegionInitializer
        {
            private readonly BlockRegion block;

            public BlockInitializer(BlockRegion block)
            {
                this.block = block;
                block.initializers++;
            }

            public void Dispose()
            {
                block.initializers--;
                block.UpdateView();
            }
        }
    }
}
