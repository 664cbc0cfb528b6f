/*
 * Backs the dialog for a text box control's width and its assign-to-variable flag, either for a
 * new text box or for an existing region. OK sends the current values to CreateTextBox or
 * SetTextBoxProperties on the math control command factory, then raises OkCommandExecuted.
 */
using System;
using System.Windows.Input;
using SellaVan.Common;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.Model.ViewModels
{
    internal class TextBoxViewModel : ObservableObject, ITextBoxViewModel
    {
        private int textWidth;
        private bool assignToVariable;
        private bool showAssignToVariable;

        public event EventHandler OkCommandExecuted;
        public ICommand OkCommand { get; private set; }
        public ITextBoxRegion Region { get; private set; }

        public int TextWidth
        {
            get { return textWidth; }
            set
            {
                if (textWidth != value)
                {
                    textWidth = value;
                    RaisePropertyChanged("TextWidth");
                }
            }
        }

        /// <summary>
        /// Unlike TextWidth, this and ShowAssignToVariable raise no PropertyChanged when set.
        /// </summary>
        public bool AssignToVariable 
        {
            get { return assignToVariable; }
            set { assignToVariable = value; }
        }

        /// <summary>
        /// Neither constructor sets this, so it stays false unless a caller sets it.
        /// </summary>
        public bool ShowAssignToVariable
        {
            get { return showAssignToVariable; }
            set { showAssignToVariable = value; }
        }


        public TextBoxViewModel()
        {
            Region = null;
            // A new text box starts 8 wide and assigned to a variable, with no region.
            TextWidth = 8;
            AssignToVariable = true;
            OkCommand = new RelayCommand(() =>
                                         {
                                             FactoryLibrary.Factory<IMathControlCommandFactory>().MathControl.CreateTextBox(TextWidth, AssignToVariable);
                                             RaiseOkCommandExecuted();
                                         });
        }

        public TextBoxViewModel(ITextBoxRegion textBoxRegion)
        {
            Region = textBoxRegion;
            // Starts from the region's current settings; a null region throws
            // NullReferenceException here.
            TextWidth = textBoxRegion.TextWidth;
            AssignToVariable = textBoxRegion.AssignToVariable;
            OkCommand = new RelayCommand(() =>
                                         {
                                             // The closure keeps the region passed in, so OK
                                             // updates that same region; values are read when OK
                                             // runs.
                                             FactoryLibrary.Factory<IMathControlCommandFactory>().SetProperties.SetTextBoxProperties(textBoxRegion, TextWidth, AssignToVariable);
                                             RaiseOkCommandExecuted();
                                         });
        }

        private void RaiseOkCommandExecuted()
        {
            if (OkCommandExecuted != null)
            {
                OkCommandExecuted(this, EventArgs.Empty);
            }
        }
    }
}
