/*
 * Backs a zoom dialog offering fixed levels of 200, 100 and 75 percent plus a page-width level
 * computed from the active document when the dialog is built. Zoom and ZoomIndex keep each other
 * in step: setting a zoom selects the matching list entry or -1, and selecting an entry sets its
 * zoom. The OK command applies Zoom through the zoom command factory and then raises
 * OkCommandExecuted.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Printing;
using SellaVan.Common.ViewModel;
using System.Linq;
using System.Collections.ObjectModel;
using SellaVan.Common.Zoom;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands;

using SellaVan.Common.Document;

namespace SellaVan.Model.ViewModels
{
    class ZoomViewModel : ObservableObject, IZoomViewModel
    {
        private static readonly List<ZoomItem> ConstantZoomItems = new List<ZoomItem>
        {
            new ZoomItem("200%", 200),
            new ZoomItem("100%", 100),
            new ZoomItem("75%", 75),
        };

        /// <summary>
        /// Each instance copies the shared fixed items into its own collection, so adding the
        /// page-width item leaves ConstantZoomItems unchanged.
        /// </summary>
        private readonly ObservableCollection<ZoomItem> zoomItems = new ObservableCollection<ZoomItem>(ConstantZoomItems);

        private int zoom;

        private int zoomIndex;

        public ZoomViewModel(int zoom)
        {
            // Added before Zoom is set so a zoom equal to the page width also finds its entry.
            zoomItems.Add(new ZoomItem(SellaVan.Common.Utils.Properties.Resources.ZoomPageWidth, CalculateZoomPageWidth()));

            Zoom = zoom;
            OkCommand = new RelayCommand(
                () =>
                {
                    FactoryLibrary.Factory<IZoomCommandFactory>().Zoom.Execute(Zoom);
                    RaiseOkCommandExecuted();
                }
            );
        }

        public int Zoom
        {
            get
            {
                return zoom;
            }

            set
            {
                if (zoom != value)
                {
                    zoom = value;
                    // A value with no entry, e.g. 150, gives index -1 and no selection; a value
                    // like 100 gives index 1, whose setter assigns 100 again and stops because it
                    // is unchanged.
                    var zoomItem = zoomItems.FirstOrDefault(pair => pair.Value == zoom);
                    this.ZoomIndex = zoomItem != null ? this.zoomItems.IndexOf(zoomItem) : -1;
                    RaisePropertyChanged("Zoom");
                }
                
            }
        }

        // The source is readonly to avoid setting in from the view - it is too soon!
        public ObservableCollection<ZoomItem> ZoomItems
        {
            get
            {
                return zoomItems;
            }
        }

        public int ZoomIndex
        {
            get
            {
                return zoomIndex;
            }

            set
            {
                if (zoomIndex != value)
                {
                    zoomIndex = value;
                    // Out-of-range indexes, including -1, are stored without changing Zoom.
                    if (zoomIndex >= 0 && zoomIndex < zoomItems.Count)
                    {
                        Zoom = zoomItems[zoomIndex].Value;
                    }
                    RaisePropertyChanged("ZoomIndex");
                }
            }
        }

        public ICommand OkCommand
        {
            get;
            private set;
        }

        public event EventHandler OkCommandExecuted;

        private void RaiseOkCommandExecuted()
        {
            if (OkCommandExecuted != null)
                OkCommandExecuted(this, EventArgs.Empty);
        }

        private static int CalculateZoomPageWidth()
        {
            IDocumentEntity document = Program.Instance.Documents.ActiveDocument;

            double zoomedWidth = document.Page.Width;

            double realWidth = DPIHelper.ConvertPixelsToDIPixels(Program.Instance.UI.Documents.GetView(document).DesiredSize.Width) * 0.95;

            // Page width as a percentage of 95% of the view's converted desired width; e.g. a
            // converted width of 1000 and a page width of 816 give 950 / 816 * 100 = 116.4,
            // truncated to 116.
            return (int)(realWidth / zoomedWidth * 100);
        }

        
    }
}
