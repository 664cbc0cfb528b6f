using System;
using System.Windows.Input;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.Model.ViewModels
{
    /// <summary>
    /// ViewModel para la vista del diálogo de propiedades de bloque.
    /// </summary>
    internal class BlockPropertiesViewModel : ObservableObject, IBlockPropertiesViewModel
    {
        #region IBlockPropertiesViewModel Members

        #region Properties

        private string blockName;

        /// <summary>
        /// Obtiene o establece el nombre del bloque.
        /// </summary>
        public string BlockName
        {
            get { return blockName; }
            set
            {
                if (blockName != value)
                {
                    blockName = value;
                    RaisePropertyChanged("BlockName");
                }
            }
        }

        private bool allowExpand;

        /// <summary>
        /// Obtiene o establece un valor que indica si el bloque debe permitir que el usuario lo contraiga y expanda.
        /// </summary>
        public bool AllowExpand
        {
            get { return allowExpand; }
            set
            {
                if (allowExpand != value)
                {
                    allowExpand = value;
                    RaisePropertyChanged("AllowExpand");
                }
            }
        }

        private bool showTimeStamp;

        /// <summary>
        /// Obtiene o establece un valor que indica si el bloque debe mostrar marca de tiempo.
        /// </summary>
        public bool ShowTimeStamp
        {
            get { return showTimeStamp; }
            set
            {
                if (showTimeStamp != value)
                {
                    showTimeStamp = value;
                    RaisePropertyChanged("ShowTimeStamp");
                }
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Obtiene el comando que aplica las propiedades de bloqueo al bloque.
        /// </summary>
        public ICommand OkCommand { get; private set; }

        /// <summary>
        /// Evento que se produce cuando finaliza la ejecución del comando
        /// <see cref="BlockPropertiesViewModel.OkCommand"/>.
        /// </summary>
        public event EventHandler OkCommandExecuted;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="BlockPropertiesViewModel"/>.
        /// </summary>
        /// <param name="blockRegion">Bloque del que se queren configurar las propiedades.</param>
        public BlockPropertiesViewModel(IBlockRegion blockRegion)
        {
            BlockName = blockRegion.Title;
            AllowExpand = blockRegion.AllowExpand;
            ShowTimeStamp = blockRegion.ShowTimestamp;

            OkCommand = new RelayCommand(() =>
            {
                FactoryLibrary
                .Factory<IBlockCommandFactory>()
                    .SetProperties
                    .Execute(blockRegion, BlockName, AllowExpand, ShowTimeStamp); 
                RaiseOkCommandExecuted();
            });
        }
        #endregion

        #region Events publishing methods

        /// <summary>
        /// Notifica a la vista de la finalización de la ejecución del comando 
        /// <see cref="BlockPropertiesViewModel.OkCommand"/>.
        /// </summary>
        private void RaiseOkCommandExecuted()
        {
            if (OkCommandExecuted != null)
            {
                OkCommandExecuted(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
