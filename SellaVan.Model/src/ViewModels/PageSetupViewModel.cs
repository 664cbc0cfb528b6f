/*
 * Holds a page setup dialog's values, copied in the constructor from the paper model's size,
 * margins, paper code and orientation. Nothing here writes them back to the model; the OK command
 * only invokes OkAction.
 */
using System;
using System.Windows;
using System.Windows.Input;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Printing;
using SellaVan.Common.ViewModel;
using System.Drawing.Printing;

namespace SellaVan.Model.ViewModels
{
    class PageSetupViewModel : IPageSetupViewModel
    {
        public PageSetupViewModel(IPaperModel paperModel)
        {
            PaperSize = paperModel.PaperSize;
            Margins = paperModel.Margins;
            PaperCode = paperModel.PaperCode;
            Landscape = paperModel.Landscape;
        }

        
        public Size PaperSize
        {
            get;
            set;
        }

        public Thickness Margins
        {
            get;
            set;
        }

        public int PaperCode
        {
            get;
            set;
        }

        public bool Landscape
        {
            get;
            set;
        }

        public Action OkAction
        {
            private get;
            set;
        }

        /// <summary>
        /// The lambda reads OkAction when it executes, so the action may be assigned after the
        /// command is obtained but before it runs.
        /// </summary>
        public ICommand OkCommand
        {
            get
            {
                return new RelayCommand(() =>
                    {
                        OkAction();
                    });
            }
        }
    }
}
