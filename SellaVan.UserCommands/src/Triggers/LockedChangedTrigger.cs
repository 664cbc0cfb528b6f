/*
 * Trigger that revalidates its registered commands when the IsLocked property of the active region
 * changes. It watches at two levels. An active-document change moves its ActiveRegionChanged
 * subscription to the new document's canvas. Each active-region change moves a value-changed
 * listener from the old region to the new one through a DependencyPropertyDescriptor. A document
 * switch also runs the region step at once, so the new document's current region is watched
 * without waiting for a region change.
 */
using System;
using System.ComponentModel;
using System.Windows;
using SellaVan.Common.Document;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Properties;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Triggers
{
    /// <summary>
    /// Command status information trigger for region locked state changed event
    /// </summary>
    internal class LockedChangedTrigger : DependencyObject, ICommandTrigger
    {
        #region Private fields

        private readonly DependencyPropertyDescriptor isLockedPropertyDescriptor;
        private IRegion currentRegion;
        private IDocumentEntity currentDocument;

        #endregion

        #region Constructor

        public LockedChangedTrigger()
        {
            // The descriptor is resolved once for IsLockedProperty owned by RegionProperties. Its
            // AddValueChanged and RemoveValueChanged calls let the trigger listen to the lock
            // value of a single region.
            this.isLockedPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(RegionProperties.IsLockedProperty, typeof(RegionProperties));
            if (Program.Instance.Documents != null)
                Program.Instance.Documents.ActiveDocumentChanged += this.Documents_ActiveDocumentChanged;
        }

        #endregion  

        #region Event handlers

        void Documents_ActiveDocumentChanged(object sender, EventArgs e)
        {
            if (currentDocument != null && Program.Instance.UI.Documents.GetCanvas(currentDocument) != null)
                Program.Instance.UI.Documents.GetCanvas(currentDocument).ActiveRegionChanged -= Documents_ActiveRegionChanged;

            currentDocument = Program.Instance.Documents.ActiveDocument;
            if (currentDocument != null)
            {
                Program.Instance.UI.Documents.GetCanvas(currentDocument).ActiveRegionChanged += Documents_ActiveRegionChanged;
                // Calling the region handler directly picks up the new canvas's current active
                // region straight away.
                Documents_ActiveRegionChanged(this, EventArgs.Empty);
            }
        }

        void Documents_ActiveRegionChanged(object sender, EventArgs e)
        {
            if (currentDocument != null && isLockedPropertyDescriptor != null && currentRegion != null)
                isLockedPropertyDescriptor.RemoveValueChanged(currentRegion, IsLockedPropertyChanged);

            // A null active region leaves no listener attached until the next region change.
            currentRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;

            if (currentDocument != null && isLockedPropertyDescriptor != null && currentRegion != null)
                isLockedPropertyDescriptor.AddValueChanged(currentRegion, IsLockedPropertyChanged);
        }

        private void IsLockedPropertyChanged(object sender, EventArgs e)
        {
            TriggerContainer.ValidateCommandStatus(this);
        }

        #endregion
    }
}
