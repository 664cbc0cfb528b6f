using System;
using System.Windows.Input;
using SellaVan.Common.ViewModel;

namespace SellaVan.Model.ViewModels.DocumentStandard
{
    /// <summary>
    /// ViewModel para la vista del diálogo de agrupación de traducción.
    /// </summary>
    internal class TranslationGroupViewModel : ObservableObject, ITranslationGroupViewModel
    {
        #region Public properties

        /// <summary>
        /// Obtiene el título de la vista.
        /// </summary>
        public string ViewTitle { get; private set; }

        private string groupName;

        /// <summary>
        /// Obtiene o establece el nombre del grupo de traducción.
        /// </summary>
        public string GroupName
        {
            get { return groupName; }
            set
            {
                if (groupName != value)
                {
                    groupName = value;
                    RaisePropertyChanged("GroupName");
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la acción que se ejecuta cuando se acepta la selección.
        /// </summary>
        public Action OkAction { private get; set; }

        #endregion

        #region Commands

        /// <summary>
        /// Obtiene el comando que acepta la acción.
        /// </summary>
        public ICommand OkCommand { get; private set; }

        /// <summary>
        /// Evento que se produce cuando se finaliza la ejecución del comando
        /// <see cref="TranslationGroupViewModel.OkCommand"/>.
        /// </summary>
        public event EventHandler OkCommandExecuted = (sender, e) => { };

        #endregion

        #region Constructors

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="TranslationGroupViewModel"/>.
        /// </summary>
        /// <param name="viewTitle">Título de la vista.</param>
        /// <param name="groupName">Nombre del grupo de traducción.</param>
        public TranslationGroupViewModel(string viewTitle, string groupName)
        {
            this.ViewTitle = viewTitle;
            this.GroupName = groupName;

            this.OkCommand = new RelayCommand(() =>
            {
                this.OkAction();
                this.OkCommandExecuted(this, EventArgs.Empty);
            });
        }

        #endregion
    }
}
