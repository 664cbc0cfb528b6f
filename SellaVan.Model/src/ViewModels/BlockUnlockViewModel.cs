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
    /// ViewModel para la vista del diálogo para desbloquear un bloque.
    /// </summary>
    internal class BlockUnlockViewModel : ObservableObject, IBlockUnlockViewModel, IDataErrorInfo
    {
        private string PasswordOriginal { get; set; }
        private bool shouldDisplayPasswordError;
        private bool ShouldDisplayPasswordError
        {
            get
            {
                return this.shouldDisplayPasswordError;
            }

            set
            {
                if (this.shouldDisplayPasswordError != value)
                {
                    this.shouldDisplayPasswordError = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }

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

        private bool expandBlock;

        /// <summary>
        /// Obtiene o establece un valor que indica si el bloque debe ser expandido.
        /// </summary>
        public bool ExpandBlock
        {
            get { return expandBlock; }
            set 
            {
                if (expandBlock != value)
                {
                    expandBlock = value;
                    RaisePropertyChanged("ExpandBlock");
                }
            }
        }

        private bool isEnabledExpandBlock;

        /// <summary>
        /// Determina el estado de habilitación de la opción para expandir el bloque.
        /// </summary>
        public bool IsEnabledExpandBlock
        {
            get { return isEnabledExpandBlock; }
            private set
            {
                if (isEnabledExpandBlock != value)
                {
                    isEnabledExpandBlock = value;
                    RaisePropertyChanged("IsEnabledExpandBlock");
                }
            }
        }

        /// <summary>
        /// Obtiene el comando que aplica el desbloqueo al bloque.
        /// </summary>
        public ICommand OkCommand { get; private set; }

        /// <summary>
        /// Evento que se produce cuando finaliza la ejecución del comando <see cref="BlockUnlockViewModel.OkCommand"/>.
        /// </summary>
        public event EventHandler OkCommandExecuted;

        #region IBlockUnlockViewModel Members

        /// <summary>
        /// Limpia el mensaje de error, asignando el valor <em>false</em> a la propiedad
        /// <see cref="ShouldDisplayPasswordError"/> y lanzando el evento <see cref="INotifyPropertyChanged.PropertyChanged"/>
        /// </summary>
        public void ClearError()
        {
            ShouldDisplayPasswordError = false;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Evento que se produce si las contraseñas introducidas no coinciden.
        /// </summary>
        public event EventHandler ErrorPassword;

        /// <summary>
        /// Notifica a la vista que no las contraseñas introducidas no coinciden.
        /// </summary>
        private void RaiseErrorPassword()
        {
            if (ErrorPassword != null)
            {
                ErrorPassword(this, EventArgs.Empty);
            }
        }
        #endregion

        #region IDataErrorInfo Members

        /// <summary>
        /// Indicador de error que deshabilita el botón de "aceptar" si <em>Password</em> no coincide con <see cref="BlockUnlockViewModel.PasswordOriginal"/>.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;

                if (columnName == "Password")
                {
                    if (ShouldDisplayPasswordError && !Password.Equals(PasswordOriginal))
                    {
                        result = Resources.PasswordsDonTMatch;
                    }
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
        /// Inicializa una nueva instancia de la clase <see cref="BlockUnlockViewModel"/>.
        /// </summary>
        /// <param name="blockRegion">Bloque sobre el que se va a realizar la acción de desbloqueo.</param>
        public BlockUnlockViewModel(IBlockRegion blockRegion)
        {
            PasswordOriginal = blockRegion.Password;
            ShouldDisplayPasswordError = false;
            Password = string.Empty;
            ExpandBlock = false;
            IsEnabledExpandBlock = blockRegion.Collapsed;

            OkCommand = new RelayCommand(() =>
            {
                if (!Password.Equals(PasswordOriginal))
                {
                    Password = string.Empty;
                    ShouldDisplayPasswordError = true;
                    RaiseErrorPassword();
                }
                else
                {
                    FactoryLibrary.Factory<IBlockCommandFactory>().Unlock.Execute(blockRegion, Password, ExpandBlock);
                    RaiseOkCommandExecuted();
                }
            });
        }
        #endregion

        #region Events publishing methods

        /// <summary>
        /// Notifica a la vista de la finalización de la ejecución del comando <see cref="BlockUnlockViewModel.OkCommand"/>.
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
