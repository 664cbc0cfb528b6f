using System;
using System.ComponentModel;
using System.Windows.Input;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Properties;
using SellaVan.Common.ViewModel;

namespace SellaVan.Model.ViewModels
{
    /// <summary>
    /// ViewModel para la vista del diálogo para bloquear un bloque.
    /// </summary>
    internal class BlockLockViewModel : ObservableObject, IBlockLockViewModel, IDataErrorInfo
    {
        #region IBlockLockViewModel Members

        #region Properties

        private string password;

        /// <summary>
        /// Obtiene o establece la contraseña que protege al bloque.
        /// </summary>
        public string Password
        {
            get { return password; }
            set
            {
                if (password != value)
                {
                    password = value;
                    RaisePropertyChanged("Password");
                }
            }
        }

        private string passwordConfirm;

        /// <summary>
        /// Obtiene o establece la confirmación de la contraseña que protege al bloque.
        /// </summary>
        public string PasswordConfirm
        {
            get { return passwordConfirm; }
            set
            {
                if (passwordConfirm != value)
                {
                    passwordConfirm = value;
                    RaisePropertyChanged("PasswordConfirm");
                }
            }
        }

        private bool isEnabledPasswordConfirm;

        /// <summary>
        /// Determina el estado de habilitación del campo de confirmación de contraseña.
        /// </summary>
        public bool IsEnabledPasswordConfirm
        {
            get { return isEnabledPasswordConfirm; }
            private set
            {
                if (isEnabledPasswordConfirm != value)
                {
                    isEnabledPasswordConfirm = value;
                    RaisePropertyChanged("IsEnabledPasswordConfirm");
                }
            }
        }

        private bool collapseBlock;

        /// <summary>
        /// Obtiene o establece un valor que indica si el bloque debe ser contraído.
        /// </summary>
        public bool CollapseBlock
        {
            get { return collapseBlock; }
            set
            {
                if (collapseBlock != value)
                {
                    collapseBlock = value;
                    RaisePropertyChanged("CollapseBlock");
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
        /// Obtiene el comando que aplica el bloqueo al bloque.
        /// </summary>
        public ICommand OkCommand { get; private set; }

        /// <summary>
        /// Evento que se produce cuando finaliza la ejecución del comando <see cref="BlockLockViewModel.OkCommand"/>.
        /// </summary>
        public event EventHandler OkCommandExecuted;

        #endregion

        #region Methods

        /// <summary>
        /// Comprueba que existe un texto en la contraseña para activar el campo de confirmación de contraseña.
        /// </summary>
        /// <param name="pwd">Contraseña que protege al bloque.</param>
        public void CheckEnabledPasswordConfirm(string pwd)
        {
            IsEnabledPasswordConfirm = !(string.IsNullOrEmpty(pwd));
        }

        #endregion

        #endregion

        #region Eventos

        /// <summary>
        /// Evento que se produce si las contraseñas introducidas no coinciden.
        /// </summary>
        public event EventHandler ErrorPasswordConfirm;

        /// <summary>
        /// Notifica a la vista que no las contraseñas introducidas no coinciden.
        /// </summary>
        private void RaiseErrorPasswordConfirm()
        {
            if (ErrorPasswordConfirm != null)
            {
                ErrorPasswordConfirm(this, EventArgs.Empty);
            }
        }

        #endregion

        #region IDataErrorInfo Members

        /// <summary>
        /// Indicador de error que deshabilita el botón de "aceptar" si <em>PasswordConfirm</em> no coincide con <em>Password</em>.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;

                if (columnName == "PasswordConfirm" && !string.IsNullOrEmpty(Password) && !Password.Equals(PasswordConfirm))
                {
                    result = Resources.PasswordsDonTMatch;
                }

                return result;
            }
        }

        /// <summary>
        /// Advertencia de error a nivel de ventana de diálogo.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="BlockLockViewModel"/>.
        /// </summary>
        /// <param name="blockRegion">Bloque sobre el que se va a realizar la acción de bloqueo.</param>
        public BlockLockViewModel(IBlockRegion blockRegion)
        {
            Password = string.Empty;
            PasswordConfirm = string.Empty;
            CollapseBlock = blockRegion.Collapsed;
            AllowExpand = blockRegion.AllowExpand;
            ShowTimeStamp = blockRegion.ShowTimestamp;

            OkCommand = new RelayCommand(() =>
            {
                if (!string.IsNullOrEmpty(Password) && !Password.Equals(PasswordConfirm))
                {
                    RaiseErrorPasswordConfirm();
                }
                else
                {
                    FactoryLibrary.Factory<IBlockCommandFactory>().Lock.Execute(blockRegion, Password, CollapseBlock, AllowExpand, ShowTimeStamp);
                    RaiseOkCommandExecuted();
                }
            });
        }
        #endregion

        #region Events publishing methods

        /// <summary>
        /// Notifica a la vista de la finalización de la ejecución del comando <see cref="BlockLockViewModel.OkCommand"/>.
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
