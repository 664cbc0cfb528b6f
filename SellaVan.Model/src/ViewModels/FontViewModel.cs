/*
 * Holds the font choices for a font dialog, preset to Times New Roman, size 12, normal weight and
 * normal style, with an OK command that wraps OkAction.
 */
using System;
using System.Windows;
using System.Windows.Input;
using SellaVan.Common.ViewModel;
using System.Windows.Media;

namespace SellaVan.Model.ViewModels
{
    class FontViewModel : IFontViewModel
    {
        public FontViewModel()
        {
            FontFamily = "Times New Roman";
            FontSize = 12;
            FontWeight = FontWeights.Normal;
            FontStyle = FontStyles.Normal;
        }

        public string FontFamily
        {
            get;
            set;
        }

        public double FontSize
        {
            get;
            set;
        }

        public FontStyle FontStyle
        {
            get;
            set;
        }

        public FontWeight FontWeight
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
        /// The delegate is captured when this getter runs, so OkAction must be assigned before the
        /// view reads OkCommand; a later assignment is not seen by a command already handed out.
        /// </summary>
        public ICommand OkCommand
        {
            get
            {
                return new RelayCommand(OkAction);
            }
        }
    }
}
