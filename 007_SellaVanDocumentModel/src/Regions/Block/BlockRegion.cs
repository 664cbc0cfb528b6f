/*
 * A block groups regions in its container under a title. It can be collapsed (the container is
 * hidden) and locked with a password. Its view follows the block's properties through
 * PropertyChanged; while an initializer from GetInitializer is held, changes are gathered and
 * reported once it is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Selection;
using SellaVan.Common.Utils;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Model.Regions.Base.Properties;
using SellaVan.Document.Views.Interfaces;
using SellaVan.Document.Views.Regions.Block;

namespace SellaVan.Document.Model.Regions.Block
{
    [HorizontallyImmovable]
    [Selectable]
    [Deletable]
    public class BlockRegion : StaticRegionContainer<BlockRegionView>, IBlockRegion, INotifyPropertyChanged
    {
        private bool collapsed;
        private bool allowExpand;
        private bool showTimestamp;
        private DateTime lockTime;
        private string title;
        private string password;
        private bool copyable = true;

        private int initializers;
        private bool changed;

        public BlockRegion()
        {
            Manager = new MathContainerManager(this);
            Title = string.Empty;
            Password = string.Empty;

            var isLocked = DependencyPropertyDescriptor.FromProperty(Common.Regions.Properties.RegionProperties.IsLockedProperty, typeof(BlockRegion));
            if (isLocked != null) isLocked.AddValueChanged(this, (sender, e) => RaisePropertyChanged("IsLocked"));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Creates the block's container and hands the block to its view.
        /// </summary>
        public void Initialize()
        {
            BlockContainer = FactoryLibrary.Factory<IRegionFactory>().BlockContainerRegion();
            BlockContainer.Parent = this;
            LinkedRegion.SetLinkedRegion(BlockContainer.Content, BlockContainer);

            ((IRegionView)Content).Initialize(this);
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
                if (BlockContainer != null)
                {
                    BlockContainer.Content.Visibility = collapsed ? Visibility.Collapsed : Visibility.Visible;
                }
                RaisePropertyChanged("Collapsed");
            }
        }

        public bool AllowExpand
        {
            get { return allowExpand; }
            set
            {
                allowExpand = value;
                RaisePropertyChanged("AllowExpand");
            }
        }

        public bool ShowTimestamp
        {
            get { return showTimestamp; }
            set
            {
                showTimestamp = value;
                RaisePropertyChanged("ShowTimestamp");
            }
        }

        public DateTime LockTime
        {
            get { return lockTime; }
            set
            {
                lockTime = value;
                RaisePropertyChanged("LockTime");
            }
        }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged("Title");
            }
        }

        public string Password
        {
            get { return password; }
            set
            {
                password = value;
                RaisePropertyChanged("Password");
            }
        }

        public bool Copyable
        {
            get { return copyable; }
            set
            {
                copyable = value;
                RaisePropertyChanged("Copyable");
            }
        }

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
            LockTime = timeStamp;
            IsLocked = true;
        }

        public void UnLock(string password)
        {
            if (password == Password)
            {
                IsLocked = false;
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (initializers > 0)
            {
                changed = true;
                return;
            }

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Holds back the block's change notices until it is disposed, then reports one change of
        /// all properties.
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
                if (block.initializers == 0 && block.changed)
                {
                    block.changed = false;
                    block.RaisePropertyChanged(string.Empty);
                }
            }
        }
    }
}
